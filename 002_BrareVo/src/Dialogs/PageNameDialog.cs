using System.Windows.Forms;
using BraneTec;

namespace BrareVo.Dialogs
{
    // SHELL: placeholder so that the composer compiles; replaced by the real dialog.
    public partial class PageNameDialog : Form
    {
        public bool ClickedAdd;
        public string PageLabel;

        public PageNameDialog(Page page)
        {
        }
    }
}
