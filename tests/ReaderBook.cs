/*
 * Builds one fixed four-page reader book and turns it into an encrypted .dps file and a fresh
 * library root for the reader tests. Each Sample call draws new composer and storyteller GUIDs, so
 * books from separate calls do not share an identity. WriteDps serializes the book with
 * XmlSerializer and passes the text to Prot.EncryptTextToFile. NewLibrary clears the static
 * BooksConfig before loading a new root.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using DreamPath_Common;
using DreamPath_StorytellerObjects;

namespace Tests
{
    /// <summary>
    /// A small exported book, built and written as the composer's export writes it.
    /// </summary>
    static class ReaderBook
    {
        /// <summary>
        /// These are the page numbers used as path destinations and indexes below. A destination of
        /// -2 means the previous page.
        /// </summary>
        public const int Start = 0, Hall = 1, Vault = 2, Cellar = 3;

        public static SBook Sample()
        {
            // Fresh GUIDs let several tests import their own copy into one library without
            // clashing.
            SBook book = new SBook { Title = "Sample Tale", Author = "Tester", ComposerGUID = Guid.NewGuid().ToString(), StorytellerGUID = Guid.NewGuid().ToString() };
            SUserItem key = new SUserItem("Key", "A brass key", Vault, 0);
            book.Items.Add(key);
            book.Items.Add(new SUserItem("Coin", "Old coin", -1, 1));
            book.Variables.Add(new SUserVariable_Numercial("Gold", 5, 0));
            book.Variables.Add(new SUserVariable_Boolean("Door", false, 1));
            for (int i = 0; i < 4; i++)
                book.Pages.Add(new SPage(book, i) { Display = "Page " + i });

            SPage start = book[Start];
            start.Display = "Gold &lt;#1&gt;, door &lt;#2&gt;, &lt;+mood&gt;";
            start.Actions.Add(new SPageAction(SPageAction.Action.GiveItem, key, "2", 0));
            // Gold is set from '#1*2+@1'. With Gold at 5, the page action tests expect 11.
            start.Actions.Add(new SPageAction(SPageAction.Action.NumEquals, book.Variables[0], "#1*2+@1", 1));
            start.Actions.Add(new SPageAction(SPageAction.Action.BoolEquals, book.Variables[1], "On", 2));
            start.Actions.Add(new SPageAction(SPageAction.Action.DynamicTextUseNone, null, null, "mood", "calm", 3));
            start.Paths.Add(new SPath("Walk on", Hall, 0));
            // Unlock and Pay stay visible when their rule fails, so the tests can see them and
            // follow the failed destination to the Cellar.
            start.Paths.Add(new SRulePath_ItemPosession("Unlock", key, true, Vault, Cellar, 1) { HideWhenRuleFailed = false });
            start.Paths.Add(new SRulePath_VariableCheck { Display = "Pay", VarIndex = 0, Operator = ">", Expression = "10", CorrectDestination = Vault, FailedDestination = Cellar, HideWhenRuleFailed = false, index = 2 });
            SOpenPath riddle = new SOpenPath("Say the word", Cellar, 3);
            riddle.Answers.Add(new SAnswer("Open", Vault));
            start.Paths.Add(riddle);
            start.Paths.Add(new SPath("Go back", -2, 4));

            SPage hall = book[Hall];
            hall.Actions.Add(new SPageAction(SPageAction.Action.TakeItem, key, "1", 0));
            hall.Actions.Add(new SPageAction(SPageAction.Action.DisableSave, null, 1));
            hall.Actions.Add(new SPageAction(SPageAction.Action.DynamicTextUseItem, key, "Y", "held", "You hold the key", 2));
            hall.Display = "Hall &lt;+held&gt;";
            hall.Paths.Add(new SPath("Go back", -2, 0));
            // 'Only rich' compares Gold with Gold plus one, so it fails for every value the tests
            // use and is hidden until HideWhenRuleFailed is cleared.
            hall.Paths.Add(new SRulePath_VariableCheck { Display = "Only rich", VarIndex = 0, Operator = ">=", Expression = "#1+1", CorrectDestination = Vault, FailedDestination = Cellar, index = 1 });
            return book;
        }

        /// <summary>
        /// Writes the book as Book.StorytellerSerialization does
        /// </summary>
        public static string WriteDps(SBook book, string folder)
        {
            string path = Path.Combine(folder, "export.dps");
            StringWriter text = new StringWriter();
            new XmlSerializer(typeof(SBook)).Serialize(text, book);
            // The tests feed this file to ImportBook and OpenBook.
            Prot.EncryptTextToFile(text.ToString(), path, new byte[32], new byte[16]);
            return path;
        }

        /// <summary>
        /// Points the library at a new, empty root folder, as a first start of the reader would
        /// </summary>
        public static string NewLibrary()
        {
            string root = TempFolder();
            // BooksConfig is static, so it is cleared first. Otherwise books imported by earlier
            // tests would still be listed.
            StoryTellerDirectoryManager.BooksConfig.Clear();
            StoryTellerDirectoryManager.LoadRootDirectory(root);
            return root;
        }

        public static string TempFolder()
        {
            // A unique folder per call keeps the exported files and library roots of separate
            // tests apart.
            string folder = Path.Combine(Path.GetTempPath(), "dp-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
