using System.Windows.Forms;
using BraneTec;

namespace BrareVo.Dialogs
{
    // SHELL: placeholder so that the composer compiles; replaced by the real dialog.
    public partial class PathDialog : Form
    {
        public bool ClickedAdd;
        public string Description;
        public int Destination;

        public PathDialog(Book book)
        {
        }

        public PathDialog(Path path, Book book)
        {
        }
    }
}
