/*
 * Lets the user pick one of three save actions: enable saving, disable saving, or a save point. It
 * returns the choice through Action with ClickedAdd set, and hides rather than closes the form so
 * the caller can read both.
 */
using System;
using System.Windows.Forms;
using BraneTec;

namespace BrareVo.Dialogs
{
    public partial class ActionSaveDialog : Form
    {
        public bool ClickedAdd = false;
        public PageAction Action;
        public ActionSaveDialog()
        {
            InitializeComponent();
            GUIHandler.UpdateControlsTheming(this);
            btnApproval.Text = Localization.Strings.LocalizationStrings.Add;
            // Enable is the default, so some choice is always checked.
            rbEnableSave.Checked = true;
        }
        /// <summary>
        /// Any state other than the first two checked buttons yields SavePoint.
        /// </summary>
        void btnApproval_Click(object sender, EventArgs e)
        {
            // The page's AddAction gives the new action its index at the end of the list.
            if (rbEnableSave.Checked)
                Action = new PageAction(PageAction.Action.EnableSave);
            else if (rbDisableSave.Checked)
                Action = new PageAction(PageAction.Action.DisableSave);
            else
                Action = new PageAction(PageAction.Action.SavePoint);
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
