/*
 * Builds a fixed-size about dialog whose single OK button gives DialogResult.OK and answers both
 * Enter and Escape.
 */
using System;
using System.Windows.Forms;

namespace DreamPath_Storyteller
{
    /// <summary>The about window of the storyteller</summary>
    public class About : Form
    {
        private Label lblTitle;
        private Label lblText;
        private Button btnOK;

        public About()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblText = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Georgia", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Text = "DreamPath Storyteller";
            this.lblText.Location = new System.Drawing.Point(12, 48);
            this.lblText.Size = new System.Drawing.Size(336, 60);
            this.lblText.Text = "Reads interactive books exported by the composer (.dps): keeps them in a library, plays them, and saves and loads reading states.";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(273, 116);
            this.btnOK.Text = "OK";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(360, 151);
            this.Controls.AddRange(new Control[] { this.lblTitle, this.lblText, this.btnOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "About DreamPath Storyteller";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
