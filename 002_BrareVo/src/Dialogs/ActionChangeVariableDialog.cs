using System.Windows.Forms;
using BraneTec;

namespace BrareVo.Dialogs
{
    // SHELL: placeholder so that the composer compiles; replaced by the real dialog.
    public partial class ActionChangeVariableDialog : Form
    {
        public bool ClickedAdd;
        public PageAction.Action ActionType;
        public int VarIndex;
        public string Equation;
        public int ActionIndex;

        public ActionChangeVariableDialog(Book book)
        {
        }

        public ActionChangeVariableDialog(Book book, PageAction action)
        {
        }
    }
}
