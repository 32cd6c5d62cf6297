/*
 * Asks for the name under which a reading state is saved, and checks it before the dialog answers
 * OK. The Save button has no DialogResult of its own, so btnOK_Click decides. It rejects a blank
 * name, or any character other than a letter, digit or space. When the book already has a state of
 * that name, it sets OK only if the user agrees to overwrite. StateName trims the box, so "  My
 * save  " is checked and saved as "My save".
 */
using System;
using System.Windows.Forms;
using DreamPath_StorytellerObjects;

namespace DreamPath_Storyteller
{
    /// <summary>Asks for the name of a state to save</summary>
    public class SaveStateDialog : Form
    {
        private Label lblName;
        private TextBox txtName;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>the book the state belongs to</summary>
        string BookSGUID;

        /// <summary>The chosen state name</summary>
        public string StateName { get { return txtName.Text.Trim(); } }

        /// <summary>Initializes the dialog</summary>
        /// <param name="bookSGUID">the storyteller GUID of the book</param>
        public SaveStateDialog(string bookSGUID)
        {
            InitializeComponent();
            BookSGUID = bookSGUID;
        }

        /// <summary>Accepts a name made of letters, digits and spaces, and asks before overwriting</summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The name is the state's file name, which GetStateList reads back
            bool valid = StateName.Length > 0;
            foreach (char c in StateName)
                if (!char.IsLetterOrDigit(c) && c != ' ') valid = false;
            if (!valid)
            {
                MessageBox.Show("Use only letters, digits and spaces in the state name.", "State Name", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (StoryTellerDirectoryManager.IsStateExsist(BookSGUID, StateName) &&
                MessageBox.Show("A state with this name exists. Do you want to overwrite it?", "State Overwite", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Setting DialogResult ends a modal dialog; each early return above leaves it open for
            // another try.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Text = "State name:";
            this.txtName.Location = new System.Drawing.Point(12, 36);
            this.txtName.Size = new System.Drawing.Size(300, 20);
            this.txtName.MaxLength = 100;
            this.btnOK.Location = new System.Drawing.Point(156, 68);
            this.btnOK.Text = "Save";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 68);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 103);
            this.Controls.AddRange(new Control[] { this.lblName, this.txtName, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Save State";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
