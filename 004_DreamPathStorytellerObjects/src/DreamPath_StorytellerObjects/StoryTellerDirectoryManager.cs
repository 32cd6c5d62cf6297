/*
 * Keeps the reader's library on disk: a root folder with Temp and Books subfolders, and a
 * Library.config file holding the XML list of BookInfo entries. Each book gets a folder named by
 * its SGUID, holding the copied .dps file and its encrypted .state files. LoadRootDirectory must
 * run first, since the other methods read paths from DirectoryPaths. BooksConfig is the in-memory
 * copy of the list; methods that change it save it right away.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace DreamPath_StorytellerObjects
{
    public static class StoryTellerDirectoryManager
    {
        [Serializable]
        public class BookInfo
        {
            public string CGUID; //Composer GUID
            public string SGUID; //Storyteller GUID
            public string Title;
            public string Author;
        }

#region Feilds & Properties

        /// <summary>
        /// Keys are "Root", "Temp" and "Books". Looking up a key before LoadRootDirectory throws.
        /// </summary>
        public static Dictionary<string, string> DirectoryPaths = new Dictionary<string, string>();
        /// <summary>
        /// Replaced whenever a non-empty Library.config is read. GetBookList hands out this same
        /// list, so callers' changes show up here and in the next save.
        /// </summary>
        public static List<BookInfo> BooksConfig = new List<BookInfo>();

#endregion

#region Methods
        #region Directory manager
        
        /// <summary>
        /// Paths come first because UpdateLibraryList reads DirectoryPaths["Root"].
        /// </summary>
        public static void LoadRootDirectory(string Root_Directory)
        {
            InitializeDirectoryPaths(Root_Directory);
            UpdateLibraryList();
        }
        private static void InitializeDirectoryPaths(string Root)
        {
            //Building paths
            DirectoryPaths.Clear();
            // The Clear above lets a second root be loaded without Add throwing on existing keys.
            DirectoryPaths.Add("Root", Root);
            DirectoryPaths.Add("Temp", Path.Combine(Root, "Temp"));
            DirectoryPaths.Add("Books", Path.Combine(Root, "Books"));

            //Verifing directory existence
            foreach (string path in DirectoryPaths.Values)
            {
                // CreateDirectory leaves existing folders and their contents as they are, so
                // reloading a root keeps its books.
                Directory.CreateDirectory(path);
            }
        }
        private static void UpdateLibraryList()
        {
            //Making sure a book congfig file exsist.
            if (!File.Exists(Path.Combine(DirectoryPaths["Root"], "Library.config")))
            { BooksConfigSave(); }

            //deserialize config file
            Stream LibraryStream = new FileStream(Path.Combine(DirectoryPaths["Root"], "Library.config"), FileMode.Open, FileAccess.Read);
            XmlSerializer formatter = new XmlSerializer(typeof(List<BookInfo>));

            // A zero-length file skips deserialization and keeps the list already in memory;
            // otherwise the file's list replaces it. The reader closes the stream, and the Close
            // below covers the zero-length path.
            if (LibraryStream.Length != 0)
            {
                using (XmlReader reader = XmlReader.Create(LibraryStream, new XmlReaderSettings { CloseInput = true }))
                {
                    BooksConfig = (List<BookInfo>)formatter.Deserialize(reader);
                }
            }

            LibraryStream.Close();
        }
        public static void BooksConfigSave()
        {
            // FileMode.Create replaces the whole file, so the saved list is exactly BooksConfig. A
            // failure is only shown in a message box and not rethrown, so callers go on as if it
            // had been saved.
            Stream ConfigStream = new FileStream(Path.Combine(DirectoryPaths["Root"], "Library.config"), FileMode.Create, FileAccess.Write);
            XmlSerializer formatter = new XmlSerializer(typeof(List<BookInfo>));
            
            try
            {
                formatter.Serialize(ConfigStream, BooksConfig);
            }
            catch (Exception)
            {
                MessageBox.Show("Error while saving 'LibraryStream congfig'", "Saving", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally 
            {
                ConfigStream.Close();
            }
        }

#endregion

        #region Interactions

        public static void ImportBook(string BookPath)
        {
            SBook book = new SBook();
            // The book's GUIDs, title and author are read first, since every later step depends on
            // them.
            book.StorytellerDeserialization(out book, BookPath);
            DialogResult Result;
            
            // Same SGUID means this exact copy is already in the library; nothing changes.
            if (IsSBookExsist(book.StorytellerGUID))
            {
                MessageBox.Show("The book \""+book.Title+"\" is already in the library of DreamPath", "Book Importing",MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (IsCBookExsist(book.ComposerGUID))
            {
                Result  = MessageBox.Show("The book \""+book.Title+"\" has a different version in the library." +
                   "\nImporting the newer version will remove the previous version and it's states." + 
                   "\nDo you wish the procceed the book importing?", "Book Importing", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                // On Yes, DeleteBook removes the older version, including its folder and saved
                // states, before the new entry is added.
                if (Result == DialogResult.Yes)
                {
                    BookInfo prevBook = FindBookInfobyCGUID(book.ComposerGUID);
                    DeleteBook(prevBook.SGUID);
                }
                else { return; }
            }

            BookInfo newBook = new BookInfo();
            newBook.CGUID = book.ComposerGUID;
            newBook.SGUID = book.StorytellerGUID;
            newBook.Author = book.Author;
            newBook.Title = book.Title;
            // The entry is saved before files are copied. The .dps name comes from the trimmed
            // title, which is the same rule GetDPSPath uses to find it again.
            BooksConfig.Add(newBook);
            BooksConfigSave();

            string directoryPath = Path.Combine(DirectoryPaths["Books"], newBook.SGUID);

            string bookFilePath = Path.Combine(directoryPath, TrimInvalidFileNameCharacters(newBook.Title) + ".dps");

            Directory.CreateDirectory(directoryPath);
            // File.Copy without overwrite throws if the target file already exists.
            File.Copy(BookPath, bookFilePath);
            if (book.SchemaVersion.Contains("Toad"))
            {
                MessageBox.Show("The book \""+book.Title+" is a freeware.\n If you paid by any means for this book, please report to TelsaRix.", "Freeware Book", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        public static void ImportState(Stream StateStream)
        {
            MessageBox.Show("Mehtod not supported", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public static void ImportTempFile(Stream TempFileStream)
        {
            MessageBox.Show("Mehtod not supported", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public static void ImportTempFile(Bitmap TempFile, string FileName)
        {
            // Temp is created again because ClearTemp deletes the folder itself. The image is
            // always written as JPEG, with ".jpg" added to FileName.
            Directory.CreateDirectory(DirectoryPaths["Temp"]);
            string filePath = Path.Combine(DirectoryPaths["Temp"], FileName + ".jpg");
            TempFile.Save(filePath, System.Drawing.Imaging.ImageFormat.Jpeg);
        }
        public static void DeleteBook(string GUID) 
        {
            BookInfo book = new BookInfo();
            int index = -1;
            // Reloads from Library.config so the search runs on the saved list. Only the first
            // entry with that SGUID is removed, and an unknown GUID changes nothing.
            UpdateLibraryList();
            for (int i = 0; i < BooksConfig.Count; i++)
            {
                book = BooksConfig[i];
                if (book.SGUID == GUID)
                {
                    index = i;
                    break;
                }
            }
            if (index != -1)
            {
                BooksConfig.RemoveAt(index);
                BooksConfigSave();
                // The recursive delete removes the .dps file and every saved state of the book.
                if (Directory.Exists(Path.Combine(DirectoryPaths["Books"], GUID)))
                    Directory.Delete(Path.Combine(DirectoryPaths["Books"], GUID), true);
                UpdateLibraryList();
            }
        }
        public static void DeleteState(string GUID, string StateName, out string Error) 
        {
            Error = String.Empty;
            // States live beside the book file as "<StateName>.state". A missing file is reported
            // through Error, not an exception.
            string statePath = Path.Combine(DirectoryPaths["Books"], GUID, StateName + ".state");
            
            if (File.Exists(statePath))
            {
                File.Delete(statePath);
            }
            else
            {
                Error = "Book's Directory or State File does not exsist.";
            }
        }
        public static void ClearTemp()
        {
            // Deletes Temp with its contents; calling it when Temp is absent throws.
            Directory.Delete(DirectoryPaths["Temp"], true);
        }

#endregion
        #region Bridge
        
        #region Exports

        /// <summary>
        /// Rebuilds the path the way ImportBook named the file, from the stored title. It returns
        /// null with Error for an unknown SGUID or a missing file.
        /// </summary>
        public static string GetDPSPath(string SGUID, out string Error)
        {
            Error = String.Empty;

            BookInfo book = FindBookInfo(SGUID);
            if (book == null)
            {
                Error = "Book was not imported."; return null;
            }
            string directoryPath = Path.Combine(DirectoryPaths["Books"], SGUID);
            string fileName = TrimInvalidFileNameCharacters(book.Title);
            string filePath = Path.Combine(directoryPath, fileName + ".dps");

            if (!Directory.Exists(DirectoryPaths["Books"]) || !File.Exists(filePath))
            {
                Error = "Some Files are missing or misplaced"; return null;
            }
                return filePath;
        }
        public static bool IsSBookExsist(string SGUID)
        {
            if (FindBookInfo(SGUID) != null)
            {return true;}
            return false;
        }
        public static bool IsCBookExsist(string CGUID)
        {
            if (FindBookInfobyCGUID(CGUID) != null)
            { return true; }
            return false;
        }
        public static bool IsStateExsist(string SGUID, string StateName)
        {
            return File.Exists( Path.Combine(DirectoryPaths["Books"], SGUID, StateName + ".state"));
        }
        public static void SaveState(string SGUID, string StateName, State state) 
        {
            // The book folder is not created here; it comes from ImportBook.
            string StatePath = Path.Combine(DirectoryPaths["Books"], SGUID, StateName + ".state");
            byte[] key = new byte[32]; // placeholder key
            byte[] iv = new byte[16]; // placeholder IV
            try
            {
                string stateXML  =  state.StateSerialization();
                // The state's XML text is encrypted straight to the file. Unlike BooksConfigSave,
                // an error is shown and then rethrown to the caller.
                DreamPath_Common.Prot.EncryptTextToFile(stateXML, StatePath, key, iv);
            }
            catch (Exception)
            {
                MessageBox.Show("Error while saving 'State'", "Saving", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
        }
        public static string GetState(string GUID, string StateName, out string Error) 
        {
            Error = String.Empty;
            byte[] key = new byte[32]; // placeholder key
            byte[] iv = new byte[16]; // placeholder IV
            string StatePath = Path.Combine(DirectoryPaths["Books"], GUID, StateName + ".state");
            if (File.Exists(StatePath))
            {
                // Returns the XML text as SaveState wrote it.
                return DreamPath_Common.Prot.DecryptTextFromFile(StatePath, key, iv);
            }
            else
            {
                Error = "Book's Directory or State File does not exsist."; return null;
            }
        }
        public static List<BookInfo> GetBookList()
        {
            return BooksConfig;
	    }
        public static string[] GetStateList(string GUID, out string Error) 
        {
            Error = String.Empty;
            string[] pathList;

            string targetBookPath = Path.Combine(DirectoryPaths["Books"], GUID);
            if (Directory.Exists(targetBookPath))
            {
                // Only ".state" files are listed, returned without folder or extension:
                // "...\Save1.state" becomes "Save1", the name GetState and DeleteState expect.
                pathList = Directory.GetFiles(targetBookPath, "*.state");
                for (int i = 0; i <= pathList.GetUpperBound(0); i++)
                {
                    pathList[i] = Path.GetFileNameWithoutExtension(pathList[i]);
                }
                return pathList;
            }
            else
            {
                Error = "Book's Directory does not exsist."; return null;
            }

        }
#endregion
        #region Imports
        /// <summary>
        /// Linear search that returns the first entry with that SGUID, or null; IsSBookExsist and
        /// IsCBookExsist turn the lookup result into a bool.
        /// </summary>
        private static BookInfo FindBookInfo(string SGUID)
        {
            foreach (var item in BooksConfig)
            {
                if (item.SGUID == SGUID)
                {
                    return item;
                }
            }
            return null;
        }
        private static BookInfo FindBookInfobyCGUID(string CGUID)
        {
            foreach (var item in BooksConfig)
            {
                if (item.CGUID == CGUID)
                {
                    return item;
                }
            }
            return null;
        }
        #endregion
        #region Utilities

        private static string TrimInvalidFileNameCharacters(string FileName)
        {
            // Trim drops these characters only at the ends, so "\"Dreams?\"" becomes "Dreams". A
            // null title becomes "No Name", so every book still gets a file name.
            char[] invalid = @"\/:""?*<>|".ToCharArray();
            if (FileName == null) FileName = "No Name";
            // Inside the title, the characters this system bars in a file name are dropped, so
            // "Either/Or" is stored as "EitherOr.dps" and names already stored stay the same.
            return string.Join(string.Empty, FileName.Trim(invalid).Split(Path.GetInvalidFileNameChars()));
        }
#endregion
#endregion
#endregion
    }
}
