using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using DreamPath_Common;

/// Dream Path Storyteller Objects
/// 
/// The various objects representing the XML document

namespace DreamPath_StorytellerObjects
{
    /// <summary>
    /// Represents the book file and contains all serializable objects and variables
    /// </summary>
    /// 
    [Serializable]
    public class SBook
    {
        // Setting the Schema version so that the program can adjust between
        // older xml documents
        public string SchemaVersion = "Toad - 1.1.0.0";

        // Entire book (should never have to be loaded once decrypted)
        // This is used to construct the pages and hold an easy index of the book as a whole

        #region XML serializable
        public String ComposerGUID;
        /// <summary>
        /// State copies this into BookGUID when a new reading state is created.
        /// </summary>
        public String StorytellerGUID;
        public List<SPage> Pages = new List<SPage>();

        //Protected because we need to change the underlying variable without the IDs changing
        protected List<SUserItem> _Items = new List<SUserItem>();
        protected List<SUserVariable> _Variables = new List<SUserVariable>();

        /// <summary>
        /// Title for the book
        /// </summary>
        protected string title;
        /// <summary>
        /// Author for the book
        /// </summary>
        private string author;

        /// <summary>
        /// RTL text dirrection for the hole book
        /// </summary>
        private bool m_RTLText = false;
        #endregion

        #region Accessor Delcarations
        public SPage this[int index]
        {
            set
            {
                Pages[index] = value;
            }
            get
            {
                return Pages[index];
            }
        }
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        public string Author
        {
            get { return author; }
            set { author = value; }
        }
        public bool RTLText
        {
            get { return m_RTLText; }
            set { m_RTLText = value; }
        }
        public List<SUserItem> Items
        {
            get { return _Items; }
        }
        public List<SUserVariable> Variables
        {
            get { return _Variables; }
        }
        #endregion

        /// <summary>
        /// Every SBook constructed rebinds the static lists shared by all variable paths and page
        /// actions. XmlSerializer also runs this constructor, so after loading they point at the
        /// loaded book's lists.
        /// </summary>
        public SBook()
        {
            SRulePath_VariableCheck.Variables = Variables;
            SPageAction.Items = Items;
            SPageAction.Variables = Variables;
        }

        #region Load Book
        /// <summary>
        /// Opens the picked file with all the proper checks
        /// </summary>
        /// <param name="NewBook">Loaded object of the specified book</param>
        /// <param name="FilePath">File location containing the book</param>
        public void OpenBook(out SBook NewBook, string FilePath)
        {
            // The loaded book is a new object. This instance only performs the load, and the
            // schema upgrade runs on the new copy before it is returned.
            SBook tmp;
            StorytellerDeserialization(out tmp, FilePath);
            tmp.SchemaVersionUpadte();
            NewBook = tmp;
        }

        public void SchemaVersionUpadte()
        {
            if (SchemaVersion.Contains("1.0.0.0"))
            {
                foreach (SPage Page in Pages)
                    foreach (SPageAction Action in Page.Actions)
                        if (Action.Task == SPageAction.Action.GiveItem ||
                            Action.Task == SPageAction.Action.TakeItem)
                            Action.SubjectString = "1";

                foreach (SUserItem Item in Items)
                {
                    Item.Description = string.Empty;
                    // -1 marks the item as not usable (see SUserItem.IsUsageAvailable).
                    Item.Destination = -1;
                }
                RTLText = false;

                SchemaVersion = SchemaVersion.Replace("1.0.0.0", "1.1.0.0");
                SchemaVersion.Replace("1.1.0.0", "1.2.0.0");
            }
        }

        /// <summary>
        /// Utilizes the XML document to create a new object of the book
        /// </summary>
        /// <param name="NewBook">Object for the books objects</param>
        /// <param name="FilePath">Locationon the file you are using</param>
        public void StorytellerDeserialization(out SBook NewBook, string FilePath)
        {
            byte[] Key = new byte[32]; // placeholder: book encryption key
            byte[] IV = new byte[16]; // placeholder: book encryption vector
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(SBook));
            string XMLbook;

            // The whole file is decrypted into one string before any XML parsing starts.
            XMLbook = Prot.DecryptTextFromFile(FilePath, Key, IV);

            NewBook = new SBook();
            try
            {
                // On failure the user sees a message and the exception is rethrown, so OpenBook
                // never returns a book for a bad file.
                NewBook = (SBook)(serializer.Deserialize(new StringReader(XMLbook)));
            }
            catch (Exception ex)
            {
                MessageBox.Show("The file is corupted or inaccessiable and can't be loaded.", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                NewBook = this;
                // The books made for the failed load rebound the shared lists; they go back to
                // this book's.
                SRulePath_VariableCheck.Variables = Variables;
                SPageAction.Items = Items;
                SPageAction.Variables = Variables;
                throw ex;
            }
        }
        /// <summary>
        /// Exception handling for the schema version
        /// </summary>
        /// <param name="XMLBook">Xml docuemtn containing the schema version</param>

        private void ValidateSchemaVersion(string XMLBook)
        {
            List<string> ValidSchemas = new List<string>();
            ValidSchemas.Add("Toad - 1.0.0.0");
            ValidSchemas.Add("Toad - 1.1.0.0");

            // The lookarounds take the text between the tags on one line. A missing tag gives an
            // empty Value, which matches no listed schema.
            Match mtch = Regex.Match(XMLBook, "(?<=<SchemaVersion>).*(?=</SchemaVersion>)");
            if (!ValidSchemas.Contains(mtch.Value))
            {
                Exception ex = new Exception("The book version is not supported. Please check for a newer version of DreamPath");
                new ExceptionReport(ex, false);
            }
        }
        #endregion

        /// <summary>
        /// Clears the list of the inventory items
        /// </summary>
        /// <param name="List">ListView or ListBox that items are being generated for</param>
        public void FillItemsInListBox(ListBox List)
        {
            // Only empties the list; nothing is added to it.
            List.Items.Clear();
        }
    }
}
