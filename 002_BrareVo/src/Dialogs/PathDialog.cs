/*
 * Collects a description and a destination page for a path, either blank for a new path or
 * pre-filled from an existing one. The destination box is filled from the book's pages, so list
 * positions and page identifiers are converted both ways through BasePath with the flag true.
 * Approval checks the input, stores Description and Destination, sets ClickedAdd and hides the
 * dialog.
 */
using System;
using System.Windows.Forms;
using BraneTec;
using BrareVo.Localization.Strings;

namespace BrareVo.Dialogs
{
    /// <summary>
    /// Adds or edits a plain path: its description and the page it leads to.
    /// </summary>
    public partial class PathDialog : Form
    {
        public bool ClickedAdd;
        public string Description;
        public int Destination;

        public PathDialog(Book book)
        {
            InitializeComponent();
            GUIHandler.UpdateControlsTheming(this);
            book.FillPagesIn(cbDestination, true);
            btnApproval.Text = LocalizationStrings.Add;
        }

        public PathDialog(Path path, Book book) : this(book)
        {
            btnApproval.Text = LocalizationStrings.Update;
            tbDescription.Text = path.Display;
            cbDestination.SelectedIndex = BasePath.PageIdentifierToListIndex(path.Destination, true);
        }

        void btnApproval_Click(object sender, EventArgs e)
        {
            // Each check shows its message and returns early, which keeps the dialog open with no
            // field changed.
            if (tbDescription.Text == string.Empty)
            {
                warningLabel1.ShowError(LocalizationStrings.validationDescriptionIsRequired);
                return;
            }
            if (cbDestination.SelectedIndex == -1)
            {
                warningLabel1.ShowError(LocalizationStrings.validationDestinationIsRequired);
                return;
            }
            Description = tbDescription.Text;
            Destination = BasePath.ListIndexToPageIdentifier(cbDestination.SelectedIndex, true);
            ClickedAdd = true;
            Hide();
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            ClickedAdd = false;
            Hide();
        }
    }
}
