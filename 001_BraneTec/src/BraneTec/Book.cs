/*
 * Keeps a story's pages, user items and user variables, and moves that data between memory,
 * encrypted XML files, an exported storyteller format and HTML pages. Every save and export first
 * writes a backup in composer format, then runs FixIndexFaults to renumber stored indexes, and
 * deletes the backup only if nothing was renumbered and no backup existed before. Static lists on
 * RulePath_ItemPosession, RulePath_VariableCheck and PageAction are pointed at one book's Items,
 * Variables and Pages, so those types read whichever book was wired last; the constructors and
 * OpenBook set them. The relation finders return lists of two-number entries, a page index and an
 * element index on that page, which the FillRelationsList overloads turn into checked ListView
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Text.RegularExpressions;
using DreamPath_Common;
using Strings = ComposerComponents.Localization.Strings;

namespace BraneTec
{
    /// <summary>
    /// XmlSerializer stores the public fields and the public read/write properties (Title, Author,
    /// RTLText, SelectedPage, ExportConfig), and fills the get-only Items and Variables lists by
    /// adding to the lists that already exist.
    /// </summary>
    [Serializable]
    public class Book
    {
        /// <summary>
        /// The second group of names are aliases with the same values as the first ten, so code may
        /// use either spelling. The item and variable relation groups store these values in their
        /// ListViewGroup.Tag.
        /// </summary>
        public enum RelationTypes { Item_Actions, Item_RulePaths, Variable_Actions, Variable_RulePaths, Page_Paths, Page_RulePaths, Page_OpenPaths, Page_Items, Page_Items_RulePaths, Page_Items_Actions,
            ItemActions = Item_Actions, ItemRules = Item_RulePaths, VarActions = Variable_Actions, VarRules = Variable_RulePaths, pagePaths = Page_Paths, pageRules = Page_RulePaths, pageOpenPath = Page_OpenPaths, pageItems = Page_Items, pageItemRulePaths = Page_Items_RulePaths, pageItemsActions = Page_Items_Actions }
        /// <summary>
        /// Checked only by AddVariable(string, int); the other AddVariable overloads add without a
        /// limit.
        /// </summary>
        public const int MAX_VARIABLES = 1000;
        /// <summary>
        /// AddItem silently does nothing once Items holds this many entries.
        /// </summary>
        public const int MAX_ITEMS = 1000;
        /// <summary>
        /// The AddPage overloads silently skip the add once Pages.Count reaches this value, so
        /// callers cannot rely on the page count growing.
        /// </summary>
        public const int MAX_PAGES = 10000;
        /// <summary>
        /// New books carry the newest tag. Deserialization overwrites it with the file's own value,
        /// which ComposerDeserialization checks and SchemaVersionUpadte advances.
        /// </summary>
        public string SchemaVersion = "Bunny - 1.1.0.0";
        /// <summary>
        /// Each constructor makes a fresh GUID. Deserialization replaces it with the saved one, so
        /// a loaded book keeps its identity.
        /// </summary>
        public string ComposerGUID;
        /// <summary>
        /// A page's position in this list is its page number. AddPage() passes Pages.Count as the
        /// new page's index so the two start out equal.
        /// </summary>
        public List<Page> Pages = new List<Page>();
        List<UserItem> _Items = new List<UserItem>();
        List<UserVariable> _Variables = new List<UserVariable>();
        string title;
        string author;
        private bool m_RTLText;
        /// <summary>
        /// Holds a count that only the constructors and ChangeNumberOfPages write. PagesNumber
        /// reads Pages.Count directly, so the live count never depends on this field.
        /// </summary>
        int Num_Pages;
        /// <summary>
        /// Zero-based position in Pages that CurrentPage reads and writes. It is exposed and
        /// serialized through SelectedPage.
        /// </summary>
        int Page_Selected;
        private ExportConfiguration m_ExportConfig;

        // CONSTRUCTORS - Begin.

        public Book()
        {
            // Matches the single page that AddPage adds below.
            Num_Pages = 1;
            ComposerGUID = Guid.NewGuid().ToString();

            // Adding one clear page.
            AddPage();

            // Routed through the RTLText property, which writes m_RTLText.
            RTLText = false;

            // Runs before any export, because the export methods read
            // ExportConfig.HyperlinkedPaths and ExportConfig.MixPages.
            CreateDefaultExportSettings();
            
            // These assignments share this book's lists with every rule path and page action.
            // XmlSerializer also calls this constructor, so loading a file points the statics at
            // the loaded book.
            RulePath_ItemPosession.Items = Items;
            RulePath_VariableCheck.Variables = this.Variables;
            PageAction.Items = Items;
            PageAction.Variables = this.Variables;
            PageAction.Pages = this.Pages;
        }
        /// <summary>
        /// Used by ComposerDeserialization with 0, which adds no pages. Unlike the parameterless
        /// constructor, it does not set PageAction.Pages.
        /// </summary>
        public Book(int Number_Of_Pages)
        {
            Num_Pages = Number_Of_Pages;
            ComposerGUID = Guid.NewGuid().ToString();
            // Starts selection on the first page, so CurrentPage is valid whenever at least one
            // page exists.
            Page_Selected = 0;

            RTLText = false;

            // Adding pages.
            for (int i = 0; i < Num_Pages; i++)
            {
                // Each new page receives the current Pages.Count as its index, so pages are
                // numbered 0 to Number_Of_Pages - 1 unless MAX_PAGES stops the loop from adding
                // more.
                AddPage();
            }

            // Export settings come from the application's saved defaults, the same as in the
            // parameterless constructor.
            CreateDefaultExportSettings();

            // Points the shared static lists at this new book, replacing whatever book they
            // referred to before.
            RulePath_ItemPosession.Items = Items;
            RulePath_VariableCheck.Variables = Variables;
            PageAction.Items = Items;
            PageAction.Variables = Variables;
        }

        // CONSTRUCTORS - End.



        #region COMPOSER MAIN FUNCTIONS

		public void ComposerSerialization(string Path)
        {
			// Serializing the book into XML format.
			XmlSerializer ser = new XmlSerializer(typeof(Book));
			// The XML is built in memory, so only the encrypted form reaches Path.
			StringWriter s = new StringWriter();
			// Serializes this book, including its pages, items, variables and export settings.
			ser.Serialize(s, this);
			// Encrypting and saving.
			byte[] encKey = new byte[32]; // Key placeholder.
			byte[] encIV = new byte[16]; // IV placeholder.
			// The XML text, path, key and IV are handed to Prot.EncryptTextToFile, which writes
			// the file.
			Prot.EncryptTextToFile(s.ToString(), Path, encKey, encIV);
        }
        
        /// <summary>
        /// Sets NewBook to null when the file's SchemaVersion is not one of the two accepted
        /// values. Decryption or XML errors propagate to the caller, and OpenBook turns them into
        /// an error message.
        /// </summary>
        public void ComposerDeserialization(out Book NewBook, string Path)
        {
            // Built for the Book type, so the root element of the decrypted text must describe a
            // Book.
            XmlSerializer ser = new XmlSerializer(typeof(Book));

            // DEBUG ONLY
            StreamReader DebugReader = new StreamReader(Path);
            DebugReader.ReadToEnd();
            DebugReader.Close();
            // DEBUG ONLY

            byte[] encKey = new byte[32]; // Key placeholder.
            // Must be the same key and IV that ComposerSerialization used, or the decrypted text
            // will not be valid XML.
            byte[] encIV = new byte[16]; // IV placeholder.
            // Decrypts the whole file into one string. Both the serializer and
            // ValidateSchemaVersion read this string.
            string XMLBook = Prot.DecryptTextFromFile(Path, encKey, encIV);

            NewBook = new Book(0);
            // The serializer builds the object with the parameterless constructor, which adds one
            // blank page and rewires the static lists. The saved pages are then appended after
            // that blank page.
            NewBook = (Book)ser.Deserialize(new StringReader(XMLBook));
            // Only reports an unsupported version and returns normally. The null check below is
            // what rejects the book.
            ValidateSchemaVersion(XMLBook);
            // Drops the blank page added by the constructor, so the saved first page becomes index
            // 0 again.
            NewBook.RemovePage(0);

            // INCORRECT SCHEMA VERSION.
            if (NewBook.SchemaVersion != "Bunny - 1.0.0.0" && NewBook.SchemaVersion != "Bunny - 1.1.0.0")
            {
                // The caller learns of the refusal only through this null. ValidateSchemaVersion
                // has already reported it to the user.
                NewBook = null;
            }
        }

        /// <summary>
        /// Reads the version straight from the XML text, so it works even where the deserialized
        /// field cannot be trusted.
        /// </summary>
        private void ValidateSchemaVersion(string XMLBook)
        {
            // Must list the same tags that ComposerDeserialization accepts, or the user could be
            // shown a refusal for a book that still loads.
            List<string> supportedVersions = new List<string>();
            supportedVersions.Add("Bunny - 1.0.0.0");
            supportedVersions.Add("Bunny - 1.1.0.0");
            // The lookbehind and lookahead keep only the text between the tags. For example,
            // "<SchemaVersion>X</SchemaVersion>" yields "X". A missing element gives no match, and
            // that also fails the check.
            Match SchemaVersionMatch = Regex.Match(XMLBook, "(?<=<SchemaVersion>).*(?=</SchemaVersion>)");
            if (!supportedVersions.Contains(SchemaVersionMatch.Value))
            {
                // Wraps the localized refusal message in an exception only so it can be reported.
                // It is never thrown.
                Exception ex = new Exception(ComposerComponents.Localization.Strings.LocalizationStringsCBL.exceptionBookIsNotSupported);
                // The report is created with false as its second argument. Control then returns to
                // ComposerDeserialization.
                new ExceptionReport(ex, false);
            }
        }

        /// <summary>
        /// Writes the converted storyteller book through the same in-memory XML and encryption
        /// steps as ComposerSerialization. Only the serialized type differs.
        /// </summary>
        public void StorytellerSerialization(string Path, DreamPath_StorytellerObjects.SBook ExportedBook)
        {
            // Serializing the book into XML format.
            XmlSerializer ser = new XmlSerializer(typeof(DreamPath_StorytellerObjects.SBook));
            StringWriter s = new StringWriter();
            // Serializes ExportedBook, not this Book, so the file holds only what the converter
            // produced.
            ser.Serialize(s, ExportedBook);
            // Encrypting and saving.
			byte[] encKey = new byte[32]; // Key placeholder.
			// Uses the same 32-byte key and 16-byte IV sizes as the composer files.
			byte[] encIV = new byte[16]; // IV placeholder.
			// Writes the encrypted storyteller file to Path.
			Prot.EncryptTextToFile(s.ToString(), Path, encKey, encIV);
        }
        
        /// <summary>
        /// NewBook always ends up non-null. It is the loaded book on success, or this book when the
        /// user cancels, the file cannot be read or the version is refused.
        /// </summary>
        public void OpenBook(out Book NewBook)
        {
            // Opens an existing book from a file and de-serializes it back into a book object.
            OpenFileDialog fileOF = new OpenFileDialog();
            // The filter and default extension point the dialog at composer files.
            fileOF.Filter = Strings.LocalizationStringsCBL.fileDialogFilterDPC;
            fileOF.DefaultExt = "dpc";
            // A cancelled dialog leaves FileName empty, which the check below treats as no
            // selection.
            fileOF.ShowDialog();
            if (fileOF.FileName != string.Empty)
            {
                try
                {
                    // Any exception here, such as a decryption, XML or file error, lands in the
                    // catch below.
                    ComposerDeserialization(out NewBook, fileOF.FileName);
                    // UNSUPPORTED VERSION: the refusal was already shown, the current book stays.
                    if (NewBook == null)
                        NewBook = this;
                }
                // WRONG FILE FORMAT.
                catch
                {
                    // A single generic message covers every kind of load failure.
                    MessageBox.Show(Strings.LocalizationStringsCBL.fileDialogFileErrorMessage, Strings.LocalizationStringsCBL.FileDialogFileErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The current book stays open after a failed load.
                    NewBook = this;
                }
            }
            else
            {
                // Cancelling keeps the current book.
                NewBook = this;             
            }
            // A refused file may have pointed the shared lists of actions and rule paths at its
            // own book, so they are pointed at the book that is kept.
            RulePath_ItemPosession.Items = PageAction.Items = NewBook.Items;
            // Sets the item and variable lists shared by page actions and rule paths.
            // PageAction.Pages is not set here.
            RulePath_VariableCheck.Variables = PageAction.Variables = NewBook.Variables;
            // Performining updates that are required for certain versions.
            NewBook.SchemaVersionUpadte();
        }

        /// <summary>
        /// Writes the composer file chosen in a save dialog, with a backup step run before the
        /// save.
        /// </summary>
        public void SaveBook()
        {
            // Serializes the book object, then saves it to disk.
            SaveFileDialog fileSF = new SaveFileDialog();
            fileSF.Filter = Strings.LocalizationStringsCBL.fileDialogFilterDPC;
            fileSF.DefaultExt = "dpc";
            // A cancelled dialog leaves FileName empty and nothing is written.
            fileSF.ShowDialog();

            if (fileSF.FileName != string.Empty)
            {
                #region FixIndexFaults protection.

                // For example, "story.dpc" becomes "story_backup.dpc" in the same folder. Replace
                // changes every ".dpc" occurrence in the full path.
                string fileSF_backup = fileSF.FileName.Replace(".dpc", "_backup.dpc");
                // Recorded before writing, so a backup that already existed is overwritten but
                // never deleted here.
                bool fileSF_backup_Exists = File.Exists(fileSF_backup);
                // Written before FixIndexFaults changes any index, so the state before renumbering
                // is kept on disk whenever something is renumbered.
                ComposerSerialization(fileSF_backup);
                // Returns true when any path, action, item or variable index was renumbered. The
                // user has already seen a message by the time it returns.
                bool Fault = FixIndexFaults();
                // The backup is removed only if nothing changed and the file did not exist before
                // this save.
                if (!Fault && !fileSF_backup_Exists)
                    File.Delete(fileSF_backup);

                #endregion

                // Saved after renumbering, so the main file holds the corrected indexes.
                ComposerSerialization(fileSF.FileName);
            }
        }

        #endregion



        #region EXPORTING FUNCTIONS

        /// <summary>
        /// Asks for a storyteller file name and delegates to ExportBook(string). A cancelled dialog
        /// exports nothing.
        /// </summary>
        public void ExportBook()
        {
            // Serializes the book object, then saves it to disk.
            SaveFileDialog fileSF = new SaveFileDialog();
            fileSF.Filter = Strings.LocalizationStringsCBL.fileDialogFilterDPS;
            fileSF.DefaultExt = "dps";
            fileSF.ShowDialog();

            if (fileSF.FileName != string.Empty)
            {
                ExportBook(fileSF.FileName);
            }
        }
        /// <summary>
        /// Renumbers indexes with the backup step, converts the book and writes the encrypted
        /// storyteller file to BookPath.
        /// </summary>
        public void ExportBook(string BookPath)
        {
            // Serializes the book object, then saves it to disk.

            #region FixIndexFaults protection.

            string FileSF_Backup = BookPath.Replace(".dps", "_backup.dpc");
            // Recorded before writing, so a backup that already existed survives this export.
            bool FileSF_Backup_Exists = File.Exists(FileSF_Backup);
            ComposerSerialization(FileSF_Backup);
            // Runs before conversion, so the converter sees indexes that match list positions.
            bool Fault = FixIndexFaults();
            if (!Fault && !FileSF_Backup_Exists)
                File.Delete(FileSF_Backup);

            #endregion

            // Creating an object of 'converter' class, which will convert the given Composer Book into respective Storyteller Book.
            DreamConvertor converter = new DreamConvertor(this);
            // Must run before ExportBook is read, because that property supplies the converted
            // object.
            converter.ConvertComposerObjectToStorytellerObject();
            DreamPath_StorytellerObjects.SBook ConvertedBook = converter.ExportBook;
            // Encrypts and writes the converted book to the chosen path.
            StorytellerSerialization(BookPath, ConvertedBook);
        }

        /// <summary>
        /// Asks for an HTML file name and delegates to the overload that takes a path.
        /// </summary>
        public void ExportBookToSingleHTML()
        {
            // Serializes the book object, then saves it to disk.
            SaveFileDialog fileSF = new SaveFileDialog();
            fileSF.Filter = Strings.LocalizationStringsCBL.fileDialogFilterSingleHTML;
            fileSF.DefaultExt = "html";
            fileSF.ShowDialog();

            if (fileSF.FileName != string.Empty)
            {
                // Only reached when the dialog returned a file name.
                ExportBookToSingleHTML(fileSF.FileName);
            }
        }
        /// <summary>
        /// Writes the whole book as one HTML page, using the same backup and renumbering steps as
        /// the other exports.
        /// </summary>
        public void ExportBookToSingleHTML(string Path)
        {
        	#region FixIndexFaults protection.

            // For example, "story.html" becomes "story_backup.dpc" in the same folder.
            string fileSF_backup = Path.Replace(".html", "_backup.dpc");
            bool fileSF_backup_Exists = File.Exists(fileSF_backup);
            ComposerSerialization(fileSF_backup);
            // Renumbers indexes before conversion so the generated page matches the stored list
            // positions.
            bool Fault = FixIndexFaults();
            if (!Fault && !fileSF_backup_Exists)
                File.Delete(fileSF_backup);

            #endregion

            DreamConvertor converter = new DreamConvertor(this);
            // The layout follows ExportConfig: HyperlinkedPaths and MixPages are passed to the
            // converter.
            string HTML = converter.ConvertComposerObjectToHTMLPage(ExportConfig.HyperlinkedPaths, ExportConfig.MixPages);
            // Writes the generated HTML text to Path.
            StreamHandler.StringToFile(HTML, Path);
        }
        
        /// <summary>
        /// The save dialog is used only to pick a name. That name becomes the folder that receives
        /// the pages.
        /// </summary>
        public void ExportBookToMultiHTML()
        {
            // Providing a folder selection dialog.
            SaveFileDialog fileSF = new SaveFileDialog();
            // The filter has no pattern, so the dialog lists no files to pick from.
            fileSF.Filter = "Directory|";
            fileSF.DefaultExt = "";
            fileSF.ShowDialog();

            if (fileSF.FileName != string.Empty)
            {
                // A trailing ".html" that the dialog may add is stripped. For example,
                // "MyBook.html" becomes the folder "MyBook".
                string DirectoryPath = fileSF.FileName.Replace(".html", string.Empty);
                // Creates the folder and writes every page and the style sheet into it.
                ExportBookToMultiHTML(DirectoryPath);  
            }
        }
        /// <summary>
        /// Writes one file per page plus a shared style sheet into DirectoryPath.
        /// </summary>
        public void ExportBookToMultiHTML(string DirectoryPath)
        {
            // Created first so the backup below has a folder to go in. Creating a folder that
            // already exists does nothing.
            Directory.CreateDirectory(DirectoryPath);

            #region FixIndexFaults protection.

            // Unlike the other exports, the backup has a fixed name inside the output folder.
            string fileSF_backup = System.IO.Path.Combine(DirectoryPath, "Book_backup.dpc");
            bool fileSF_backup_Exists = File.Exists(fileSF_backup);
            ComposerSerialization(fileSF_backup);
            // Renumbers indexes before conversion, the same as in the other exports.
            bool Fault = FixIndexFaults();
            if (!Fault && !fileSF_backup_Exists)
                File.Delete(fileSF_backup);

            #endregion

            // Exporting.
            DreamConvertor converter = new DreamConvertor(this);
            // The converter's list holds the pages in order, with the style sheet as the last
            // entry, so it must contain at least that one entry.
            List<string> HTMLs = converter.ConvertComposerObjectToMultipleHTMLPages(ExportConfig.HyperlinkedPaths, ExportConfig.MixPages);

            // Saving global CSS style-sheet.
            StreamHandler.StringToFile(HTMLs[HTMLs.Count - 1], System.IO.Path.Combine(DirectoryPath, "StyleSheet.css"));
            // With the style sheet removed, the remaining entries line up with page positions.
            HTMLs.RemoveAt(HTMLs.Count - 1);

            // Saving the files.
            for (int i = 0; i < HTMLs.Count; i++)
            {
                // Files are numbered from 1, so the third page is written as "3.html".
                // DebugMultipleHTML relies on this naming.
                StreamHandler.StringToFile(HTMLs[i], System.IO.Path.Combine(DirectoryPath, (i + 1).ToString() + ".html"));
            }
        }



        /// <summary>
        /// Exports the book to a temporary storyteller file and starts the external storyteller
        /// with that file, a "debug" flag and PageIndex. For example, PageIndex 4 passes "4" as the
        /// third quoted argument.
        /// </summary>
        public void DebugDPSFile(int PageIndex)
        {
            // Trying to save a temporary '.dps' file.
            string tempDPSFile = string.Empty;
            try
            {
                // GetTempFileName creates an empty .tmp file. ChangeExtension changes only the
                // string, so the export goes to a separate .dps file beside it.
                tempDPSFile = System.IO.Path.GetTempFileName();
                tempDPSFile = System.IO.Path.ChangeExtension(tempDPSFile, ".dps");
                // Also leaves a backup next to the temporary file, named by replacing ".dps" with
                // "_backup.dpc", whenever FixIndexFaults renumbers something.
                ExportBook(tempDPSFile);
            }
            catch (Exception ex)
            {
                Exception tempSaveError = new Exception("Failed to save a temporary Storyteller book.", ex);
                new ExceptionReport(tempSaveError, false);
                // A failed export stops here, so the storyteller is never launched with a missing
                // file.
                return;
            }

            // Opening an external Storyteller with the temporary file.
            ProcessStartInfo debugArgs = new ProcessStartInfo("WelmeTra Storyteller.exe");
            // Each argument is wrapped in quotes, so a temporary path with spaces reaches the
            // storyteller as one argument.
            debugArgs.Arguments = "\"" + tempDPSFile + "\" \"debug\" \"" + PageIndex + "\"";
            try
            {
                // Starts the external storyteller with the arguments built above.
                System.Diagnostics.Process.Start(debugArgs);
            }
            catch (Exception ex)
            {
                // A missing executable or any other launch error is reported rather than thrown.
                Exception openStorytellerError = new Exception("Failed to open WelmeTra Storyteller. Reinstalling WelmeTra Composer might solve the problem.", ex);
                new ExceptionReport(openStorytellerError, false);
            }
        }
        
        /// <summary>
        /// Writes the book to a temporary single HTML file and asks the shell to open it.
        /// </summary>
        public void DebugSingleHTML()
        {
            // Trying to save a temporary '.html' file.
            string tempHTMLfile = string.Empty;
            try
            {
                // Saving a temporary html file.
                tempHTMLfile = System.IO.Path.GetTempPath();
                // A fresh GUID name keeps repeated debug runs from overwriting each other.
                tempHTMLfile = System.IO.Path.Combine(tempHTMLfile, Guid.NewGuid().ToString() + ".html");
                // Uses the same backup and renumbering steps as a user export.
                ExportBookToSingleHTML(tempHTMLfile);
            }
            catch (Exception ex)
            {
                Exception tempSaveError = new Exception("Failed to save a temporary HTML file.", ex);
                new ExceptionReport(tempSaveError, false);
                // Stops before launching when the file could not be written.
                return;
            }

            // Opening browser with the page.
            ProcessStartInfo debugArgs = new ProcessStartInfo(tempHTMLfile);
            try
            {
                System.Diagnostics.Process.Start(debugArgs);
            }
            catch (Exception ex)
            {
                Exception openStorytellerError = new Exception("Failed to open browser with the temporary file.", ex);
                // Launch failures are reported, not thrown.
                new ExceptionReport(openStorytellerError, false);
            }
        }
        
        /// <summary>
        /// Exports every page into a fresh temporary folder and opens the file for the current
        /// page.
        /// </summary>
        public void DebugMultipleHTML()
        {
            // Trying to save a temporary '.html' file.
            string tempFolder = string.Empty;
            string tempHTMLfile = string.Empty;
            try
            {
                // Saving a temporary html file.
                tempFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString());
                // ExportBookToMultiHTML creates the folder as well. Creating it twice does
                // nothing.
                Directory.CreateDirectory(tempFolder);

                this.ExportBookToMultiHTML(tempFolder);

                // Uses the same one-based naming as ExportBookToMultiHTML, which assumes
                // CurrentPage.Index equals the page's position in Pages.
                string tempFile = ((this.CurrentPage.Index + 1).ToString()) + ".html";
                tempHTMLfile = System.IO.Path.Combine(tempFolder, tempFile);
            }
            catch (Exception ex)
            {
                Exception tempSaveError = new Exception("Failed to save temporary HTML files.", ex);
                new ExceptionReport(tempSaveError, false);
                // An export error skips the browser launch.
                return;
            }

            // Opening browser with the page.
            ProcessStartInfo debugArgs = new ProcessStartInfo(tempHTMLfile);
            try
            {
                System.Diagnostics.Process.Start(debugArgs);
            }
            catch (Exception ex)
            {
                Exception openStorytellerError = new Exception("Failed to open browser with the temporary file.", ex);
                new ExceptionReport(openStorytellerError, false);
            }
        }

        #endregion



        #region PAGES FUNCTIONS

        /// <summary>
        /// Plain positional access to Pages. An out-of-range index throws the list's
        /// ArgumentOutOfRangeException.
        /// </summary>
        public Page this[int index] { get { return Pages[index]; } set { Pages[index] = value; } }
        /// <summary>
        /// The only overload that assigns an index, and it uses the current count so the index
        /// matches the new page's position.
        /// </summary>
        public void AddPage()
        {
            // Adding a new Page, if the max number of pages has not been reached - 10,000.
            if (PagesNumber < Book.MAX_PAGES)
                Pages.Add(new Page(this, Pages.Count));
        }
        /// <summary>
        /// Appends the given page without changing its index. The caller must make the page's index
        /// match its position.
        /// </summary>
        public void AddPage(Page page)
        {
            // Adding a new Page, if the max number of pages has not been reached - 10,000.
            if (PagesNumber < Book.MAX_PAGES)
                Pages.Add(page);
        }
        /// <summary>
        /// Inserting shifts the positions of later pages without changing their stored indexes.
        /// </summary>
        public void AddPage(Page page, int index)
        {
            // Adding a new Page, if the max number of pages has not been reached - 10,000.
            if (PagesNumber < Book.MAX_PAGES)
                Pages.Insert(index, page);
        }
        /// <summary>
        /// Does not renumber the pages that follow or update paths that point at them.
        /// FindPagesRelations is what reports dangling references.
        /// </summary>
        public void RemovePage(int index)
        {
            Pages.RemoveAt(index);
        }
        /// <summary>
        /// Grows or shrinks Pages from the end. For example, going from 5 to 3 pages removes
        /// positions 4 and 3, and going from 2 to 5 adds three blank pages. Num_Pages is set to the
        /// requested count even when MAX_PAGES stopped some additions.
        /// </summary>
        public void ChangeNumberOfPages(int NewNumPages)
        {
            // When a book is created without user providing a number of pages. Once it is known, it is updated.
            Num_Pages = Pages.Count;

            // Adding missing pages.
            if (NewNumPages > Num_Pages)
            {
                // NewNumPages - Num_Pages is computed once before the loop, and AddPage does not
                // change Num_Pages, so exactly that many adds are attempted.
                for (int i = 0; i < NewNumPages - Num_Pages; i++)
                    AddPage();
            }

            // Removing redundant pages.
            else if (NewNumPages < Num_Pages)
            {
                // Removes from the highest position down, so each RemoveAt leaves the lower
                // positions still to be visited unchanged.
                for (int i = Num_Pages - 1; i >= NewNumPages; i--)
                    RemovePage(i);
            }
            Num_Pages = NewNumPages;
        }
        
        /// <summary>
        /// Given a proposed page count, finds the elements in the pages that would remain that
        /// point beyond it. PagesNumber must not exceed Pages.Count, or Pages[j] throws. Returns
        /// true when any list has entries.
        /// </summary>
        public bool FindPagesRelations(int PagesNumber, out List<int[]> PagePathRelation, out List<int[]> PageRulePathRelation, out List<int[]> PageOpenPathRelation, out List<int[]> PageItemRelation, out List<int[]> PageItemPathRelation, out List<int[]> PageItemActionRelation)
        {
            // Reset the out parameters.
            PagePathRelation = new List<int[]>();
            PageRulePathRelation = new List<int[]>();
            PageOpenPathRelation = new List<int[]>();
            PageItemRelation = new List<int[]>();
            PageItemPathRelation = new List<int[]>();
            PageItemActionRelation = new List<int[]>();

            // Variables definition.
            Path P;
            RulePath RP;
            OpenPath OP;
            Page pt, pt2;
            UserItem UI, UI2;

            // Iterating the pages.
            for (int j = 0; j <= PagesNumber - 1; j++)
            {
                // Only pages below PagesNumber are scanned. Pages that would be dropped are not
                // checked.
                pt = Pages[j];

                // Iterating the pths.
                foreach (BasePath path in pt.Paths)
                {
                    // Simple path.
                    if (path is Path)
                    {
                        P = path as Path;
                        // Destinations are zero-based, so with PagesNumber 3 a destination of 3
                        // (the fourth page) is flagged.
                        if (P.Destination > PagesNumber - 1)
                            PagePathRelation.Add(new int[2] { pt.Index, path.index });
                    }

                    // Rule element path.
                    else if (path is RulePath)
                    {
                        RP = path as RulePath;
                        // Flagged when either the success or the failure destination is out of
                        // range.
                        if (RP.CorrectDestination > PagesNumber - 1 || RP.FailedDestination > PagesNumber - 1)
                            PageRulePathRelation.Add(new int[2] { pt.Index, path.index });
                    }
                    // Open path.
                    else if (path is OpenPath)
                    {
                        bool dest = false;
                        OP = path as OpenPath;
                        // Stops at the first out-of-range answer. The default destination is
                        // checked separately below.
                        foreach (Answer ans in OP.Answers)
                        {
                            if (ans.Destination > PagesNumber - 1)
                            {
                                dest = true;
                                break;
                            }
                        }
                        if (OP.DefaultDestination > PagesNumber - 1 || dest)
                            PageOpenPathRelation.Add(new int[2] { pt.Index, path.index });
                    }
                }
            }

            foreach (UserItem item in Items)
            {
                // An item whose Destination is 4 fails when PagesNumber is 4, because 5 > 4. A
                // Destination of -1 (set by SchemaVersionUpadte) is never flagged for a count of
                // zero or more.
                if (item.Destination + 1 > PagesNumber)
                    PageItemRelation.Add(new int[1] { item.ItemIndex });
            }

            foreach (int[] RelInfo in PageItemRelation)
            {
                // Actions and item rule paths that refer to each flagged item are collected from
                // the remaining pages.
                UI = Items[RelInfo[0]];
                for (int q = 0; q <= PagesNumber - 1; q++)
                {
                    pt2 = Pages[q];
                    foreach (PageAction act in pt2.Actions)
                    {
                        if (act.IsItemHandling())
                        {
                            // An action whose IsItemHandling returns true is expected to have a
                            // UserItem as its Subject.
                            UI2 = act.Subject as UserItem;
                            if (UI2.ItemIndex == UI.ItemIndex)
                                PageItemActionRelation.Add(new int[2] { pt2.Index, act.index });
                        }
                    }
                    for (int a = 0; a < pt2.Paths.Count; a++)
                    {
                        // The as-cast yields null for every path type other than an item
                        // possession check.
                        RulePath_ItemPosession RPI = pt2.Paths[a] as RulePath_ItemPosession;
                        if (RPI != null && UI.ItemIndex == RPI.ItemIndex)
                        {
                            bool ForceSkip = false;
                            // Skips rule paths already listed because of an out-of-range
                            // destination, so no path is listed twice.
                            foreach (int[] Cand in PageRulePathRelation)
                            {
                                if (Cand[0] == pt2.Index && Cand[1] == RPI.index)
                                {
                                    ForceSkip = true;
                                    break;
                                }
                            }
                            if (!ForceSkip)
                                PageItemPathRelation.Add(new int[2] { pt2.Index, a });
                        }
                    }
                }
            }


            // Any non-empty list means that shrinking the book would break something.
            if (PagePathRelation.Count > 0 || PageRulePathRelation.Count > 0 || PageOpenPathRelation.Count > 0 || PageItemRelation.Count > 0 || PageItemActionRelation.Count > 0 || PageItemPathRelation.Count > 0)
                return true;
            return false;
        }
        
        /// <summary>
        /// Turns the page relation lists into checked rows. lvRelations must already hold groups
        /// named "PP", "PR", "PO", "PI", "PIA" and "PIR", which are looked up by name. Row columns
        /// are an empty check cell, a description, a one-based page number and a one-based element
        /// number.
        /// </summary>
        public void FillRelationsList(int PagesNumber, System.Windows.Forms.ListView lvRelations, Book MyBook, List<int[]> PagePathRelation, List<int[]> PageRulePathRelation, List<int[]> PageOpenPathRelation, List<int[]> PageItemRelation, List<int[]> PageItemPathRelation, List<int[]> PageItemActionRelation)
        {
            ListViewItem lvi;

            ListViewGroup lvGeneralPaths = lvRelations.Groups["PP"];
            ListViewGroup lvRulePaths = lvRelations.Groups["PR"];
            ListViewGroup lvOpenPaths = lvRelations.Groups["PO"];
            ListViewGroup lvItemPaths = lvRelations.Groups["PI"];
            ListViewGroup lvItemActions = lvRelations.Groups["PIA"];
            ListViewGroup lvItemRulePaths = lvRelations.Groups["PIR"];

            // Only the rows are cleared. The groups found above are added back before the rows are
            // filled.
            lvRelations.Items.Clear();

            lvRelations.Groups.Add(lvGeneralPaths);
            lvRelations.Groups.Add(lvRulePaths);
            lvRelations.Groups.Add(lvOpenPaths);
            lvRelations.Groups.Add(lvItemPaths);
            lvRelations.Groups.Add(lvItemActions);
            lvRelations.Groups.Add(lvItemRulePaths);

            foreach (int[] RelInfo in PagePathRelation)
            {
                lvi = new ListViewItem();
                lvi.Text = "";
                // Path rows are read back through the indexer, so the page and path indexes must
                // still be valid in MyBook.
                lvi.SubItems.Add(MyBook[RelInfo[0]].Paths[RelInfo[1]].StringDisplay);
                lvi.SubItems.Add((RelInfo[0] + 1).ToString());
                lvi.SubItems.Add((RelInfo[1] + 1).ToString());
                lvi.Group = lvGeneralPaths;
                lvi.Checked = true;

                lvRelations.Items.Add(lvi);
            }
            foreach (int[] RelInfo in PageRulePathRelation)
            {
                lvi = new ListViewItem();
                lvi.Text = "";
                lvi.SubItems.Add(MyBook[RelInfo[0]].Paths[RelInfo[1]].StringDisplay);
                lvi.SubItems.Add((RelInfo[0] + 1).ToString());
                lvi.SubItems.Add((RelInfo[1] + 1).ToString());
                lvi.Group = lvRulePaths;
                lvi.Checked = true;

                lvRelations.Items.Add(lvi);
            }
            foreach (int[] RelInfo in PageOpenPathRelation)
            {
                lvi = new ListViewItem();
                lvi.Text = "";
                lvi.SubItems.Add(MyBook[RelInfo[0]].Paths[RelInfo[1]].StringDisplay);
                lvi.SubItems.Add((RelInfo[0] + 1).ToString());
                lvi.SubItems.Add((RelInfo[1] + 1).ToString());
                lvi.Group = lvOpenPaths;
                lvi.Checked = true;

                lvRelations.Items.Add(lvi);
            }
            foreach (int[] RelInfo in PageItemRelation)
            {
                lvi = new ListViewItem();
                lvi.Text = "";
                lvi.SubItems.Add(MyBook.Items[RelInfo[0]].DisplayString);
                // Item rows have no page, so "--" fills that column and the item number goes in
                // the last one.
                lvi.SubItems.Add("--");
                lvi.SubItems.Add((RelInfo[0] + 1).ToString());
                lvi.Group = lvItemPaths;
                lvi.Checked = true;

                lvRelations.Items.Add(lvi);
            }
            foreach (int[] RelInfo in PageItemActionRelation)
            {
                lvi = new ListViewItem();
                lvi.Text = "";
                // The subject is cast back to UserItem, which holds because only item-handling
                // actions were collected.
                string ItemName = ((UserItem)MyBook[RelInfo[0]].Actions[RelInfo[1]].Subject).ItemName;
                lvi.SubItems.Add(MyBook[RelInfo[0]].Actions[RelInfo[1]].DisplayString + " (" + ItemName + ")");
                lvi.SubItems.Add((RelInfo[0] + 1).ToString());
                lvi.SubItems.Add((RelInfo[1] + 1).ToString());
                lvi.Group = lvItemActions;
                lvi.Checked = true;

                lvRelations.Items.Add(lvi);
            }
            foreach (int[] RelInfo in PageItemPathRelation)
            {
                lvi = new ListViewItem();
                lvi.Text = "";
                // The path is cast back to RulePath_ItemPosession, the type FindPagesRelations
                // matched.
                string ItemName = ((RulePath_ItemPosession)MyBook[RelInfo[0]].Paths[RelInfo[1]]).Item.ItemName;
                lvi.SubItems.Add(MyBook[RelInfo[0]].Paths[RelInfo[1]].StringDisplay + " (" + ItemName + ")");
                lvi.SubItems.Add((RelInfo[0] + 1).ToString());
                lvi.SubItems.Add((RelInfo[1] + 1).ToString());
                lvi.Group = lvItemRulePaths;
                lvi.Checked = true;

                lvRelations.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Replaces the list contents with one entry per page. When PopulateUniquePages is true, a
        /// "previous page" entry comes first and every page shifts down by one, so page 1 sits at
        /// list index 1.
        /// </summary>
        public void FillPagesIn(ListBox List, bool PopulateUniquePages)
        {
            List.Items.Clear();

            if (PopulateUniquePages)
            {
                List.Items.Add(Strings.LocalizationStringsCBL.uniuqePagesPreviousPage);
            }

            for (int i = 1; i <= PagesNumber; i++)
            {
                List.Items.Add(Pages[i - 1].DisplayString);
            }
        }
        /// <summary>
        /// Same filling as the ListBox overload, including the optional leading entry that shifts
        /// page positions by one.
        /// </summary>
        public void FillPagesIn(ComboBox Combo, bool PopulateUniquePages)
        {
            Combo.Items.Clear();

            if (PopulateUniquePages)
            {
                Combo.Items.Add(Strings.LocalizationStringsCBL.uniuqePagesPreviousPage);
            }

            for (int i = 1; i <= PagesNumber; i++)
            {
                Combo.Items.Add(Pages[i - 1].DisplayString);
            }
        }

        #endregion



        #region ITEM FUNCTIONS

        /// <summary>
        /// The new item's index is the current count, which keeps indexes equal to list positions.
        /// </summary>
        public void AddItem(string Item_Name, string Item_Description, int UsageDestination)
        {
            if (Items.Count < Book.MAX_ITEMS)
            {
                Items.Add(new UserItem(Item_Name, Item_Description, UsageDestination, Items.Count));
            }
        }

        /// <summary>
        /// Copies name, description and destination into a new UserItem with a fresh index instead
        /// of adding the given instance.
        /// </summary>
        public void AddItem(UserItem Item)
        {
            if (Items.Count < Book.MAX_ITEMS)
            {
                Items.Add(new UserItem(Item.ItemName, Item.Description, Item.Destination, Items.Count));
            }
        }

        /// <summary>
        /// Removes the item, renumbers the items after it, then updates pages. For example,
        /// removing index 1 from [A, B, C] makes C's index 1.
        /// </summary>
        public void RemoveItem(int index)
        {
            // Removing the item.
            Items.RemoveAt(index);

            // Updating the index numbers forward of this index.
            for (int i = index; i < Items.Count; i++)
            {
                // Runs before the page update below, so the items list is already renumbered when
                // pages adjust their references.
                Items[i].ItemIndex = i;
            }

            // Pages adjust their item actions and item rule paths for the removed index.
            UpdatingPagesDueToItemOrVarRemoval("Item", index);
        }
        /// <summary>
        /// Clears the list box and adds each item's display string, keeping list position equal to
        /// item index.
        /// </summary>
        public void FillItemsInListBox(ListBox List)
        {
            int i = 0;
            int iMax = Items.Count - 1;
            List.Items.Clear();
            for (i = 0; i <= iMax; i++)
            {
                UserItem Item = Items[i];
                List.Items.Add(Item.DisplayString);
            }
        }

        /// <summary>
        /// Collects actions that handle the item and item possession rule paths that check it, as
        /// page index and element index pairs. Returns true when either list has entries.
        /// </summary>
        public bool FindItemRelations(int ItemIndex, out List<int[]> ItemActionRelation, out List<int[]> ItemPathRelation)
        {
            ItemActionRelation = new List<int[]>();
            ItemPathRelation = new List<int[]>();

            UserItem utmp;
            RulePath_ItemPosession RPItmp;

            // Iterating the pages.
            foreach (Page pt in Pages)
            {
                foreach (PageAction act in pt.Actions)
                {
                    if (act.IsItemHandling())
                    {
                        utmp = act.Subject as UserItem;
                        // An action whose IsItemHandling returns true is expected to have a
                        // UserItem subject.
                        if (utmp.ItemIndex == ItemIndex)
                            ItemActionRelation.Add(new int[2] { pt.Index, act.index });
                    }
                }
                for (int a = 0; a < pt.Paths.Count; a++)
                {
                    RPItmp = pt.Paths[a] as RulePath_ItemPosession;
                    // Compares through the path's Item object, where FindPagesRelations reads the
                    // path's own ItemIndex.
                    if (RPItmp != null && RPItmp.Item.ItemIndex == ItemIndex)
                        ItemPathRelation.Add(new int[2] { pt.Index, RPItmp.index });
                }
            }

            if (ItemActionRelation.Count > 0 || ItemPathRelation.Count > 0)
                return true;
            return false;
        }
        /// <summary>
        /// The lists passed in are reassigned locally by a fresh MyBook.FindItemRelations call, so
        /// the rows always reflect MyBook's current state. Two new groups tagged with RelationTypes
        /// values are added on every call.
        /// </summary>
        public void FillRelationsList(UserItem Item, System.Windows.Forms.ListView lvRelations, Book MyBook, List<int[]> ItemActionRelation, List<int[]> ItemPathRelation)
        {
            ListViewItem lvi;
            ListViewGroup IAG = new ListViewGroup(Strings.LocalizationStringsCBL.relationItemActions);
            IAG.Tag = RelationTypes.Item_Actions;
            ListViewGroup IPG = new ListViewGroup(Strings.LocalizationStringsCBL.relationItemRulePaths);
            IPG.Tag = RelationTypes.Item_RulePaths;

            // Replaces the incoming lists with a fresh search for this item, so the rows built
            // below match MyBook as it is now.
            MyBook.FindItemRelations(Item.ItemIndex, out ItemActionRelation, out ItemPathRelation);

            lvRelations.Items.Clear();

            lvRelations.Groups.Add(IAG);
            lvRelations.Groups.Add(IPG);

            foreach (int[] RelInfo in ItemActionRelation)
            {
                lvi = new ListViewItem();
                lvi.Text = String.Empty;
                // Page and action numbers are shown one-based in the columns that follow.
                lvi.SubItems.Add(MyBook[RelInfo[0]].Actions[RelInfo[1]].DisplayString);
                lvi.SubItems.Add((RelInfo[0] + 1).ToString());
                lvi.SubItems.Add((RelInfo[1] + 1).ToString());
                lvi.Group = IAG;
                lvi.Checked = true;

                lvRelations.Items.Add(lvi);
            }
            foreach (int[] RelInfo in ItemPathRelation)
            {
                lvi = new ListViewItem();
                lvi.Text = "";
                lvi.SubItems.Add(MyBook[RelInfo[0]].Paths[RelInfo[1]].StringDisplay);
                lvi.SubItems.Add((RelInfo[0] + 1).ToString());
                lvi.SubItems.Add((RelInfo[1] + 1).ToString());
                lvi.Group = IPG;
                lvi.Checked = true;

                lvRelations.Items.Add(lvi);
            }
        }

        #endregion



        #region VARIABLES FUNCTIONS

        /// <summary>
        /// Creates a numeric variable whose index is the current count, while fewer than
        /// MAX_VARIABLES exist.
        /// </summary>
        public void AddVariable(string VariName, int InitValue)
        {
            if (Variables.Count < Book.MAX_VARIABLES)
            {
                Variables.Add(new UserVariable_Numercial(VariName, InitValue, Variables.Count));    
            }
        }
        /// <summary>
        /// Creates a boolean variable with the next index. This overload does not check
        /// MAX_VARIABLES.
        /// </summary>
        public void AddVariable(string VariName, bool InitValue)
        {
            Variables.Add(new UserVariable_Boolean(VariName, InitValue, Variables.Count));
        }
        /// <summary>
        /// Adds the given instance with whatever index it already carries.
        /// </summary>
        public void AddVariable(UserVariable UserVariable)
        {
            Variables.Add(UserVariable);
        }

        /// <summary>
        /// Removes the variable, renumbers the ones after it, then updates page actions, rule paths
        /// and variable references inside page text.
        /// </summary>
        public void RemoveVariable(int index)
        {
            // Removing the item.
            Variables.RemoveAt(index);

            // Updating the index numbers forward of this index.
            for (int i = index; i < Variables.Count; i++)
            {
                // Keeps each variable's index equal to its list position before pages are updated.
                Variables[i].index = i;
            }

            // Page text is updated too, because "Var" enables the text rewrite in
            // UpdatingPagesDueToItemOrVarRemoval.
            UpdatingPagesDueToItemOrVarRemoval("Var", index);
        }
        /// <summary>
        /// Lists each variable's display string at its own index.
        /// </summary>
        public void FillVariablesInListBox(ListBox List)
        {
            int i = 0;
            int iMax = Variables.Count - 1;
            List.Items.Clear();
            for (i = 0; i <= iMax; i++)
            {
                UserVariable Vari = Variables[i];
                List.Items.Add(Vari.StringDisplay);
            }
        }

        /// <summary>
        /// A variable counts as used when it is an action's subject or rule path's variable, or
        /// when its one-based reference "#N" appears in the action's SubjectString or the path's
        /// Expression. For VarIndex 0 the pattern is "#1(?!\d)", which matches "#1+3" but not
        /// "#10".
        /// </summary>
        public bool FindVarRelations(int VarIndex, out List<int[]> VarActionRelation, out List<int[]> VarPathRelation)
        {
            VarActionRelation = new List<int[]>();
            VarPathRelation = new List<int[]>();

            UserVariable utmp;
            RulePath_VariableCheck RPVtmp;
            int Var_Index_IfPlusOne;

            // Iterating the pages.
            foreach (Page pt in Pages)
            {
                foreach (PageAction act in pt.Actions)
                {
                    Var_Index_IfPlusOne = VarIndex + 1;
                    if (act.IsVariableHandling())
                    {
                        utmp = act.Subject as UserVariable;
                        // The regex catches variables that are used inside an expression without
                        // being the subject.
                        if (utmp.index == VarIndex || Regex.Match(act.SubjectString, "#" + Var_Index_IfPlusOne.ToString() + @"(?!\d)").Success)
                            VarActionRelation.Add(new int[2] { pt.Index, act.index });
                    }
                }
                for (int a = 0; a < pt.Paths.Count; a++)
                {
                    RPVtmp = pt.Paths[a] as RulePath_VariableCheck;
                    if (RPVtmp != null)
                    {
                        Var_Index_IfPlusOne = VarIndex + 1;
                        // A variable check path is also related when its expression mentions the
                        // variable, even if it checks another variable.
                        if (RPVtmp.Variable.index == VarIndex || Regex.Match(RPVtmp.Expression, "#" + Var_Index_IfPlusOne.ToString() + @"(?!\d)").Success)
                            VarPathRelation.Add(new int[2] { pt.Index, RPVtmp.index });
                    }
                }
            }


            if (VarActionRelation.Count > 0 || VarPathRelation.Count > 0)
                return true;
            return false;
        }
        /// <summary>
        /// Rebuilds the variable rows from a fresh MyBook.FindVarRelations search, replacing the
        /// lists passed in. Two new tagged groups are added on every call.
        /// </summary>
        public void FillRelationsList(UserVariable Var, System.Windows.Forms.ListView lvRelations, Book MyBook, List<int[]> VarActionRelation, List<int[]> VarPathRelation)
        {
            ListViewItem lvi;

            ListViewGroup IAG = new ListViewGroup(Strings.LocalizationStringsCBL.relationVarActions);
            IAG.Tag = RelationTypes.Variable_Actions;
            ListViewGroup IPG = new ListViewGroup(Strings.LocalizationStringsCBL.relationVarRulePaths);
            IPG.Tag = RelationTypes.Variable_RulePaths;

            // The rows below come from this search, not from the lists the caller passed.
            MyBook.FindVarRelations(Var.index, out VarActionRelation, out VarPathRelation);

            lvRelations.Items.Clear();

            lvRelations.Groups.Add(IAG);
            lvRelations.Groups.Add(IPG);

            foreach (int[] RelInfo in VarActionRelation)
            {
                lvi = new ListViewItem();
                lvi.Text = String.Empty;
                lvi.SubItems.Add(MyBook[RelInfo[0]].Actions[RelInfo[1]].DisplayString);
                lvi.SubItems.Add((RelInfo[0] + 1).ToString());
                lvi.SubItems.Add((RelInfo[1] + 1).ToString());
                lvi.Group = IAG;
                lvi.Checked = true;

                lvRelations.Items.Add(lvi);
            }
            foreach (int[] RelInfo in VarPathRelation)
            {
                lvi = new ListViewItem();
                lvi.Text = "";
                lvi.SubItems.Add(MyBook[RelInfo[0]].Paths[RelInfo[1]].StringDisplay);
                lvi.SubItems.Add((RelInfo[0] + 1).ToString());
                lvi.SubItems.Add((RelInfo[1] + 1).ToString());
                lvi.Group = IPG;
                lvi.Checked = true;

                lvRelations.Items.Add(lvi);
            }
        }

        #endregion



        /// <summary>
        /// Builds a new ExportConfiguration with one ExporterPhrase per value of
        /// ExporterPhrase.Phrases, keyed by that value. The HTML layout flags and the CSS strings
        /// are copied from the application's saved settings.
        /// </summary>
        public void CreateDefaultExportSettings()
        {
            // Export configurations.
            ExportConfig = new ExportConfiguration();
            foreach (ExporterPhrase.Phrases phrase in Enum.GetValues(typeof(ExporterPhrase.Phrases)))
            {
                ExporterPhrase EP = new ExporterPhrase(phrase);
                // Dictionary.Add throws on a repeated key, so each enum value must be distinct.
                ExportConfig.ExporterPhrases.Add(phrase, EP);
            }
            ExportConfig.HyperlinkedPaths = ComposerComponents.Properties.Settings.Default.ExportingHyperlinkedLinks;
            ExportConfig.MixPages = ComposerComponents.Properties.Settings.Default.ExportingMixPages;
            ExportConfig.ParagraphsInTable = ComposerComponents.Properties.Settings.Default.ExportingParagraphInTable;
            ExportConfig.AdsenseAvailable = ComposerComponents.Properties.Settings.Default.ExportingIncludeAds;

            ExportConfig.CssAction = ComposerComponents.Properties.Settings.Default.ExportingCssAction;
            ExportConfig.CssBody = ComposerComponents.Properties.Settings.Default.ExportingCssBody;
            ExportConfig.CssTitle = ComposerComponents.Properties.Settings.Default.ExportingCssTitle;
            ExportConfig.CssPath = ComposerComponents.Properties.Settings.Default.ExportingCssPath;
            ExportConfig.CssHeader = ComposerComponents.Properties.Settings.Default.ExportingCssHeader;
            ExportConfig.CssLink = ComposerComponents.Properties.Settings.Default.ExportingCssLink;
            ExportConfig.CssVisitedLink = ComposerComponents.Properties.Settings.Default.ExportingCssVisitedLink;
            ExportConfig.CssTable = ComposerComponents.Properties.Settings.Default.ExportingCssTable;
            ExportConfig.CssTd = ComposerComponents.Properties.Settings.Default.ExportingCssTd;
        }
        /// <summary>
        /// Appends every phrase without clearing the list first. DisplayMember makes the box show
        /// each phrase's DisplayName.
        /// </summary>
        public void FillPhrasesInListBox(ListBox lb)
        {
            foreach (ExporterPhrase ep in ExportConfig.ExporterPhrases.Values)
            {
                lb.DisplayMember = "DisplayName";
                lb.Items.Add(ep);
            }
        }
        /// <summary>
        /// Tells each page to update its actions and rule paths for a removed item or variable. For
        /// variables it also rewrites escaped references "&amp;lt;#N&amp;gt;" in the page text,
        /// where N is one-based. Higher numbers drop by one and the removed number becomes
        /// "REMOVED".
        /// </summary>
        public void UpdatingPagesDueToItemOrVarRemoval(string SubjectRemovedType, int SubjectRemovedIndex)
        {
            // The pattern matches the digits between "&lt;#" and "&gt;", which is how a variable
            // reference appears in the HTML-escaped page text.
            Regex RX_Range = new Regex(@"(?<=&lt;#)\d+(?=&gt;)");
            int intReplacement = -1;

            // Updating all Actions.
            // Updating all RulePaths.
            // Updating Variable checks within calculations.
            int sumWithinIndex = 0;
            // Every page is processed, whether or not it refers to the removed item or variable.
            foreach (Page pg in Pages)
            {
                // Updating all Actions.
                pg.UpdateActionsDueToRemoval(SubjectRemovedType, SubjectRemovedIndex);
                // Updating all RulePaths.
                pg.UpdateRulePathsDueToRemoval(SubjectRemovedType, SubjectRemovedIndex);
                // Updating Variable checks within calculations.
                if (SubjectRemovedType == "Var")
                {
                    // Match positions refer to the text before any edits, so this running offset
                    // corrects them after each change in length.
                    sumWithinIndex = 0;
                    foreach (Match matchQuantification in RX_Range.Matches(pg.Display))
                    {
                        // The match is all digits, so parsing only fails when the number is too
                        // large for an int. It then gives 0, which neither branch changes.
                        int.TryParse(matchQuantification.Value, out intReplacement);
                        if (intReplacement > SubjectRemovedIndex + 1)
                        {
                            // For example, removing variable index 1 (number 2) turns
                            // "&lt;#2&gt;...&lt;#10&gt;" into "REMOVED" with offset +6. Then 10
                            // becomes 9 at its old position plus 6, and the offset becomes +5.
                            int insertIndex = matchQuantification.Index + sumWithinIndex;
                            pg.Display = pg.Display.Remove(insertIndex, matchQuantification.Length);
                            pg.Display = pg.Display.Insert(insertIndex, (intReplacement - 1).ToString());
                            // Adds the change in length. It is negative when, for example, "10"
                            // becomes "9".
                            sumWithinIndex += (intReplacement - 1).ToString().Length - matchQuantification.Length;
                        }
                        else if (intReplacement == (SubjectRemovedIndex + 1))
                        {
                            int insertIndex = matchQuantification.Index + sumWithinIndex;
                            pg.Display = pg.Display.Remove(insertIndex, matchQuantification.Length);
                            pg.Display = pg.Display.Insert(insertIndex, "REMOVED");
                            sumWithinIndex += "REMOVED".Length - matchQuantification.Length;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// First strips the highlight styling, then makes every path and action index on each page,
        /// and every item and variable index, equal to its list position. If anything changed, it
        /// shows one message naming the changed categories and returns true; callers use that to
        /// keep the backup file. References inside page text are not renumbered here.
        /// </summary>
        public bool FixIndexFaults()
        {
            // A protection function that detects bad items/variables/paths/actions index numbers, fixes them and updates the user.
            // For backward compatablity.

            FixTextFaults();

            bool pathFaults = false;
            bool actionFaults = false;
            bool itemFaults = false;
            bool variableFaults = false;
            string MessageForUser = string.Empty;
            // Starts from the localized opening line. One line is appended per changed category
            // below.
            MessageForUser = Strings.LocalizationStringsCBL.fixerFoundError;

            // Checking for path and action index faults.
            foreach (Page pg in Pages)
            {
                // Checking for path faults.
                for (int k = 0; k < pg.Paths.Count; k++)
                {
                    if (pg.Paths[k].index != k)
                    {
                        pathFaults = true;
                        // Renumbers in place, so later code that uses index as a list position
                        // finds the right element.
                        pg.Paths[k].index = k;
                    }
                }

                // Checking for action faults.
                for (int k = 0; k < pg.Actions.Count; k++)
                {
                    if (pg.Actions[k].index != k)
                    {
                        actionFaults = true;
                        pg.Actions[k].index = k;

                    }
                }
            }

            // Checking for item index faults.
            for (int k = 0; k < this.Items.Count; k++)
            {
                if (this.Items[k].ItemIndex != k)
                {
                    itemFaults = true;
                    // Renumbering items in place here matches what RemoveItem does after a
                    // removal.
                    this.Items[k].ItemIndex = k;
                }
            }

            // Checking for variable index faults.
            for (int k = 0; k < this.Variables.Count; k++)
            {
                if (this.Variables[k].index != k)
                {
                    variableFaults = true;
                    this.Variables[k].index = k;

                }
            }


            // If any fault is recognized - the user is informed.
            if (pathFaults)
                MessageForUser += Strings.LocalizationStringsCBL.Paths + "\r\n";
            if (actionFaults)
                MessageForUser += Strings.LocalizationStringsCBL.Actions + "\r\n";
            if (itemFaults)
                MessageForUser += Strings.LocalizationStringsCBL.Items + "\r\n";
            if (variableFaults)
                MessageForUser += Strings.LocalizationStringsCBL.Variables + "\r\n";

            // Displaying and returning.
            if (pathFaults || actionFaults || itemFaults || variableFaults)
            {
                MessageForUser += Strings.LocalizationStringsCBL.fixerEndExplanation;
                MessageBox.Show(MessageForUser, Strings.LocalizationStringsCBL.fixerDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes that exact style attribute text from every page's Display. Other spellings or
        /// spacing of the attribute are left alone.
        /// </summary>
        public void FixTextFaults()
        {
            // Removing BAD BACKGROUND COLOUR WHICH MAY HAPPEN (DOE TO HIGHLIGHTING IS FAULTY).
            foreach (Page pg in Pages)
            {
                pg.Display = pg.Display.Replace("style=\"BACKGROUND-COLOR: #f0f5eb\"", string.Empty);
            }
        }

        /// <summary>
        /// Upgrades a book tagged 1.0 in memory. Give and take item actions get SubjectString "1",
        /// every item loses its description and gets Destination -1, right-to-left text is turned
        /// off, and the tag becomes 1.1. Books with other tags are not changed.
        /// </summary>
        public void SchemaVersionUpadte()
        {
            if (this.SchemaVersion.Contains("1.0.0.0"))
            {
                foreach (Page pg in Pages)
                {
                    foreach (PageAction act in pg.Actions)
                    {
                        // Only item give and take actions are rewritten. All other actions keep
                        // their subjects.
                        if (act.Task == PageAction.Action.GiveItem || act.Task == PageAction.Action.TakeItem)
                        {
                            // Setting all items to refer to destination of 1.
                            act.SubjectString = "1";
                        }
                    }
                }

                foreach (UserItem item in Items)
                {
                    item.Description = string.Empty;
                    // A destination of -1 keeps these items from ever being flagged by
                    // FindPagesRelations.
                    item.Destination = -1;
                }

                RTLText = false;

                // The new tag is stored only in memory. It reaches disk the next time the book is
                // saved.
                this.SchemaVersion = this.SchemaVersion.Replace("1.0.0.0", "1.1.0.0");
                this.SchemaVersion.Replace("1.1.0.0", "1.2.0.0");
            }
        }


        /// <summary>
        /// Has no setter, so XmlSerializer fills the existing _Items list on load.
        /// </summary>
        public List<UserItem> Items { get { return _Items; } }
        /// <summary>
        /// Like Items, the serializer fills the existing _Variables list through this getter.
        /// </summary>
        public List<UserVariable> Variables { get { return _Variables; } }
        /// <summary>
        /// Not stored in the file. It is derived from SelectedPage, which is stored.
        /// </summary>
        [XmlIgnore]
        public Page CurrentPage { get { return Pages[Page_Selected]; } set { Pages[Page_Selected] = value; } }
        public string Title { get { return title; } set { title = value; } }
        public string Author { get { return author; } set { author = value; } }
        public bool RTLText { get { return m_RTLText; } set { m_RTLText = value; } }
        /// <summary>
        /// Always the live count of Pages, independent of Num_Pages. It is read-only, so it is not
        /// serialized.
        /// </summary>
        public int PagesNumber { get { return Pages.Count; } }
        /// <summary>
        /// Unchecked: a value outside the range of Pages only fails when CurrentPage is read.
        /// </summary>
        public int SelectedPage { get { return Page_Selected; } set { Page_Selected = value; } }
        /// <summary>
        /// Replaced wholesale by CreateDefaultExportSettings. The export methods read
        /// HyperlinkedPaths and MixPages from it.
        /// </summary>
        public ExportConfiguration ExportConfig { get { return m_ExportConfig; } set { m_ExportConfig = value; } }

    }
}
