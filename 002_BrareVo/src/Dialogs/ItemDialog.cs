using System.Windows.Forms;
using BraneTec;

namespace BrareVo.Dialogs
{
    // SHELL: placeholder so that the composer compiles; replaced by the real dialog.
    public partial class ItemDialog : Form
    {
        public bool ClickedAdd;
        public string ItemLabel;
        public string ItemDescription;
        public int ItemUsageDestination;

        public ItemDialog(Book book)
        {
        }

        public ItemDialog(UserItem item, Book book)
        {
        }
    }
}
