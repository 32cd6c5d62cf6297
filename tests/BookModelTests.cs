/*
 * Checks the composer's Book model through saving and opening, the reader's dps import, HTML
 * export and the renumbering that follows a removal. Sample builds one small book with items,
 * variables, paths of several kinds and actions, and most tests start from it. Lines flattens a
 * book into ordered strings, so a book and its reopened copy compare by content. Open, and each
 * call that may raise a message box, runs inside Dialogs.Answer, which handles each window and
 * hands back the captions shown, so a test can assert which messages appeared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BraneTec;
using DreamPath_Common;
using DreamPath_StorytellerObjects;
using Xunit;
using IOPath = System.IO.Path;

namespace Tests
{
    public class BookModelTests
    {
        /// <summary>
        /// A small composer book, built through the calls the composer's forms make.
        /// </summary>
        static Book Sample()
        {
            // Four pages, indexed 0 to 3. Destinations below use these zero-based indexes, while
            // exports and page texts count from 1.
            Book book = new Book(4) { Title = "Tale", Author = "Writer" };
            // The third argument is the item's destination page. The Key's 2 is exported as "turn
            // to paragraph 3", and the Coin has -1.
            book.AddItem("Key", "A brass key", 2);
            book.AddItem("Coin", "Old coin", -1);
            // Expressions name variables one-based by position: Gold is #1, the Door switch is #2
            // and Luck is #3.
            book.AddVariable("Gold", 5);
            book.AddVariable("Door", false);
            book.AddVariable("Luck", 3);
            for (int i = 1; i < 4; i++)
                book[i].Display = "<P>Page " + (i + 1) + "</P>";

            Page start = book[0];
            // The tags are HTML-escaped. <#1> and <#3> show variable values, and <+luck> marks
            // where the dynamic text tagged luck goes.
            start.Display = "<P>Gold &lt;#1&gt;, luck &lt;#3&gt; &lt;+luck&gt;</P>";
            start.AddPath("Walk on", 1);
            // The reader returns 2 for Unlock when two Keys are held; the false hide flag keeps
            // the path listed when the rule fails.
            start.AddRulePath_Item(new RulePath_ItemPosession("Unlock", book.Items[0], true, 2, 3, 0) { HideWhenRuleFailed = false }, book);
            // With Luck at 3 and Gold at 5, the check reads 3 > 3-5, that is 3 > -2.
            start.AddRulePath_Var(new RulePath_VariableCheck { Display = "Pay", Variable = book.Variables[2], Operator = ">", Expression = "#3-#1", CorrectDestination = 2, FailedDestination = 3 }, book);
            // The riddle becomes path 3 of the start page.
            OpenPath riddle = new OpenPath("Say the word", 3, 3);
            riddle.AddAnswer("Open", 2);
            start.AddOpenPath(riddle);
            // The reader runs these actions in order: two Keys are given, then Luck becomes 3+5 =
            // 8, the value the dynamic text's condition compares with Gold.
            start.AddAction(new PageAction(PageAction.Action.GiveItem, book.Items[0], "2", 0));
            start.AddAction(new PageAction(PageAction.Action.NumEquals, book.Variables[2], "#3+#1", 0));
            // The condition ">,#1" is an operator and a value joined by a comma. After the action
            // above, Luck > Gold means 8 > 5, so the reader is expected to put "Luck <#3>" at the
            // luck tag.
            start.AddAction(new PageAction(PageAction.Action.DynamicTextUseVar, book.Variables[2], ">,#1", "luck", "Luck <#3>", 0));
            start.AddAction(new PageAction(PageAction.Action.DisableSave));

            Page hall = book[1];
            // -2 stands for the previous page; the HTML export writes it as 'previous paragraph'.
            hall.AddPath("Go back", -2);
            // This rule's destination 3 is exported as a link to #4.
            hall.AddRulePath_Item(new RulePath_ItemPosession("Pay a coin", book.Items[1], true, 3, 0), book);
            // With the two Keys from the start page, taking one leaves 1, and the Coin count goes
            // to 1.
            hall.AddAction(new PageAction(PageAction.Action.TakeItem, book.Items[0], "1", 0));
            hall.AddAction(new PageAction(PageAction.Action.GiveItem, book.Items[1], "1", 0));
            return book;
        }

        static List<string> Lines(Book book)
        {
            // The order matters: title and author, then for each page its index, text, paths and
            // actions, then items and variables. Any reordering or lost member makes two lists
            // differ.
            List<string> lines = new List<string> { book.Title, book.Author };
            foreach (Page page in book.Pages)
            {
                lines.Add(page.Index + " " + page.Display);
                lines.AddRange(page.Paths.Select(p => p.index + " " + p.StringDisplay));
                lines.AddRange(page.Actions.Select(a => a.DisplayString + " " + a.SubjectString3));
            }
            lines.AddRange(book.Items.Select(i => i.DisplayString + " " + i.Description + " " + i.Destination));
            lines.AddRange(book.Variables.Select(v => v.StringDisplay));
            return lines;
        }

        /// <summary>Opens the file through the book's open dialog; the captions of the windows shown are added to shown.</summary>
        static Book Open(Book book, string file, List<string> shown)
        {
            // This stays null unless OpenBook's out argument assigns it.
            Book opened = null;
            shown.AddRange(Dialogs.Answer(() => book.OpenBook(out opened), form =>
            {
                // Any window other than the open dialog, such as an error box, is closed
                // unanswered; its caption is still returned.
                if (form.Text != "Open") { form.Close(); return; }
                // The path goes into the first ComboBox of exactly that type whose text is empty.
                // The GetType() test leaves out subclasses, and First throws if nothing matches.
                form.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == string.Empty).Text = file;
                form.AcceptButton.PerformClick();
            }));
            return opened;
        }

        [Fact]
        public void SavedBookOpensTheSame()
        {
            Book book = Sample();
            // A changed CSS value shows whether the export settings are saved with the book.
            book.ExportConfig.CssBody = "color: red;";
            List<string> written = Lines(book);
            string file = IOPath.Combine(ReaderBook.TempFolder(), "tale.dpc");

            book.ComposerSerialization(file);
            Book opened;
            // The Book the call is made on only reads the file; the result comes back through the
            // out argument.
            new Book(1).ComposerDeserialization(out opened, file);

            Assert.Equal(written, Lines(opened));
            Assert.Equal("color: red;", opened.ExportConfig.CssBody);
            // One phrase must come back for each ExporterPhrase.Phrases value.
            Assert.Equal(Enum.GetValues(typeof(ExporterPhrase.Phrases)).Length, opened.ExportConfig.ExporterPhrases.Count);

            // A book of the first version is brought up to date once, on opening.
            book.SchemaVersion = "Bunny - 1.0.0.0";
            book.ComposerSerialization(file);
            opened = Open(book, file, new List<string>());
            Assert.Equal("Bunny - 1.1.0.0", opened.SchemaVersion);
            opened.Items[0].Destination = 2;
            opened.ComposerSerialization(file);
            Assert.Equal(2, Open(opened, file, new List<string>()).Items[0].Destination);
        }

        [Fact]
        public void AFileThatIsNotABookIsRefused()
        {
            string folder = ReaderBook.TempFolder();
            string text = IOPath.Combine(folder, "notes.dpc");
            File.WriteAllText(text, "just some notes");
            Book opened;
            // A file that was never written as a book must throw rather than open.
            Assert.ThrowsAny<Exception>(() => new Book(1).ComposerDeserialization(out opened, text));

            string other = IOPath.Combine(folder, "other.dpc");
            // A book file whose SchemaVersion the composer does not know.
            Prot.EncryptTextToFile("<?xml version=\"1.0\"?><Book><SchemaVersion>Other 9</SchemaVersion></Book>", other, new byte[32], new byte[16]);
            opened = new Book(1);
            // opened is both the caller and the out target, so the refused file leaves it null
            // after one Error box.
            Assert.Equal(new[] { "Error" }, Dialogs.Answer(() => opened.ComposerDeserialization(out opened, other)));
            Assert.Null(opened);

            Book current = Sample();
            List<string> shown = new List<string>();
            // When the chosen file is refused, Open gives back the book it was called on, after
            // the Open and Error windows.
            Assert.Same(current, Open(current, other, shown));
            Assert.Equal(new[] { "Open", "Error" }, shown);
            // The current book is left as it was, with its Pay path still checking Luck.
            Assert.Equal("Luck", ((RulePath_VariableCheck)current[0].Paths[2]).Variable.Name);
        }

        [Fact]
        public void ExportedDpsIsImportedAndPlayedByTheReader()
        {
            string dps = IOPath.Combine(ReaderBook.TempFolder(), "tale.dps");
            Sample().ExportBook(dps);
            // A new library is started before the import, so GetBookList below finds this book
            // alone; Single throws otherwise.
            ReaderBook.NewLibrary();
            Dialogs.Answer(() => StoryTellerDirectoryManager.ImportBook(dps));

            string error;
            SBook book;
            // The library entry's SGUID gives back the imported book's dps path.
            new SBook().OpenBook(out book, StoryTellerDirectoryManager.GetDPSPath(StoryTellerDirectoryManager.GetBookList().Single().SGUID, out error));
            Assert.Equal("Tale", book.Title);
            State state = new State(book);
            book[0].ExecuteActions(state);
            Assert.Equal(2, state.Inventory[0].Count);
            // The NumEquals action gives 3+5: Luck was 3 and Gold 5.
            Assert.Equal(8, state.Variables[2].IntValue());
            Assert.Equal(State.SavingOptions.Disabled, state.SavingAvailabilty);
            // The start text spells "luck" in lower case, so a capital "Luck" appears only if the
            // dynamic text was inserted.
            Assert.Contains("Luck", book[0].AlteredDisplay);
            // Paths[1] is Unlock; with two Keys held it gives 2.
            Assert.Equal(2, book[0].Paths[1].Execute(state));
            // The answer was added as "Open", so it is expected to match "open" whatever the case.
            Assert.Equal(2, ((SOpenPath)book[0].Paths[3]).Execute(state, "open"));

            // A fresh State, so the second run starts without the first run's inventory.
            state = new State(book);
            book[0].ExecuteActions(state);
            Assert.Equal(1, book[0].Paths[0].Execute(state));
            book[1].ExecuteActions(state);
            // 2 Keys from the start page minus the 1 taken on page 1.
            Assert.Equal(1, state.Inventory[0].Count);
            Assert.Equal(1, state.Inventory[1].Count);
            // Go back's -2 resolves to 0, the page this state came from.
            Assert.Equal(0, book[1].Paths[0].Execute(state));
        }

        [Fact]
        public void SingleHtmlHoldsEveryPagePathAndStyle()
        {
            Book book = Sample();
            // With hyperlinked paths, a path to a page becomes an <a href="#n"> link, with n
            // one-based.
            book.ExportConfig.HyperlinkedPaths = true;
            // Variables #4 to #12 make two-digit references possible.
            for (int i = 4; i <= 12; i++)
                book.AddVariable("V" + i, i);
            // The expected export text "Gold+V12" shows that #12 is read as one reference, not as
            // #1 followed by 2.
            book[0].Actions[1].SubjectString = "#1+#12";
            book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.ConditionNumVarEqual].IsPhraseIgnored = true;
            // A switch condition, Door = On, which is exported as "Door is on".
            book[1].AddRulePath_Var(new RulePath_VariableCheck { Display = "Enter", Variable = book.Variables[1], Operator = "=", Expression = "On", CorrectDestination = 2, FailedDestination = 3 }, book);
            string file = IOPath.Combine(ReaderBook.TempFolder(), "tale.html");

            book.ExportBookToSingleHTML(file);

            string html = File.ReadAllText(file);
            foreach (Page page in book.Pages)
                Assert.Contains(page.Display, html);
            Assert.Contains("<a href=\"#2\">Walk on (paragraph 2)</a>", html);
            Assert.Contains("<a href=\"#4\">Pay a coin (if Coin is in your posession move to paragraph 4)</a>", html);
            // The previous-page path has no page to link to, so it stays plain text.
            Assert.Contains("Go back (paragraph 'previous paragraph')", html);
            Assert.Contains("Add 2 Key to your inventory. (When using this item turn to paragraph 3)", html);
            Assert.Contains("Luck is changed to Gold+V12", html);
            Assert.Contains("<a href=\"#3\">Enter (if Door is on move to paragraph 3)</a>", html);
            Assert.Contains(".Action { " + book.ExportConfig.CssAction + " }", html);
            Assert.DoesNotContain("<!--", html);
        }

        [Fact]
        public void MultiHtmlFolderHoldsLinkedPagesAndStyleSheet()
        {
            Book book = Sample();
            string folder = IOPath.Combine(ReaderBook.TempFolder(), "tale");

            book.ExportBookToMultiHTML(folder);

            // One file per page, numbered from 1, plus the shared style sheet. The names are
            // sorted because GetFiles returns no set order.
            Assert.Equal(new[] { "1.html", "2.html", "3.html", "4.html", "StyleSheet.css" }, Directory.GetFiles(folder).Select(IOPath.GetFileName).OrderBy(f => f));
            string first = File.ReadAllText(IOPath.Combine(folder, "1.html"));
            Assert.Contains("<link href=\"StyleSheet.css\"", first);
            // The links point to page files instead of anchors.
            Assert.Contains("<a href=\"2.html\">Walk on (paragraph 2)</a>", first);
            Assert.Contains("Page 2", File.ReadAllText(IOPath.Combine(folder, "2.html")));
            Assert.Contains("a:visited { " + book.ExportConfig.CssVisitedLink + " }", File.ReadAllText(IOPath.Combine(folder, "StyleSheet.css")));
        }

        [Fact]
        public void RemovingAVariableOrAnItemShiftsLaterReferences()
        {
            Book book = Sample();
            // These are held before the removals, so the asserts see the same objects being
            // updated in place.
            RulePath_VariableCheck pay = (RulePath_VariableCheck)book[0].Paths[2];
            RulePath_ItemPosession coin = (RulePath_ItemPosession)book[1].Paths[1];
            for (int i = 4; i <= 12; i++)
                book.AddVariable("V" + i, i);
            // V12 is #12; removing Gold must turn this expression into #11+1.
            book[1].AddAction(new PageAction(PageAction.Action.NumEquals, book.Variables[11], "#12+1", 0));
            List<int[]> actions, paths;
            Assert.True(book.FindVarRelations(0, out actions, out paths));
            // Each relation is a page index and an action index: actions 1 and 2 of the start page
            // use Gold.
            Assert.Equal(new[] { "0 1", "0 2" }, actions.Select(r => r[0] + " " + r[1]));

            // References to #2 and #3 show how later references shift when #1 goes.
            pay.Expression = "#3-#2+#1";
            book[0].Actions[1].SubjectString = "#3+#2+#1";
            book.RemoveVariable(0);
            // The removed variable's display tag becomes #REMOVED, and Luck's #3 becomes #2.
            Assert.Equal("<P>Gold &lt;#REMOVED&gt;, luck &lt;#2&gt; &lt;+luck&gt;</P>", book[0].Display);
            Assert.Equal(1, pay.VarIndex);
            // #3 becomes #2, and #2 becomes #1.
            Assert.Equal("#2-#1+#1", pay.Expression);
            // Both actions on Luck move from index 2 to 1.
            Assert.Equal(new[] { 1, 1 }, new[] { book[0].Actions[1].SubjectIndex, book[0].Actions[2].SubjectIndex });
            Assert.Equal("#2+#1+#1", book[0].Actions[1].SubjectString);
            Assert.Equal("#11+1", book[1].Actions[2].SubjectString);
            Assert.Equal("Luck <#2>", book[0].Actions[2].SubjectString3);
            // Removing a variable leaves item indexes alone.
            Assert.Equal(1, coin.ItemIndex);

            book.RemoveItem(0);
            // Removing the Key moves the Coin from index 1 to 0, in both the rule path and the
            // hall's give action.
            Assert.Equal(0, coin.ItemIndex);
            Assert.Equal("Coin", coin.Item.ItemName);
            Assert.Equal(0, book[1].Actions[1].SubjectIndex);
            // Removing an item leaves variable indexes alone.
            Assert.Equal(1, pay.VarIndex);
        }

        [Fact]
        public void FixIndexFaultsRenumbersAndTellsTheUser()
        {
            Book book = Sample();
            // A sample built through the normal calls has nothing to fix, so the call gives false
            // and shows no message.
            Assert.False(book.FixIndexFaults());
            // Each stored index is moved away from its position in its list.
            book[0].Paths[2].index = 7;
            book[1].Actions[1].index = 5;
            book.Items[1].ItemIndex = 4;
            book.Variables[2].index = 0;

            bool fault = false;
            Assert.Equal(new[] { "Index faults fixed" }, Dialogs.Answer(() => fault = book.FixIndexFaults()));
            Assert.True(fault);
            // Each index is reset to its position in its list.
            Assert.Equal(new[] { 2, 1, 1, 2 }, new[] { book[0].Paths[2].index, book[1].Actions[1].index, book.Items[1].ItemIndex, book.Variables[2].index });
        }

        [Fact]
        public void SingleHtmlExportKeepsTheBackupOfAFaultyBook()
        {
            Book book = Sample();
            // An item index that does not match the item's position makes the book faulty.
            book.Items[1].ItemIndex = 4;
            string folder = ReaderBook.TempFolder();

            Dialogs.Answer(() => book.ExportBookToSingleHTML(IOPath.Combine(folder, "tale.html")));

            Book backup;
            // The backup written next to the export keeps the faulty index 4, that is, the book as
            // it was before fixing.
            book.ComposerDeserialization(out backup, IOPath.Combine(folder, "tale_backup.dpc"));
            Assert.Equal(4, backup.Items[1].ItemIndex);
            // The export still goes ahead after the fault.
            Assert.StartsWith("<html>", File.ReadAllText(IOPath.Combine(folder, "tale.html")));
        }

        [Fact]
        public void PageRelationsFindDestinationsOnTheFirstRemovedPage()
        {
            List<int[]> paths, rules, open, items, itemPaths, itemActions;
            // Page 3 is the page being removed; each entry is a page index and a path index.
            Assert.True(Sample().FindPagesRelations(3, out paths, out rules, out open, out items, out itemPaths, out itemActions));
            // Unlock and Pay, paths 1 and 2 of the start page, both fail to page 3.
            Assert.Equal(new[] { 1, 2 }, rules.Where(r => r[0] == 0).Select(r => r[1]));
            // The riddle, path 3 of the start page.
            Assert.Equal(new[] { 3 }, open.Select(r => r[1]));
        }

        [Fact]
        public void AnswersAreListedWithTheirOneBasedDestination()
        {
            OpenPath riddle = new OpenPath("Say the word", 3, 0);
            riddle.AddAnswer("Open", 0);
            riddle.AddAnswer("Back", -2);
            ListBox list = new ListBox();
            riddle.FillAnswersInListBox(list);
            // Destinations are listed one-based, so 0 shows as 1 and -2 shows as Previous.
            Assert.Equal(new[] { "Open = 1", "Back = Previous" }, list.Items.Cast<string>());
        }
    }
}
