using System.Windows.Forms;
using BraneTec;

namespace BrareVo.Dialogs
{
    // SHELL: placeholder so that the composer compiles; replaced by the real dialog.
    public partial class RulePathDialog : Form
    {
        public bool ClickedAdd;
        public RulePath RulePath;

        public RulePathDialog(Book book)
        {
        }

        public RulePathDialog(Book book, BasePath path)
        {
        }
    }
}
