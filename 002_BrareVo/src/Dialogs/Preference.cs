/*
 * Edits a book's page count, title, author and right-to-left flag in a dialog. The book-taking
 * constructor fills the controls from the book; approval validates the page count and copies the
 * control values into the public fields, which the caller reads once ClickedAdd is true.
 */
using System;
using System.Windows.Forms;

namespace BrareVo.Dialogs
{
    public partial class Preference :Form
    {        
        BraneTec.Book Mybook;
        public string Title;
        public string Author;
        public bool RTLText;
        public int Pages;
        public bool ClickedAdd = false;
        public Preference(){
            InitializeComponent();            
        }
        public Preference(BraneTec.Book book)
        {
            InitializeComponent();                   GUIHandler.UpdateControlsTheming(this);
            Mybook = book;
            tbPages.Text = Mybook.PagesNumber.ToString();
            tbTitle.Text = Mybook.Title;
            tbAuthor.Text = Mybook.Author;
            cbRTL.Checked = Mybook.RTLText;
        }
        void btnApproval_Click(object sender, EventArgs e)
        {            
            int pages;
            // Accepts only whole numbers from 1 to 100000; for example "0", "abc" or "100001" show
            // the limit warning and put the book's current page count back in the box.
            if (!int.TryParse(tbPages.Text, out pages) || int.Parse(tbPages.Text) < 1 || int.Parse(tbPages.Text) > 100000)
            {
                warningLabel1.ShowError(Localization.Strings.LocalizationStrings.validationPageLimit);
                tbPages.Text = Mybook.PagesNumber.ToString();
                return;
            }
            // Lowering the count below the book's current pages asks for confirmation, with No as
            // the default button; answering No restores the old count and keeps the dialog open.
            if(int.Parse(tbPages.Text) < Mybook.PagesNumber)
                if (DialogResult.No == MessageBox.Show(Localization.Strings.LocalizationStrings.DeletingPageDialogMessage, Localization.Strings.LocalizationStrings.DeletingPageDialogTitle,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
                {
                    tbPages.Text = Mybook.PagesNumber.ToString();
                    return;
                }
            Title = tbTitle.Text;
            Author = tbAuthor.Text;
            RTLText = cbRTL.Checked;
            Pages = int.Parse(tbPages.Text);
            ClickedAdd = true;
            Hide();            
        }
        void btnCancel_Click(object sender, EventArgs e)
        {
            ClickedAdd = false;
        }
    }
}
