/*
 * Drives the reader side: importing, opening, upgrading and deleting books in the library, running
 * page actions and paths against a State, saving and restoring that State, the LinkList control
 * and both math parsers. Most tests start from ReaderBook.Sample and its page constants. Library
 * tests first call NewLibrary, so they see only the books they import themselves. Calls that may
 * show a message box run inside Dialogs.Answer, which closes each modal window so the test keeps
 * going.
 */
using System.IO;
using System.Windows.Forms;
using System.Linq;
using DreamPath_StorytellerObjects;
using MyMath;
using Xunit;

namespace Tests
{
    public class ReaderObjectsTests
    {
        [Fact]
        public void LibraryImportsOpensAndDeletesABook()
        {
            string root = ReaderBook.NewLibrary();
            SBook written = ReaderBook.Sample();
            string dps = ReaderBook.WriteDps(written, ReaderBook.TempFolder());

            // Import may raise modal messages, which Answer closes so the call can finish.
            Dialogs.Answer(() => StoryTellerDirectoryManager.ImportBook(dps));

            Assert.Contains(StoryTellerDirectoryManager.GetBookList(), b => b.SGUID == written.StorytellerGUID && b.Title == "Sample Tale");
            string error;
            string stored = StoryTellerDirectoryManager.GetDPSPath(written.StorytellerGUID, out error);
            Assert.Equal(string.Empty, error);
            // The stored copy lives under root/Books/<storyteller GUID>, the same folder that
            // DeleteBook is expected to remove.
            Assert.StartsWith(Path.Combine(root, "Books", written.StorytellerGUID), stored);

            SBook book;
            // OpenBook is called on a throwaway SBook and hands the loaded book back through out.
            // Paths[3] on page 0 reading 'Say the word' shows that the open path made the round
            // trip.
            new SBook().OpenBook(out book, stored);
            Assert.Equal("Sample Tale", book.Title);
            Assert.Equal(4, book.Pages.Count);
            Assert.Equal(new[] { "Key", "Coin" }, book.Items.Select(i => i.ItemName));
            Assert.Equal(2, book.Variables.Count);
            Assert.Equal("Say the word", book[0].Paths[3].Display);

            StoryTellerDirectoryManager.DeleteBook(written.StorytellerGUID);
            Assert.Empty(StoryTellerDirectoryManager.GetBookList());
            Assert.False(Directory.Exists(Path.Combine(root, "Books", written.StorytellerGUID)));
        }

        [Fact]
        public void OpeningAnOldBookUpgradesIt()
        {
            SBook old = ReaderBook.Sample();
            // The older schema string makes OpenBook upgrade the book. The version is raised, and
            // item 0, written leading to the Vault, comes back with destination -1.
            old.SchemaVersion = "Toad - 1.0.0.0";
            SBook book;
            new SBook().OpenBook(out book, ReaderBook.WriteDps(old, ReaderBook.TempFolder()));
            Assert.Equal("Toad - 1.1.0.0", book.SchemaVersion);
            Assert.Equal(-1, book.Items[0].Destination);
        }

        [Fact]
        public void AFailedOpenLeavesTheBookInPlayWorking()
        {
            string folder = ReaderBook.TempFolder();
            SBook book, other;
            new SBook().OpenBook(out book, ReaderBook.WriteDps(ReaderBook.Sample(), folder));
            State state = new State(book);
            string bad = Path.Combine(folder, "bad.dps");
            // The encrypted text stops inside the first page, so deserializing it must throw.
            DreamPath_Common.Prot.EncryptTextToFile("<?xml version=\"1.0\"?><SBook><Pages><SPage>", bad, new byte[32], new byte[16]);

            // A failed load through the book already in play must leave that book intact: its Hall
            // rule still names Gold.
            Dialogs.Answer(() => Assert.ThrowsAny<System.Exception>(() => book.StorytellerDeserialization(out other, bad)));
            Assert.Equal("Gold", ((SRulePath_VariableCheck)book[1].Paths[1]).Variable.Name);
            // The reader's menu opens into a new book
            Dialogs.Answer(() => Assert.ThrowsAny<System.Exception>(() => new SBook().OpenBook(out other, bad)));
            // With Gold at 5, the Hall rule '>= #1+1' fails and stays hidden. Pay fails too, but
            // because it is not hidden on failure it is still shown.
            Assert.False(book[1].Paths[1].IsShown(state));
            Assert.True(book[0].Paths[2].IsShown(state));
        }

