using System.Windows.Forms;
using BraneTec;

namespace BrareVo.Dialogs
{
    // SHELL: placeholder so that the composer compiles; replaced by the real dialog.
    public partial class OpenPathDialog : Form
    {
        public bool ClickedAdd;
        public OpenPath OpenPath;

        public OpenPathDialog(Book book)
        {
        }

        public OpenPathDialog(OpenPath path, Book book)
        {
        }
    }
}
