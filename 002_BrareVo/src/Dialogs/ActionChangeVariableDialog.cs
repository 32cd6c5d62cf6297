/*
 * Lets the user pick one of the book's variables and the value an action gives it, either for a
 * new action or, through the second constructor, to edit an existing PageAction. The form hides
 * rather than closes; the caller reads ClickedAdd and, when it is true, ActionType, VarIndex and
 * Equation. A numerical variable's text must pass DreamMathParser before it is taken, while a
 * switch is stored as the fixed On or Off.
 */
using System;
using System.Windows.Forms;
using BraneTec;

namespace BrareVo.Dialogs
{
    public partial class ActionChangeVariableDialog : Form
    {
        public bool ClickedAdd = false;
        public PageAction.Action ActionType;
        public int VarIndex;
        public string Equation;
        public int ActionIndex;
        BraneTec.Book book;
        public ActionChangeVariableDialog(BraneTec.Book Book)
        {
            InitializeComponent();
            GUIHandler.UpdateControlsTheming(this);
            book = Book;
            btnApproval.Text = Localization.Strings.LocalizationStrings.Add;
            book.FillVariablesInListBox(lstVariables);
        }
        public ActionChangeVariableDialog(BraneTec.Book Book, PageAction Action) : this(Book)
        {
            btnApproval.Text = Localization.Strings.LocalizationStrings.Update;
            // ActionIndex is set only when editing; for a new action it stays 0.
            ActionIndex = Action.index;
            // Selecting the variable first sets the value box to its kind.
            lstVariables.SelectedIndex = Action.SubjectIndex;
            if (Action.Task == PageAction.Action.BoolEquals)
                cbValue.SelectedIndex = Action.SubjectString == "On" ? 1 : 0;
            else
                cbValue.Text = Action.SubjectString;
        }
        bool IsSwitch
        {
            // Reads book.Variables at the list's position, so callers check that a selection
            // exists before using it.
            get { return book.Variables[lstVariables.SelectedIndex] is UserVariable_Boolean; }
        }
        /// <summary>
        /// A numerical variable takes a typed expression; a switch picks Off (index 0) or On
        /// (index 1).
        /// </summary>
        void lstVariables_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The value box is refilled only when the kind changes, the code taking a DropDownList
            // style to mean switch choices are shown; moving between two numerical variables keeps
            // the typed text.
            if (lstVariables.SelectedIndex == -1 || IsSwitch == (cbValue.DropDownStyle == ComboBoxStyle.DropDownList))
                return;
            GUIHandler.FillValueChoices(cbValue, IsSwitch);
        }
        void btnApproval_Click(object sender, EventArgs e)
        {
            string error;
            if (lstVariables.SelectedIndex == -1)
            {
                warningLabel1.ShowError(Localization.Strings.LocalizationStrings.validationVarIsRequired);
                return;
            }
            // The checks run in order and stop at the first failure, each message shown through
            // warningLabel1.
            if (cbValue.Text == string.Empty)
            {
                warningLabel1.ShowError(Localization.Strings.LocalizationStrings.validationValueIsRequired);
                return;
            }
            if (IsSwitch)
            {
                // The reader compares a switch's value with the plain "On", whatever the language.
                ActionType = PageAction.Action.BoolEquals;
                Equation = cbValue.SelectedIndex == 1 ? "On" : "Off";
            }
            else
            {
                if (!new DreamMathParser().ExpressionIsValid(cbValue.Text, book, out error))
                {
                    warningLabel1.ShowError(error);
                    return;
                }
                ActionType = PageAction.Action.NumEquals;
                Equation = cbValue.Text;
            }
            // The results are written only after every check passes, so a failed approval leaves
            // the earlier values unchanged.
            VarIndex = lstVariables.SelectedIndex;
            ClickedAdd = true;
            Hide();
        }
        void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel also only hides the form, so the caller must read ClickedAdd rather than rely
            // on the form closing.
            ClickedAdd = false;
            Hide();
        }
    }
}
