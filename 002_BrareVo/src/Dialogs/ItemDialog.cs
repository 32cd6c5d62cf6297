/*
 * Collects an item's name, its description and, optionally, the page that using it leads to, and
 * checks them before setting the public fields. The book-only constructor fills the destination
 * list for a new item. The item constructor calls it first and then loads the item's values,
 * turning its Destination into a list index. Approval turns the chosen index back into a page
 * identifier, using the same true flag as the fill.
 */
using System;
using System.Windows.Forms;
using BraneTec;
using BrareVo.Localization.Strings;

namespace BrareVo.Dialogs
{
    /// <summary>
    /// Adds or edits an item: its name, its description and, when it can be used, the page that
    /// using it leads to.
    /// </summary>
    public partial class ItemDialog : Form
    {
        /// <summary>
        /// Becomes true only after validation passes; the three fields below are set only at that
        /// point.
        /// </summary>
        public bool ClickedAdd;
        public string ItemLabel;
        public string ItemDescription;
        public int ItemUsageDestination;

        public ItemDialog(Book book)
        {
            InitializeComponent();
            GUIHandler.UpdateControlsTheming(this);
            book.FillPagesIn(cbDestination, true);
            btnApproval.Text = LocalizationStrings.Add;
        }

        public ItemDialog(UserItem item, Book book) : this(book)
        {
            btnApproval.Text = LocalizationStrings.Update;
            tbItemLabel.Text = item.ItemName;
            tbDescription.Text = item.Description;
            // Checking the box runs ckbUsable_CheckedChanged, which enables cbDestination.
            ckbUsable.Checked = item.IsUsageAvailable();
            if (item.IsUsageAvailable())
                cbDestination.SelectedIndex = BasePath.PageIdentifierToListIndex(item.Destination, true);
        }

        void ckbUsable_CheckedChanged(object sender, EventArgs e)
        {
            cbDestination.Enabled = ckbUsable.Checked;
        }

        void btnApproval_Click(object sender, EventArgs e)
        {
            // Only a completely empty name is rejected; a name made of spaces passes.
            if (tbItemLabel.Text == string.Empty)
            {
                warningLabel1.ShowError(LocalizationStrings.validationItemLabelIsRequired);
                return;
            }
            // A destination is required only when the item is marked usable.
            if (ckbUsable.Checked && cbDestination.SelectedIndex == -1)
            {
                warningLabel1.ShowError(LocalizationStrings.validationDestinationIsRequired);
                return;
            }
            ItemLabel = tbItemLabel.Text;
            ItemDescription = tbDescription.Text;
            // -1 marks an item that cannot be used.
            ItemUsageDestination = ckbUsable.Checked ? BasePath.ListIndexToPageIdentifier(cbDestination.SelectedIndex, true) : -1;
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
