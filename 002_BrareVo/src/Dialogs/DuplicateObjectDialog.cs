/*
 * Copies one path, action or page onto pages of a book that the user picks by checkbox. The
 * constructor works out which of the three kinds the subject is and keeps it in the matching
 * field. It sets the label text and fills the list with one row per book page. The duplicate
 * button clones the subject once for each checked row, sets ObjectWasDuplicated and hides the
 * form, while cancel only hides it. The caller therefore reads the flag after the dialog is gone
 * to learn whether the book changed.
 */
#region

using System;
using System.Windows.Forms;
using BrareVo.Localization.Strings;
using BraneTec;

#endregion

namespace BrareVo.Dialogs
{
    /// <summary>
    ///   A dialog to choose object to duplicate
    /// </summary>
    public partial class DuplicateObjectDialog : Form
    {
        //Data
        private Book MyBook;
        /// <summary>
        /// Decides which of the three subject fields btnDuplicate_Click reads; the constructor sets
        /// at most one of them.
        /// </summary>
        private SubjectTypes ObjectType;
        /// <summary>
        /// Becomes true only at the end of btnDuplicate_Click and stays false on cancel or close.
        /// </summary>
        public bool ObjectWasDuplicated;

        //Presented objects
        private Page PageSubject;
        private PageAction ActionSubject;
        private BasePath PathSubject;

        /// <summary>
        ///   Constructor
        /// </summary>
        public DuplicateObjectDialog(Book book, object Subject)
        {
            //GUI
            InitializeComponent();

            // Runs after InitializeComponent, so the controls it themes already exist.
            GUIHandler.UpdateControlsTheming(this);

            MyBook = book;

            // A subject that is none of the three types leaves ObjectType at its default, Path,
            // sets no subject field and keeps the label's designer text.
            if (Subject is BasePath)
            {
                ObjectType = SubjectTypes.Path;
                PathSubject = (BasePath) Subject;

#pragma warning disable 611
                // The label is fixed at 330 pixels wide with AutoEllipsis, so a long display
                // string is cut off with an ellipsis.
                lblObjectPresentation.Text =
                    LocalizationStrings.DuplicatingPath + @" " + PathSubject.StringDisplay;
#pragma warning restore 611
            }
            else if (Subject is Page)
            {
                ObjectType = SubjectTypes.Page;
                PageSubject = (Page) Subject;

#pragma warning disable 611
                lblObjectPresentation.Text = LocalizationStrings.DuplicatingPage + @" " +
                                             PageSubject.DisplayString;
#pragma warning restore 611
            }
            else if (Subject is PageAction)
            {
                ObjectType = SubjectTypes.Action;
                ActionSubject = (PageAction) Subject;

#pragma warning disable 611
                lblObjectPresentation.Text = LocalizationStrings.DuplicatingAction + @" " +
                                             ActionSubject.DisplayString;
#pragma warning restore 611
            }

            InitializeListView(Subject);
        }

        /// <summary>
        ///   We are printing a list of pages
        /// </summary>
        private void InitializeListView(object Subject)
        {
            lvPages.GridLines = true;

            // Rows are added unchecked, in the order Pages enumerates. btnDuplicate_Click takes a
            // row's position as the page index for MyBook's indexer, so the two orders must match.
            foreach (var page in MyBook.Pages)
            {
                var lvi = new ListViewItem(new[] {page.DisplayString});
                lvPages.Items.Add(lvi);
            }
        }

        /// <summary>
        ///   Mark all pages
        /// </summary>
        private void llMarkAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each change of Checked raises ItemChecked, which recomputes whether the duplicate
            // button is enabled.
            foreach (ListViewItem lvi in lvPages.Items) lvi.Checked = true;
        }

        /// <summary>
        ///   Unmark all pages
        /// </summary>
        private void llUnmarkAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            foreach (ListViewItem lvi in lvPages.Items) lvi.Checked = false;
        }

        /// <summary>
        ///   Cancel dialog
        /// </summary>
        private void vtnCancel_Click(object sender, EventArgs e)
        {
            // The form is only hidden, so the caller still holds it, and ObjectWasDuplicated keeps
            // its value.
            Hide();
        }

        /// <summary>
        ///   We're printing the paste
        /// </summary>
        private void btnDuplicate_Click(object sender, EventArgs e)
        {
            // Each checked row gets its own Clone call. If no row is checked, every loop does
            // nothing, yet the flag below is still set.
            switch (ObjectType)
            {
                    //We have to conclude how many static objects we have to add, and what they call, if path, add
                case SubjectTypes.Path:
                    // CheckedIndices yields object, hence the cast. The copy goes at position
                    // Paths.Count, the end: a page with 3 paths gets the copy at index 3.
                    foreach (var indexPage in lvPages.CheckedIndices)
                    {
                        var index = (int)indexPage;
                        MyBook[index].AddPath((BasePath)PathSubject.Clone(),
                                                  MyBook[index].Paths.Count);
                    }
                    break;

                case SubjectTypes.Action:
                    foreach (var indexPage in lvPages.CheckedIndices)
                    {
                        var index = (int)indexPage;
                        // Unlike AddPath, AddAction takes no position argument.
                        MyBook[index].AddAction((PageAction)ActionSubject.Clone());
                    }
                    break;

                case SubjectTypes.Page:
                    //Set the index of the new page to the index that had been selected
                    foreach (var indexPage in lvPages.CheckedIndices)
                    {
                        var index = (int)indexPage;
                        // The copy replaces the checked page rather than being inserted: checking
                        // row 2 stores a copy with Index 2 in slot 2, over the page that was
                        // there. Checking the source page's own row replaces it with its copy.
                        var pageCopy = (Page)PageSubject.Clone();
                        pageCopy.Index = index;
                        MyBook[index] = pageCopy;
                    }
                    
                    break;
            }

            // Set however many rows were checked, including none.
            ObjectWasDuplicated = true;
            Hide();
        }

        /// <summary>
        /// Keeps the duplicate button enabled only while at least one row is checked.
        /// </summary>
        private void lvPages_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            //Check if we have to enable or disable the button
            btnDuplicate.Enabled = lvPages.CheckedItems.Count != 0;
        }

        /// <summary>
        ///   Our duplicate types
        /// </summary>
        private enum SubjectTypes
        {
            /// <summary>
            /// Path is the first member, so it is the value ObjectType holds until the constructor
            /// assigns another.
            /// </summary>
            Path,
            Action,
            Page
        }
    }
}
