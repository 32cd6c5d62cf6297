/*
 * Creates or edits one user variable of a book, either numerical or on/off. The one-argument
 * constructor prepares a new numerical variable, and the two-argument constructor loads an
 * existing variable and disables the other type's radio button. Checking a radio button rebuilds
 * the value box through SetTypeVariable. Approval validates the inputs, stores them in private
 * fields and hides the form, after which the caller reads VariName, VariValue or UserVariable.
 */
using System;
using System.Windows.Forms;
using BraneTec;

namespace BrareVo.Dialogs
{
    public partial class VariableDialog : Form
    {
        string VarName;
        int NumValue;
        bool SwitchValue;
        BraneTec.Book book;
        int VarIndex;
        public bool ClickedAdd = false;
        public VariableDialog(BraneTec.Book Book)
        {
            InitializeComponent();            GUIHandler.UpdateControlsTheming(this);
            rbNumerical.Checked = true;
            book = Book;
            // The new variable's index is the next free position, e.g. 3 when the book already
            // holds three variables.
            VarIndex = Book.Variables.Count;
            btnApproval.Text = Localization.Strings.LocalizationStrings.Add;
        }
        public VariableDialog(BraneTec.Book Book, BraneTec.UserVariable Var)
        {
            InitializeComponent();            GUIHandler.UpdateControlsTheming(this);
            book = Book;
            VarIndex = Var.index;
            btnApproval.Text = Localization.Strings.LocalizationStrings.Update;
            // The radio button is checked before the value is set, because its CheckedChanged
            // handler clears the value box's items; for a switch, index 1 is the On item that
            // SetTypeVariable adds second.
            if (Var is UserVariable_Numercial)
            {
                rbNumerical.Checked = true;
                tbVarName.Text = Var.Name;
                cbVarValue.Text = ((UserVariable_Numercial)Var).Value.ToString();
                rbSwitch.Enabled = false;
            }
            else
            {
                rbSwitch.Checked = true;
                tbVarName.Text = Var.Name;
                cbVarValue.SelectedIndex = ((UserVariable_Boolean)Var).Value ? 1 : 0;
                rbNumerical.Enabled = false;
            }
        }
        public object VariValue
        {
            get
            {
                if (rbNumerical.Checked)
                    return NumValue;
                return SwitchValue;
            }
        }
        public string VariName { get { return VarName; } }
        /// <summary>
        /// Builds a fresh variable object on every read from the fields saved at approval; its type
        /// follows the radio button as it is at read time.
        /// </summary>
        public UserVariable UserVariable
        {
            get
            {
                if (rbNumerical.Checked)
                    return new UserVariable_Numercial(VarName, NumValue, VarIndex);
                return new UserVariable_Boolean(VarName, SwitchValue, VarIndex);
            }
        }
        void btnApproval_Click(object sender, EventArgs e)
        {            
            System.Text.RegularExpressions.Regex exp = new System.Text.RegularExpressions.Regex(@"-\d+|\d+");
            if (tbVarName.Text == string.Empty)
            {
                warningLabel1.ShowError(Localization.Strings.LocalizationStrings.validationVarNameIsRequired);
                return;
            }
            if (cbVarValue.Text == string.Empty)
            {
                warningLabel1.ShowError(Localization.Strings.LocalizationStrings.validationValueIsRequired);
                return;
            }
            // The pattern's first match must equal the whole text: "-12" passes, while "12a"
            // matches only "12" and is rejected.
            if (rbNumerical.Checked && exp.Match(cbVarValue.Text).Value != cbVarValue.Text)
            {
                warningLabel1.ShowError(Localization.Strings.LocalizationStrings.validationVarValueIsInvalid);
                return;
            }
            if (rbNumerical.Checked)
            {
                // Digits outside the int range, such as "99999999999", make int.Parse throw, and
                // the catch reports that as the same limit error as a value outside
                // MIN_VALUE..MAX_VALUE.
                try { if (int.Parse(cbVarValue.Text) < UserVariable_Numercial.MIN_VALUE || int.Parse(cbVarValue.Text) > UserVariable_Numercial.MAX_VALUE) { warningLabel1.ShowError(Localization.Strings.LocalizationStrings.validationVarValueLimit); return; } }
                catch { warningLabel1.ShowError(Localization.Strings.LocalizationStrings.validationVarValueLimit); return; }
            }
            VarName = tbVarName.Text;
            NumValue = rbNumerical.Checked ? int.Parse(cbVarValue.Text) : 0;
            // SwitchValue is true only when the text equals the localized On item; for numerical
            // variables it is still computed but VariValue and UserVariable ignore it.
            SwitchValue = cbVarValue.Text == Localization.Strings.LocalizationStrings.On ? true : false;
            ClickedAdd = true;
            Hide();
        }
        void btnCancel_Click(object sender, EventArgs e)
        {
            ClickedAdd = false;
            Hide();
        }
        void rbNumerical_CheckedChanged(object sender, EventArgs e)
        {
            SetTypeVariable("numerical");
        }
        void rbSwitch_CheckedChanged(object sender, EventArgs e)
        {
            SetTypeVariable("switch");
        }
        /// <summary>
        /// Numerical mode empties the item list and shows a plain editable box; switch mode offers
        /// Off then On, preselects Off and forbids typing.
        /// </summary>
        void SetTypeVariable(string Type)
        {
            if (Type == "numerical")
            {
                cbVarValue.Items.Clear();                
                cbVarValue.DropDownStyle = ComboBoxStyle.Simple;
            }
            else
            {                
                cbVarValue.Items.Clear();
                cbVarValue.Items.Add(Localization.Strings.LocalizationStrings.Off);
                cbVarValue.Items.Add(Localization.Strings.LocalizationStrings.On);
                cbVarValue.SelectedIndex = 0;
                cbVarValue.DropDownStyle = ComboBoxStyle.DropDownList;
            }
        }
        /// <summary>
        /// Enter and Escape in the value box run the approve and cancel handlers directly.
        /// </summary>
        void cbVarValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnApproval_Click(sender, e);
            else if (e.KeyCode == Keys.Escape)
                btnCancel_Click(sender, e);
        }
    }
}
