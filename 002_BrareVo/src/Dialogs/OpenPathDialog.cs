using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BraneTec;
using BrareVo.Localization.Strings;

namespace BrareVo.Dialogs
{
    /// <summary>
    /// Adds or edits an open path: the reader types an answer, each known answer leads to its own
    /// page and any other answer to the default destination.
    /// </summary>
    public partial class OpenPathDialog : Form
    {
        public bool ClickedAdd;
        public OpenPath OpenPath;

        public OpenPathDialog(Book book)
        {
            InitializeComponent();
            GUIHandler.UpdateControlsTheming(this);
            book.FillPagesIn(cbDefault, true);
            book.FillPagesIn(cbAnswerDestination, true);
            // A new path takes the next free index.
            OpenPath = new OpenPath(string.Empty, 0, book.CurrentPage.Paths.Count);
            btnApproval.Text = LocalizationStrings.Add;
        }

        public OpenPathDialog(OpenPath path, Book book) : this(book)
        {
            // Clone keeps the index but shares the Answers list, so the copy gets its own list and
            // a cancelled edit leaves the path as it was.
            OpenPath = (OpenPath)path.Clone();
            OpenPath.Answers = new List<Answer>(path.Answers);
            btnApproval.Text = LocalizationStrings.Update;
            tbDescription.Text = path.Display;
            cbDefault.SelectedIndex = BasePath.PageIdentifierToListIndex(path.DefaultDestination, true);
            OpenPath.FillAnswersInListBox(lstAnswers);
        }

        void btnAddAnswer_Click(object sender, EventArgs e)
        {
            if (tbAnswer.Text == string.Empty)
            {
                warningLabel1.ShowError(LocalizationStrings.validationAnswerDescriptionIsRequired);
                return;
            }
            if (cbAnswerDestination.SelectedIndex == -1)
            {
                warningLabel1.ShowError(LocalizationStrings.validationAnswerDestinationIsRequired);
                return;
            }
            // The reader matches answers whatever their case.
            if (OpenPath.Answers.Exists(answer => answer.AnswerString.ToLower() == tbAnswer.Text.ToLower()))
            {
                warningLabel1.ShowError(LocalizationStrings.validationAnswerExist);
                return;
            }
            OpenPath.AddAnswer(tbAnswer.Text, BasePath.ListIndexToPageIdentifier(cbAnswerDestination.SelectedIndex, true));
            OpenPath.FillAnswersInListBox(lstAnswers);
            tbAnswer.Text = string.Empty;
            warningLabel1.Visible = false;
        }

        void btnRemoveAnswer_Click(object sender, EventArgs e)
        {
            if (lstAnswers.SelectedIndex != -1)
            {
                OpenPath.RemoveAnswer(lstAnswers.SelectedIndex);
                OpenPath.FillAnswersInListBox(lstAnswers);
            }
        }

        void btnApproval_Click(object sender, EventArgs e)
        {
            if (tbDescription.Text == string.Empty)
            {
                warningLabel1.ShowError(LocalizationStrings.validationDescriptionIsRequired);
                return;
            }
            if (cbDefault.SelectedIndex == -1)
            {
                warningLabel1.ShowError(LocalizationStrings.validationDefaultDestinationIsRequired);
                return;
            }
            OpenPath.Display = tbDescription.Text;
            OpenPath.DefaultDestination = BasePath.ListIndexToPageIdentifier(cbDefault.SelectedIndex, true);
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