        [Fact]
        public void ABookWhoseTitleHasASlashIsImportedAndFound()
        {
            ReaderBook.NewLibrary();
            SBook written = ReaderBook.Sample();
            written.Title = "Either/Or";
            // A title containing a slash must not break the stored path, so the file is found
            // again by GUID.
            Dialogs.Answer(() => StoryTellerDirectoryManager.ImportBook(ReaderBook.WriteDps(written, ReaderBook.TempFolder())));
            string error;
            Assert.True(File.Exists(StoryTellerDirectoryManager.GetDPSPath(written.StorytellerGUID, out error)));
            Assert.Equal(string.Empty, error);
        }

        [Fact]
        public void ImportingTheSameBookTwiceIsRefused()
        {
            ReaderBook.NewLibrary();
            string dps = ReaderBook.WriteDps(ReaderBook.Sample(), ReaderBook.TempFolder());
            Dialogs.Answer(() => StoryTellerDirectoryManager.ImportBook(dps));
            // The second import has the same storyteller GUID and is refused, leaving one book.
            Dialogs.Answer(() => StoryTellerDirectoryManager.ImportBook(dps));
            Assert.Single(StoryTellerDirectoryManager.GetBookList());
        }

        [Fact]
        public void PageActionsChangeInventoryVariablesTextAndSaving()
        {
            SBook book = ReaderBook.Sample();
            State state = new State(book);
            Assert.Equal(0, state.CurrentPage);
            // A new State starts on page 0 with no previous page, which is -1.
            Assert.Equal(-1, state.PreviousPage);

            // Start's actions give two keys, turn Gold from 5 into 11, switch Door on and fill the
            // mood text.
            book[0].ExecuteActions(state);
            Assert.Equal(2, state.Inventory[0].Count);
            Assert.Equal(11, state.Variables[0].IntValue());
            Assert.Equal("On", state.Variables[1].StringValue());
            Assert.Contains("calm", book[0].AlteredDisplay);

            // The first path moves the state to the Hall. The Hall's actions then take one of the
            // two keys, disable saving and, because a key is still held, replace the held tag with
            // its text.
            book[0].Paths[0].Execute(state);
            book[1].ExecuteActions(state);
            Assert.Equal(1, state.Inventory[0].Count);
            Assert.Equal(State.SavingOptions.Disabled, state.SavingAvailabilty);
            Assert.Equal("Hall You hold the key", book[1].AlteredDisplay);
        }

        [Fact]
        public void PathsGoWhereTheirRulesSay()
        {
            SBook book = ReaderBook.Sample();
            State state = new State(book);
            SPage start = book[0];
            // Go back is hidden on a fresh state because there is no previous page.
            Assert.False(start.Paths[4].IsShown(state));

            // Unlock needs the key: with count 0 it leads to the Cellar, and with count 1 to the
            // Vault.
            Assert.Equal(ReaderBook.Cellar, start.Paths[1].Execute(state));
            state.Inventory[0].Count = 1;
            Assert.Equal(ReaderBook.Vault, start.Paths[1].Execute(state));

            // Pay checks Gold > 10, so 10 fails to the Cellar and 11 passes to the Vault. The
            // first value comes from a new stored variable, the second from writing Value.
            state.Variables[0] = new SStoredVariable_Numerical(book.Variables, 0) { Value = 10 };
            Assert.Equal(ReaderBook.Cellar, start.Paths[2].Execute(state));
            ((SStoredVariable_Numerical)state.Variables[0]).Value = 11;
            Assert.Equal(ReaderBook.Vault, start.Paths[2].Execute(state));

            SOpenPath riddle = (SOpenPath)start.Paths[3];
            // The answer matches regardless of letter case, and any other text falls back to the
            // default, the Cellar.
            Assert.Equal(ReaderBook.Vault, riddle.Execute(state, "oPEN"));
            Assert.Equal(ReaderBook.Cellar, riddle.Execute(state, "close"));

            // After walking to the Hall, the previous page is 0, so Go back is shown and returns
            // page 0.
            state = new State(book);
            start.Paths[0].Execute(state);
            Assert.True(book[1].Paths[0].IsShown(state));
            Assert.Equal(0, book[1].Paths[0].Execute(state));

            SRulePath_VariableCheck onlyRich = (SRulePath_VariableCheck)book[1].Paths[1];
            Assert.False(onlyRich.IsShown(state));
            onlyRich.HideWhenRuleFailed = false;
            Assert.True(onlyRich.IsShown(state));
        }

