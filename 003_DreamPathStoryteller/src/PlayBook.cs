using System;
using System.Drawing;
using System.Windows.Forms;
using DreamPath_StorytellerObjects;

namespace DreamPath_Storyteller
{
    /// <summary>The reading form: the current page, its paths and the inventory</summary>
    public partial class PlayBook : Form
    {
        /// <summary>the book being read</summary>
        SBook Book;
        /// <summary>the reading state</summary>
        State CurrentState;

        /// <summary>Starts a new reading of the book</summary>
        /// <param name="book">the book</param>
        public PlayBook(SBook book) : this(book, new State(book), true) { }
        /// <summary>Goes on with a loaded state, whose page's actions have run already</summary>
        /// <param name="book">the book</param>
        /// <param name="state">the loaded state</param>
        public PlayBook(SBook book, State state) : this(book, state, false) { }

        private PlayBook(SBook book, State state, bool arriving)
        {
            InitializeComponent();
            Book = book;
            CurrentState = state;
            this.Text = book.Title;
            this.RightToLeft = book.RTLText ? RightToLeft.Yes : RightToLeft.No;
            linkList.LateConstructor();
            ShowPage(arriving);
        }

        /// <summary>Shows the current page of the state</summary>
        /// <param name="arriving">true when the page was just reached, so its actions run</param>
        private void ShowPage(bool arriving)
        {
            SPage page = Book[CurrentState.CurrentPage];
            if (arriving) page.ExecuteActions(CurrentState);
            page.FillPageContent(webViewer, CurrentState);
            page.FillPathsInLinkList(linkList, CurrentState);
            CurrentState.FillInventoryInListView(lvInventory);
            lblDescription.Text = string.Empty;
            btnUse.Enabled = false;
        }

        /// <summary>Follows the clicked path, whose index in the page's paths is the label's tag</summary>
        private void linkList_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SBasePath path = Book[CurrentState.CurrentPage].Paths[(int)((Control)sender).Tag];
            if (path is SOpenPath)
            {
                string answer = AskAnswer(path.Display);
                // Cancelling the question stays on the page
                if (answer == null) return;
                ((SOpenPath)path).Execute(CurrentState, answer);
            }
            else path.Execute(CurrentState);
            ShowPage(true);
        }

        /// <summary>Asks the reader for an open path's answer</summary>
        /// <returns>the answer; OR NULL if the reader cancelled</returns>
        private string AskAnswer(string question)
        {
            using (Form prompt = new Form())
            {
                Label lbl = new Label { Text = question, Location = new Point(12, 12), Size = new Size(300, 20) };
                TextBox txt = new TextBox { Location = new Point(12, 36), Width = 300 };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(156, 68) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(237, 68) };
                prompt.Controls.AddRange(new Control[] { lbl, txt, ok, cancel });
                prompt.Text = this.Text;
                prompt.RightToLeft = this.RightToLeft;
                prompt.ClientSize = new Size(324, 103);
                prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
                prompt.StartPosition = FormStartPosition.CenterParent;
                prompt.AcceptButton = ok;
                prompt.CancelButton = cancel;
                return prompt.ShowDialog(this) == DialogResult.OK ? txt.Text : null;
            }
        }

        /// <summary>Returns the book item of the selected inventory row</summary>
        /// <returns>the item; OR NULL if no row is selected</returns>
        private SUserItem SelectedItem()
        {
            if (lvInventory.SelectedItems.Count == 0) return null;
            // The row's tag is the item's index in the book's items
            return Book.Items[(int)lvInventory.SelectedItems[0].Tag];
        }

        private void lvInventory_SelectedIndexChanged(object sender, EventArgs e)
        {
            SUserItem item = SelectedItem();
            lblDescription.Text = (item == null) ? string.Empty : item.Description;
            btnUse.Enabled = item != null && item.IsUsageAvailable();
        }

        /// <summary>Uses the selected item and shows the page it leads to</summary>
        private void btnUse_Click(object sender, EventArgs e)
        {
            SelectedItem().Execute(CurrentState);
            ShowPage(true);
        }

        private void btnMenu_Click(object sender, EventArgs e)
        {
            ((MainMenu)Owner).MenuReturnToMainMenu(this, CurrentState);
        }

        /// <summary>Closing the window returns to the menu; the form is only hidden, for Continue</summary>
        private void PlayBook_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Application.Exit closes it for real
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            ((MainMenu)Owner).MenuReturnToMainMenu(this, CurrentState);
        }
    }
}
