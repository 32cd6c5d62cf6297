/*
 * Builds or edits a page action that pairs a word-character tag with replacement text, either
 * unconditionally or only when an item condition or a variable comparison holds. The second
 * constructor runs the first one for defaults, then overwrites the index and loads the controls
 * from the existing action. The radio buttons choose the condition kind and rebuild the subject
 * list, and picking a variable switches the value box between fixed switch choices and a typed
 * expression. Approval validates in a fixed order, builds the action, rejects it if the current
 * page reports a loop, and then hides the form with Action and ClickedAdd set for the caller to
 * read.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BraneTec;

namespace BrareVo.Dialogs
{
    public partial class ActionDynamicTextDialog : Form
    {
        /// <summary>
        /// Stays false unless approval passes every check. The caller reads it together with Action
        /// after the form hides.
        /// </summary>
        public bool ClickedAdd = false;
        public PageAction Action;
        BraneTec.Book book;
        int ActionIndex;
        public ActionDynamicTextDialog(BraneTec.Book Book)
        {
            InitializeComponent();
            GUIHandler.UpdateControlsTheming(this);
            book = Book;
            btnApproval.Text = Localization.Strings.LocalizationStrings.Add;
            // A new action goes at the end of the current page's actions.
            ActionIndex = book.CurrentPage.Actions.Count;
            cbOperator.SelectedIndex = 0;
            rbNone.Checked = true;
        }
        public ActionDynamicTextDialog(BraneTec.Book Book, PageAction Action) : this(Book)
        {
            btnApproval.Text = Localization.Strings.LocalizationStrings.Update;
            ActionIndex = Action.index;
            tbTag.Text = Action.SubjectString2;
            tbText.Text = Action.SubjectString3;
            if (Action.Task == PageAction.Action.DynamicTextUseItem)
            {
                rbItem.Checked = true;
                lstSubject.SelectedIndex = Action.SubjectIndex;
                // Any stored value other than "Y" leaves the box unchecked, which matches the
                // "Y"/"N" written on approval.
                ckbHeld.Checked = Action.SubjectString == "Y";
            }
            else if (Action.Task == PageAction.Action.DynamicTextUseVar)
            {
                // The condition is kept as "operator,expression".
                string[] condition = Action.SubjectString.Split(',');
                rbVar.Checked = true;
                lstSubject.SelectedIndex = Action.SubjectIndex;
                cbOperator.SelectedItem = condition[0];
                // IsSwitch reads the list index set two lines above, so this order matters. A
                // stored "On" selects index 1, and any other text selects Off at index 0.
                if (IsSwitch)
                    cbValue.SelectedIndex = condition[1] == "On" ? 1 : 0;
                else
                    cbValue.Text = condition[1];
            }
        }
        /// <summary>
        /// True when the selected variable is a UserVariable_Boolean. It indexes book.Variables
        /// with SelectedIndex, so every caller first makes sure an entry is selected.
        /// </summary>
        bool IsSwitch
        {
            get { return book.Variables[lstSubject.SelectedIndex] is UserVariable_Boolean; }
        }
        /// <summary>
        /// The list holds the items or the variables that the condition is about, or nothing when
        /// the text is always replaced.
        /// </summary>
        void rbCondition_CheckedChanged(object sender, EventArgs e)
        {
            // A radio change fires for the button turning off as well as the one turning on.
            // Returning for the first keeps the list from being rebuilt twice.
            if (!((RadioButton)sender).Checked)
                return;
            // The list is cleared for None as well, so a subject from an earlier choice cannot
            // linger.
            lstSubject.Items.Clear();
            if (rbItem.Checked)
                book.FillItemsInListBox(lstSubject);
            else if (rbVar.Checked)
                book.FillVariablesInListBox(lstSubject);
            lstSubject.Enabled = !rbNone.Checked;
            ckbHeld.Enabled = rbItem.Checked;
            cbOperator.Enabled = cbValue.Enabled = rbVar.Checked;
        }
        /// <summary>
        /// A numerical variable is compared with a typed expression; a switch only equals Off
        /// (index 0) or On (index 1).
        /// </summary>
        void lstSubject_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!rbVar.Checked || lstSubject.SelectedIndex == -1)
                return;
            cbOperator.Enabled = !IsSwitch;
            // Nothing is refilled when the value box style already matches the variable kind, so a
            // typed expression survives moving between two numeric variables.
            if (IsSwitch == (cbValue.DropDownStyle == ComboBoxStyle.DropDownList))
                return;
            if (IsSwitch)
                cbOperator.SelectedIndex = 0;
            GUIHandler.FillValueChoices(cbValue, IsSwitch);
        }
        void btnApproval_Click(object sender, EventArgs e)
        {
            string error;
            PageAction action;
            // The checks stop at the first failure and show only that message. No action is built
            // until all of them pass.
            if (tbTag.Text == string.Empty)
            {
                warningLabel1.ShowError(Localization.Strings.LocalizationStrings.validationTagIsRequired);
                return;
            }
            // The page text holds the tag as "&lt;+tag&gt;", and the editor stamps only word characters.
            if (!Regex.IsMatch(tbTag.Text, @"^\w+$"))
            {
                warningLabel1.ShowError(Localization.Strings.LocalizationStrings.validationTagMayContain);
                return;
            }
            if (!rbNone.Checked && lstSubject.SelectedIndex == -1)
            {
                warningLabel1.ShowError(rbItem.Checked ? Localization.Strings.LocalizationStrings.validationSelectedItemIsRequired : Localization.Strings.LocalizationStrings.validationVarIsRequired);
                return;
            }
            if (rbVar.Checked && cbValue.Text == string.Empty)
            {
                warningLabel1.ShowError(Localization.Strings.LocalizationStrings.validationValueIsRequired);
                return;
            }
            // Only numeric comparisons are parsed against the book. Switch values come from the
            // two fixed choices.
            if (rbVar.Checked && !IsSwitch && !new DreamMathParser().ExpressionIsValid(cbValue.Text, book, out error))
            {
                warningLabel1.ShowError(error);
                return;
            }
            // The subject is taken from book.Items or book.Variables at the list index. A switch
            // condition is stored as the operator text followed by ",On" or ",Off".
            if (rbItem.Checked)
                action = new PageAction(PageAction.Action.DynamicTextUseItem, book.Items[lstSubject.SelectedIndex], ckbHeld.Checked ? "Y" : "N", tbTag.Text, tbText.Text, ActionIndex);
            else if (rbVar.Checked)
                action = new PageAction(PageAction.Action.DynamicTextUseVar, book.Variables[lstSubject.SelectedIndex],
                    cbOperator.Text + "," + (IsSwitch ? (cbValue.SelectedIndex == 1 ? "On" : "Off") : cbValue.Text), tbTag.Text, tbText.Text, ActionIndex);
            else
                action = new PageAction(PageAction.Action.DynamicTextUseNone) { SubjectString2 = tbTag.Text, SubjectString3 = tbText.Text, index = ActionIndex };
            // If a loop is found the dialog stays open, and Action keeps its previous value.
            if (book.CurrentPage.DynamicTextActionCauseLoop(action, new List<string>()))
            {
                warningLabel1.ShowError(Localization.Strings.LocalizationStrings.validationDynamicTextLoop);
                return;
            }
            Action = action;
            ClickedAdd = true;
            // Hiding instead of closing keeps the form and its fields readable by the caller.
            Hide();
        }
        void btnCancel_Click(object sender, EventArgs e)
        {
            // Action is not cleared here, so callers must check ClickedAdd before using it.
            ClickedAdd = false;
            Hide();
        }
    }
}
