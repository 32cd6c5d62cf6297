/*
 * Edits a page's label: the text box opens with the page's current label, and approval copies the
 * typed text into PageLabel before hiding.
 */
using System;
using System.Windows.Forms;
using BraneTec;
using BrareVo.Localization.Strings;

namespace BrareVo.Dialogs
{
    /// <summary>
    /// Names a page; the name shows beside its number in the page lists.
    /// </summary>
    public partial class PageNameDialog : Form
    {
        /// <summary>
        /// The caller reads this after the dialog hides; only when it is true does PageLabel hold
        /// the new text.
        /// </summary>
        public bool ClickedAdd;
        public string PageLabel;

        public PageNameDialog(Page page)
        {
            InitializeComponent();
            GUIHandler.UpdateControlsTheming(this);
            btnApproval.Text = LocalizationStrings.Update;
            tbPageLabel.Text = page.PageLabel;
        }

        void btnApproval_Click(object sender, EventArgs e)
        {
            PageLabel = tbPageLabel.Text;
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