        [Fact]
        public void SavedStateComesBackWithPageItemsAndVariables()
        {
            SBook book = ReaderBook.Sample();
            ReaderBook.NewLibrary();
            // The book is imported into a fresh library before its state is saved under its
            // storyteller GUID.
            Dialogs.Answer(() => StoryTellerDirectoryManager.ImportBook(ReaderBook.WriteDps(book, ReaderBook.TempFolder())));
            State state = new State(book);
            book[0].ExecuteActions(state);
            book[0].Paths[0].Execute(state);

            StoryTellerDirectoryManager.SaveState(book.StorytellerGUID, "My save 1", state);
            string error;
            Assert.Equal(new[] { "My save 1" }, StoryTellerDirectoryManager.GetStateList(book.StorytellerGUID, out error));
            Assert.True(StoryTellerDirectoryManager.IsStateExsist(book.StorytellerGUID, "My save 1"));
            string xml = StoryTellerDirectoryManager.GetState(book.StorytellerGUID, "My save 1", out error);
            State loaded;
            // The State is rebuilt from the stored XML against the same book. The expected values
            // are those after Start's actions and the first path, before any Hall action.
            state.StateDeserialization(out loaded, book, xml);

            Assert.Equal(1, loaded.CurrentPage);
            Assert.Equal(0, loaded.PreviousPage);
            Assert.Equal(2, loaded.Inventory[0].Count);
            // After loading, the Unlock rule's item in the book also reports two keys.
            Assert.Equal(2, ((SRulePath_ItemPosession)book[0].Paths[1]).Item.Count);
            Assert.Equal(11, loaded.Variables[0].IntValue());
            Assert.Equal("On", loaded.Variables[1].StringValue());
        }

        [Fact]
        public void LinkListPlacedLowOnItsFormScrollsOnceLinksPassItsBottom()
        {
            using (Form form = new Form { ClientSize = new System.Drawing.Size(300, 600) })
            {
                // The list sits at 400 with height 60 on a client area 600 high. One link fits
                // without scrolling, while ten pass its bottom and turn AutoScroll on.
                LinkList list = new LinkList { Top = 400, Width = 200, Height = 60 };
                form.Controls.Add(list);
                list.LateConstructor();
                list.AddLink("First", 0);
                Assert.False(list.AutoScroll);
                for (int i = 1; i < 10; i++)
                    list.AddLink("Link " + i, i);
                Assert.True(list.AutoScroll);
            }
        }

        [Fact]
        public void LinkListTakesAClickWhenNobodyListens()
        {
            LinkList list = new LinkList();
            list.LateConstructor();
            list.AddLink("First", 0);
            LinkLabel label = (LinkLabel)list.Controls[0];
            // OnLinkClicked is raised directly through Composer.Call with no handler attached, and
            // the test passes as long as nothing is thrown.
            Composer.Call(label, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(label.Links[0]));
        }

        [Theory]
        [InlineData("2+3*4", 14)]
        [InlineData("(2+3)*4", 20)]
        [InlineData("10-4-3", 3)]
        [InlineData("20/2/5", 2)]
        [InlineData("5+-3", 2)]
        [InlineData("2*-3", -6)]
        [InlineData("-(+4)", -4)]
        public void MathParserKeepsPrecedenceBracketsAndSigns(string expression, int expected)
        {
            // '10-4-3' gives (10-4)-3 = 3 and '20/2/5' gives (20/2)/5 = 2, so equal operators
            // group left. '5+-3' and '2*-3' take a sign right after an operator.
            Assert.Equal(expected, new MathParser { Expression = expression }.Result());
        }

        [Theory]
        [InlineData("")]
        [InlineData("2+a")]
        [InlineData("2(3)")]
        [InlineData("(2+3")]
        [InlineData("2*/3")]
        [InlineData("2+")]
        public void MathParserReportsAnInvalidExpression(string expression)
        {
            string error;
            // Empty text, a letter, a bracket used as a product, an unclosed bracket, two
            // operators in a row and a trailing operator must each be rejected with a message.
            Assert.False(new MathParser().ExpressionIsValid(expression, out error));
            Assert.NotEmpty(error);
        }

        [Fact]
        public void ReaderExpressionsUseVariablesAndRejectMissingOnes()
        {
            SBook book = ReaderBook.Sample();
            State state = new State(book);
            // '#1' reads variable 0, Gold. 5-8 gives -3, and after Gold is set to -2, 2-(-2) gives
            // 4.
            Assert.Equal(-3, new DreamMathParser(state) { Expression = "#1-8" }.Result());
            ((SStoredVariable_Numerical)state.Variables[0]).Value = -2;
            Assert.Equal(4, new DreamMathParser(state) { Expression = "2-#1" }.Result());
            string error;
            // The book has two variables, so '#2' is accepted and '#3' is rejected with the
            // missing-variable message.
            Assert.True(new DreamMathParser(state).ExpressionIsValid("#2*(3+@6)", book, out error));
            Assert.False(new DreamMathParser(state).ExpressionIsValid("#3+1", book, out error));
            Assert.Equal("Variable in use does not exsist", error);
        }
    }
}
