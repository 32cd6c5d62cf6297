using System;
using System.Windows.Forms;
using BraneTec;
using BrareVo.Localization.Strings;

namespace BrareVo.Dialogs
{
    /// <summary>
    /// Adds or edits a rule path: it leads to one page when the rule passes and to another when
    /// it fails. An item rule asks whether the reader holds an item; a variable rule compares a
    /// variable with an expression, or a switch with On or Off.
    /// </summary>
    public partial class RulePathDialog : Form
    {
        public bool ClickedAdd;
        public RulePath RulePath;
        Book book;
        int index;

        public RulePathDialog(Book book)
        {
            InitializeComponent();
            GUIHandler.UpdateControlsTheming(this);
            this.book = book;
            index = book.CurrentPage.Paths.Count;
            book.FillPagesIn(cbCorrect, true);
            book.FillPagesIn(cbFailed, true);
            cbOperator.Items.AddRange(new object[] { "=", "!=", ">", "<", ">=", "<=" });
            cbOperator.SelectedIndex = 0;
            rbItem.Checked = true;
            btnApproval.Text = LocalizationStrings.Add;
        }

        public RulePathDialog(Book book, BasePath path) : this(book)
        {
            RulePath rule = (RulePath)path;
            btnApproval.Text = LocalizationStrings.Update;
            index = path.index;
            tbDescription.Text = rule.Display;
            cbCorrect.SelectedIndex = BasePath.PageIdentifierToListIndex(rule.CorrectDestination, true);
            cbFailed.SelectedIndex = BasePath.PageIdentifierToListIndex(rule.FailedDestination, true);
            ckbHide.Checked = rule.HideWhenRuleFailed;
            if (rule is RulePath_ItemPosession)
            {
                lstSubjects.SelectedIndex = ((RulePath_ItemPosession)rule).ItemIndex;
                ckbHasItem.Checked = ((RulePath_ItemPosession)rule).HasItem;
            }
            else
            {
                RulePath_VariableCheck varRule = (RulePath_VariableCheck)rule;
                rbVariable.Checked = true;
                lstSubjects.SelectedIndex = varRule.VarIndex;
                if (IsSwitch())
                    cbValue.SelectedIndex = varRule.Expression == "On" ? 1 : 0;
                else
                {
                    cbOperator.SelectedItem = varRule.Operator;
                    cbValue.Text = varRule.Expression;
                }
            }
        }

        bool IsSwitch()
        {
            return rbVariable.Checked && lstSubjects.SelectedIndex != -1 && book.Variables[lstSubjects.SelectedIndex] is UserVariable_Boolean;
        }

        /// <summary>
        /// The list holds the items for an item rule and the variables for a variable rule.
        /// </summary>
        void rbItem_CheckedChanged(object sender, EventArgs e)
        {
            if (rbItem.Checked)
                book.FillItemsInListBox(lstSubjects);
            else
                book.FillVariablesInListBox(lstSubjects);
            ckbHasItem.Enabled = rbItem.Checked;
            cbValue.Enabled = rbVariable.Checked;
            lstSubjects_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// A switch is compared with Off (index 0) or On (index 1); a numerical variable with a
        /// typed expression, through the chosen operator.
        /// </summary>
        void lstSubjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool isSwitch = IsSwitch();
            cbOperator.Enabled = rbVariable.Checked && !isSwitch;
            if (isSwitch == (cbValue.DropDownStyle == ComboBoxStyle.DropDownList))
                return;
            cbValue.Items.Clear();
            cbValue.Text = string.Empty;
            cbValue.DropDownStyle = isSwitch ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            if (isSwitch)
            {
                cbValue.Items.Add(LocalizationStrings.Off);
                cbValue.Items.Add(LocalizationStrings.On);
                cbValue.SelectedIndex = 0;
                cbOperator.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The first input that is missing or wrong, as the message to show; null when all is
        /// well. A numerical rule's expression gets the math parser's own message.
        /// </summary>
        string InputError()
        {
            string error;
            if (tbDescription.Text == string.Empty)
                return LocalizationStrings.validationDescriptionIsRequired;
            if (lstSubjects.SelectedIndex == -1)
                return rbItem.Checked ? LocalizationStrings.validationItemIsRequiredForItemRule : LocalizationStrings.validationVarIsRequiredForVarRule;
            if (rbVariable.Checked && cbValue.Text == string.Empty)
                return LocalizationStrings.validationValueIsRequiredForVarRule;
            if (rbVariable.Checked && !IsSwitch() && !new DreamMathParser().ExpressionIsValid(cbValue.Text, book, out error))
                return error;
            if (cbCorrect.SelectedIndex == -1)
                return LocalizationStrings.validationCorrectDestinationIsRequired;
            if (cbFailed.SelectedIndex == -1)
                return LocalizationStrings.validationFailedDestinationIsRequired;
            return null;
        }

        void btnApproval_Click(object sender, EventArgs e)
        {
            string error = InputError();
            if (error != null)
            {
                warningLabel1.ShowError(error);
                return;
            }

            int correct = BasePath.ListIndexToPageIdentifier(cbCorrect.SelectedIndex, true);
            int failed = BasePath.ListIndexToPageIdentifier(cbFailed.SelectedIndex, true);
            if (rbItem.Checked)
                RulePath = new RulePath_ItemPosession(tbDescription.Text, book.Items[lstSubjects.SelectedIndex], ckbHasItem.Checked, correct, failed, index);
            else
                RulePath = new RulePath_VariableCheck
                {
                    Display = tbDescription.Text,
                    VarIndex = lstSubjects.SelectedIndex,
                    Operator = (string)cbOperator.SelectedItem,
                    // The reader compares a switch's value with the words On and Off.
                    Expression = IsSwitch() ? (cbValue.SelectedIndex == 1 ? "On" : "Off") : cbValue.Text,
                    CorrectDestination = correct,
                    FailedDestination = failed,
                    index = index
                };
            RulePath.HideWhenRuleFailed = ckbHide.Checked;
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
