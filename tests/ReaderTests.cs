/*
 * These xUnit tests drive the reader's MainMenu and PlayBook forms as a user would. Instead of
 * sending real input, they call the forms' private handlers and read their private fields through
 * reflection. Each test starts with an empty application-data folder and imports sample books
 * written by ReaderBook. It then clicks menu slots by coordinate and reads the menu rows, links
 * and inventory back from the forms' controls. Modal dialogs that open during a step are answered
 * inside Dialogs.Answer, and the tests compare the captions it returns. Close disposes the open
 * PlayBook before the menu.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DreamPath_Common;
using DreamPath_Storyteller;
using DreamPath_StorytellerObjects;
using Xunit;
using MainMenu = DreamPath_Storyteller.MainMenu;

namespace Tests
{
    /// <summary>
    /// The reader's jobs, driven through MainMenu and PlayBook as a user drives them.
    /// </summary>
    public class ReaderTests
    {
        /// <summary>A point inside each menu slot of the overlay: the five rows, back and forward</summary>
        static readonly Point[] Slots = { new Point(120, 50), new Point(60, 130), new Point(80, 220), new Point(100, 300), new Point(90, 380), new Point(10, 400), new Point(560, 430) };

        [Fact]
        public void StartImportsTheGivenBookAndExitEndsEvenWithAReadingOpen()
        {
            // Starts from a new application-data folder, so the single-book assertion at the end
            // sees only the book this run imports.
            NewAppData();
            string dps = ReaderBook.WriteDps(ReaderBook.Sample(), ReaderBook.TempFolder());
            string[] shown = null;
            Exception failed = null;
            // Main blocks inside its message loop, so the user's steps are queued on a WinForms
            // timer that ticks on that loop; each tick waits until a visible MainMenu exists.
            Timer script = new Timer { Interval = 200 };
            script.Tick += delegate
            {
                MainMenu menu = Application.OpenForms.OfType<MainMenu>().FirstOrDefault(m => m.Visible);
                if (menu == null) return;
                // Stopping the timer first keeps a later tick from running the script again while
                // the clicks below are still inside dialogs.
                script.Stop();
                try
                {
                    shown = Rows(menu);
                    // Opens the book through the menu and returns to the menu; then two Back
                    // clicks climb to the top menu, whose fifth row is Exit.
                    Field<Button>(StartNewGame(menu), "btnMenu").PerformClick();
                    Click(menu, 5); Click(menu, 5); Click(menu, 4);
                }
                catch (Exception e) { failed = e; Application.Exit(); }
            };
            script.Start();
            // Program and Main are non-public, so the entry point is reached by reflection and
            // given the dps path as its first argument.
            MethodInfo main = typeof(MainMenu).Assembly.GetType("DreamPath_Storyteller.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            // Collects the captions of every dialog shown during the whole run, including the one
            // announcing the import.
            var captions = Dialogs.Answer(() => main.Invoke(null, new object[] { new[] { dps, "debug", "0" } }));
            script.Dispose();
            // Main hooks ExceptionReport onto these process-wide events; unhooking them keeps the
            // handlers from staying attached in later tests.
            Application.ThreadException -= ExceptionReport.Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException -= ExceptionReport.CurrentDomain_UnhandledException;
            Assert.Null(failed);
            Assert.Contains("Imported Book", captions);
            Assert.Equal(new[] { "Enter Library", "Organize Library", "About", "Help", "Exit" }, shown);
            Assert.Equal("Sample Tale", StoryTellerDirectoryManager.GetBookList().Single().Title);
            // Exit must leave no visible form, even though a PlayBook was still open behind the
            // menu.
            Assert.DoesNotContain(Application.OpenForms.OfType<Form>(), f => f.Visible);
        }

        [Fact]
        public void LibraryListsFiveBooksAPageAndOpensTheChosenOne()
        {
            // Six books fill one page of five rows and spill a single book onto a second page.
            MainMenu menu = NewMenu(Enumerable.Range(1, 6).Select(i => Book("Tale " + i)).ToArray());
            Click(menu, 0);
            Assert.Equal(new[] { "Tale 1\n By Tester", "Tale 2\n By Tester", "Tale 3\n By Tester", "Tale 4\n By Tester", "Tale 5\n By Tester" }, Rows(menu));
            Assert.Equal("Back", Field<PictureBox>(menu, "pbMenu6").Tag.ToString());
            Assert.Equal("MoreBooks", Field<PictureBox>(menu, "pbMenu7").Tag.ToString());
            // Slot 6 is the forward arrow, tagged MoreBooks on the first page; on the last page it
            // is hidden and slot 5 turns into PreviousBooks.
            Click(menu, 6);
            Assert.Equal(new[] { "Tale 6\n By Tester", "", "", "", "" }, Rows(menu));
            Assert.Equal("PreviousBooks", Field<PictureBox>(menu, "pbMenu6").Tag.ToString());
            Assert.False(Field<PictureBox>(menu, "pbMenu7").Visible);
            Click(menu, 5);
            // Back on the first page, row 2 picks Tale 2, whose own menu offers New Game and Load
            // State.
            Click(menu, 1);
            Assert.Equal(new[] { "New Game", "Load State", "", "", "" }, Rows(menu));
            Click(menu, 0);
            Assert.Equal("Tale 2", Field<PlayBook>(menu, "PlayBookForm").Text);
            Close(menu);
        }

        [Fact]
        public void OrganizeLibraryImportsThroughTheFileDialogOnceAndRemovesABook()
        {
            MainMenu menu = NewMenu();
            // The book is written to disk but not imported, so it reaches the library only through
            // the file dialog.
            string dps = ReaderBook.WriteDps(Book("Imported"), ReaderBook.TempFolder());
            Click(menu, 1);
            // Only the file picker is captioned Open; any other form, including a stray
            // SaveStateDialog, is closed. The filename box is the plain ComboBox that starts
            // empty; the path is typed there and the accept button is pressed.
            Action<Form> pickFile = form =>
            {
                if (form is SaveStateDialog || form.Text != "Open") { form.Close(); return; }
                form.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == string.Empty).Text = dps;
                form.AcceptButton.PerformClick();
            };
            Dialogs.Answer(() => Click(menu, 0), pickFile);
            // Importing the same file a second time shows a Book Importing message, and the
            // library still holds one book.
            var refused = Dialogs.Answer(() => Click(menu, 0), pickFile);
            Assert.Contains("Book Importing", refused);
            Assert.Equal("Imported", StoryTellerDirectoryManager.GetBookList().Single().Title);

            // Row 2 of Organize Library lists the books for removal; picking the first and
            // confirming with OK empties the library and blanks all five rows.
            Click(menu, 1);
            Assert.Equal("Imported\n By Tester", Rows(menu)[0]);
            Dialogs.Answer(() => Click(menu, 0), form => Press(form, "OK"));
            Assert.Empty(StoryTellerDirectoryManager.GetBookList());
            Assert.Equal(new[] { "", "", "", "", "" }, Rows(menu));
            Close(menu);
        }

        [Fact]
        public void NewGameShowsTheVisiblePathsAndFollowsThemWithItsActions()
        {
            MainMenu menu = NewMenu(ReaderBook.Sample());
            // New Game hides the menu and shows the PlayBook on the start page.
            PlayBook book = StartNewGame(menu);
            Assert.False(menu.Visible);
            Assert.True(book.Visible);
            Assert.Equal("Sample Tale", book.Text);
            Assert.Equal(new[] { "Walk on", "Unlock", "Pay", "Say the word (...)" }, Links(book));
            Assert.Equal(new[] { "Key 2" }, Inventory(book));
            // Only the bounds of the first variable are checked, not an exact value.
            Assert.InRange(Reading(book).Variables[0].IntValue(), 11, 16);

            // Each page's actions change the key count: it reads 2 at the start, 1 in the hall and
            // 3 on returning, and the start page then also offers Go back.
            Follow(book, "Walk on");
            Assert.Equal(ReaderBook.Hall, Reading(book).CurrentPage);
            Assert.Equal(new[] { "Go back" }, Links(book));
            Assert.Equal(new[] { "Key 1" }, Inventory(book));
            Follow(book, "Go back");
            Assert.Equal(ReaderBook.Start, Reading(book).CurrentPage);
            Assert.Contains("Go back", Links(book));
            Assert.Equal(new[] { "Key 3" }, Inventory(book));

            // With the keys gathered on the way, Pay leads to the vault; from a fresh state, as
            // the next test shows, it leads to the cellar instead.
            Follow(book, "Pay");
            Assert.Equal(ReaderBook.Vault, Reading(book).CurrentPage);
            // Selecting an item shows its description; using the key keeps the reader in the vault
            // and records the vault as the previous page too.
            Field<ListView>(book, "lvInventory").Items[0].Selected = true;
            Assert.Equal("A brass key", Field<Label>(book, "lblDescription").Text);
            Field<Button>(book, "btnUse").PerformClick();
            Assert.Equal(ReaderBook.Vault, Reading(book).CurrentPage);
            Assert.Equal(ReaderBook.Vault, Reading(book).PreviousPage);

            // With a reading open, the menu switches to the book menu, led by Continue and with
            // Save State available.
            Field<Button>(book, "btnMenu").PerformClick();
            Assert.False(book.Visible);
            Assert.True(menu.Visible);
            Assert.Equal(new[] { "Continue", "New Game", "Load State", "Save State", "" }, Rows(menu));
            Close(menu);
        }

        [Fact]
        public void RuleAndOpenLinksGoWhereTheirAnswersSay()
        {
            SBook sample = ReaderBook.Sample();
            // A new PlayBook and State for each case, so every link is followed from the start
            // page with fresh variables.
            Func<PlayBook> fresh = () => new PlayBook(sample, new State(sample));
            PlayBook book = fresh();
            Follow(book, "Unlock");
            Assert.Equal(ReaderBook.Cellar, Reading(book).CurrentPage);
            book = fresh();
            Follow(book, "Pay");
            Assert.Equal(ReaderBook.Cellar, Reading(book).CurrentPage);

            // The typed word is matched without regard to case: "oPeN" goes to the vault, while
            // any other answer, here "shut", goes to the cellar.
            foreach (var answer in new[] { Tuple.Create("oPeN", ReaderBook.Vault), Tuple.Create("shut", ReaderBook.Cellar) })
            {
                book = fresh();
                var asked = Dialogs.Answer(() => Follow(book, "Say the word (...)"), form =>
                {
                    form.Controls.OfType<TextBox>().Single().Text = answer.Item1;
                    form.AcceptButton.PerformClick();
                });
                // The question is asked in a single dialog captioned with the book's title.
                Assert.Equal(new[] { "Sample Tale" }, asked);
                Assert.Equal(answer.Item2, Reading(book).CurrentPage);
            }
            book = fresh();
            // Leaving the question to Dialogs.Answer's default handling leaves the reader on the
            // start page with the same four links.
            Dialogs.Answer(() => Follow(book, "Say the word (...)"));
            Assert.Equal(ReaderBook.Start, Reading(book).CurrentPage);
            Assert.Equal(new[] { "Walk on", "Unlock", "Pay", "Say the word (...)" }, Links(book));
        }

        [Fact]
        public void ItemsWithoutADestinationCannotBeUsed()
        {
            SBook sample = ReaderBook.Sample();
            State state = new State(sample);
            // Setting the second inventory entry's count makes the coin the only item listed.
            state.Inventory[1].Count = 1;
            PlayBook book = new PlayBook(sample, state);
            book.Show();
            ListView items = Field<ListView>(book, "lvInventory");
            Assert.Equal(new[] { "Coin 1" }, Inventory(book));
            // Use stays disabled both before and after the coin is selected.
            Assert.False(Field<Button>(book, "btnUse").Enabled);
            items.Items[0].Selected = true;
            Assert.Equal("Old coin", Field<Label>(book, "lblDescription").Text);
            Assert.False(Field<Button>(book, "btnUse").Enabled);
            book.Dispose();
        }

        [Fact]
        public void ARightToLeftBookIsShownRightToLeft()
        {
            SBook sample = ReaderBook.Sample();
            sample.RTLText = true;
            // The form is built but never shown; the flag on the book alone sets RightToLeft.
            PlayBook book = new PlayBook(sample);
            Assert.Equal(RightToLeft.Yes, book.RightToLeft);
            book.Dispose();
        }

        [Fact]
        public void SaveStateSavesANewNameAndOverwritesAnExistingOne()
        {
            MainMenu menu = NewMenu(ReaderBook.Sample());
            PlayBook book = StartNewGame(menu);
            Field<Button>(book, "btnMenu").PerformClick();
            // Save State lists the saved states in the top rows and keeps New State in the fifth
            // row.
            Click(menu, 3);
            Assert.Equal(new[] { "", "", "", "", "New State" }, Rows(menu));
            var saved = Dialogs.Answer(() => Click(menu, 4), form =>
            {
                // Only the SaveStateDialog gets a name; the message that follows is closed.
                if (form is SaveStateDialog) { form.Controls.OfType<TextBox>().Single().Text = "At the start"; form.AcceptButton.PerformClick(); }
                else form.Close();
            });
            Assert.Equal(new[] { "Save State", "State Saved" }, saved);
            Assert.Equal(new[] { "At the start", "", "", "", "New State" }, Rows(menu));

            // Clicking an existing state asks before overwriting (the caption is spelled "State
            // Overwite" in the form) and then confirms the save, leaving one state on disk.
            var overwritten = Dialogs.Answer(() => Click(menu, 0), form => Press(form, form.Text == "State Overwite" ? "Yes" : "OK"));
            Assert.Equal(new[] { "State Overwite", "State Saved" }, overwritten);
            string error;
            Assert.Equal(new[] { "At the start" }, StoryTellerDirectoryManager.GetStateList(StoryTellerDirectoryManager.GetBookList()[0].SGUID, out error));
            Close(menu);
        }

        [Fact]
        public void SaveStateIsGreyAndRefusedWhileSavingIsDisabled()
        {
            MainMenu menu = NewMenu(ReaderBook.Sample());
            PlayBook book = StartNewGame(menu);
            // After the hall is reached, saving is refused: the Save State row is drawn DimGray,
            // and clicking it leaves the rows unchanged.
            Follow(book, "Walk on");
            Field<Button>(book, "btnMenu").PerformClick();
            Assert.Equal(Color.DimGray, Field<Label>(menu, "lblMenu4").ForeColor);
            Click(menu, 3);
            Assert.Equal(new[] { "Continue", "New Game", "Load State", "Save State", "" }, Rows(menu));
            Close(menu);
        }

        [Fact]
        public void HoverLightsTheRowUnderThePointerAndADragOutOfTheWindowPutsItOut()
        {
            MainMenu menu = NewMenu();
            Label enter = Field<Label>(menu, "lblMenu1");
            // With the timer stopped, the highlight changes only on the explicit Tick calls in
            // move.
            Field<Timer>(menu, "RefresRateTimer").Enabled = false;
            // A label's move arrives relative to the label, then the timer's tick redraws
            Action<int, int> move = (x, y) =>
            {
                // The mouse position is converted from form coordinates to label coordinates by
                // subtracting the label's Left and Top, as a move over the label would report it.
                Call(menu, "objMenu_MouseMove", enter, new MouseEventArgs(MouseButtons.Left, 0, x - enter.Left, y - enter.Top, 0));
                Call(menu, "RefresRateTimer_Tick", menu, EventArgs.Empty);
            };
            move(Slots[0].X, Slots[0].Y);
            Assert.Equal(Color.LightGoldenrodYellow, enter.ForeColor);
            // A point left of and above the window's origin puts the highlight out, back to black.
            move(-50, -40);
            Assert.Equal(Color.Black, enter.ForeColor);
            Close(menu);
        }

        [Fact]
        public void SavingWithoutAWorkStateOnlyReportsIt()
        {
            MainMenu menu = NewMenu();
            // With no reading open, MenuSaveState only shows an Error message.
            var captions = Dialogs.Answer(() => Call(menu, "MenuSaveState", Slots[4]));
            Assert.Equal(new[] { "Error" }, captions);
            Close(menu);
        }

        [Fact]
        public void SaveStateDialogTakesOnlyReadableNamesAndAsksBeforeOverwriting()
        {
            ReaderBook.NewLibrary();
            SBook sample = ReaderBook.Sample();
            Dialogs.Answer(() => StoryTellerDirectoryManager.ImportBook(ReaderBook.WriteDps(sample, ReaderBook.TempFolder())));
            // A state named Taken already exists, so that name triggers the overwrite question.
            StoryTellerDirectoryManager.SaveState(sample.StorytellerGUID, "Taken", new State(sample));

            Func<string, string, Tuple<DialogResult, string>> save = (name, overwrite) =>
            {
                // Each run opens a new dialog and returns its result, together with the captions
                // of any messages except the dialog's own Save State caption.
                SaveStateDialog dialog = new SaveStateDialog(sample.StorytellerGUID);
                DialogResult result = DialogResult.None;
                bool named = false;
                var captions = Dialogs.Answer(() => result = dialog.ShowDialog(), form =>
                {
                    // The dialog's own questions open inside its click, so the click is posted
                    if (form != dialog) Press(form, form.Text == "State Overwite" ? overwrite : "OK");
                    else if (!named) { named = true; form.Controls.OfType<TextBox>().Single().Text = name; form.BeginInvoke((Action)form.AcceptButton.PerformClick); }
                    else if (Application.OpenForms.Cast<Form>().Count(f => f.Modal && f.Visible) == 1) form.Close();
                });
                return Tuple.Create(result, string.Join(",", captions.Where(c => c != "Save State")));
            };
            // A name containing a slash and a blank name are both refused with a State Name
            // message; answering No keeps Taken; Yes or a new name return OK.
            Assert.Equal(Tuple.Create(DialogResult.Cancel, "State Name"), save("a/b", null));
            Assert.Equal(Tuple.Create(DialogResult.Cancel, "State Name"), save("  ", null));
            Assert.Equal(Tuple.Create(DialogResult.Cancel, "State Overwite"), save("Taken", "No"));
            Assert.Equal(Tuple.Create(DialogResult.OK, "State Overwite"), save("Taken", "Yes"));
            Assert.Equal(Tuple.Create(DialogResult.OK, ""), save("Chapter 2", null));
        }

        [Fact]
        public void LoadStateBringsBackTheSavedReadingAndContinueTheOpenOne()
        {
            MainMenu menu = NewMenu(ReaderBook.Sample());
            PlayBook first = StartNewGame(menu);
            State saved = Reading(first);
            int gold = saved.Variables[0].IntValue();
            Field<Button>(first, "btnMenu").PerformClick();
            Click(menu, 3);
            Dialogs.Answer(() => Click(menu, 4), form =>
            {
                if (form is SaveStateDialog) { form.Controls.OfType<TextBox>().Single().Text = "Start"; form.AcceptButton.PerformClick(); }
                else form.Close();
            });
            // Back, then Continue, returns the same PlayBook instance rather than building a new
            // one.
            Click(menu, 5);
            Click(menu, 0);
            Assert.Same(first, Field<PlayBook>(menu, "PlayBookForm"));
            Assert.True(first.Visible);
            Follow(first, "Walk on");
            // Closing the reading only hides it: the form is not disposed, and the menu reappears.
            first.Close();
            Assert.False(first.IsDisposed);
            Assert.True(menu.Visible);

            Click(menu, 2);
            Assert.Equal(new[] { "Start", "", "", "", "" }, Rows(menu));
            // Loading builds a new PlayBook with the saved page, inventory, first variable and
            // links, discarding the Walk on step taken after saving.
            Click(menu, 0);
            PlayBook loaded = Field<PlayBook>(menu, "PlayBookForm");
            Assert.NotSame(first, loaded);
            Assert.Equal(ReaderBook.Start, Reading(loaded).CurrentPage);
            Assert.Equal(new[] { "Key 2" }, Inventory(loaded));
            Assert.Equal(gold, Reading(loaded).Variables[0].IntValue());
            Assert.Equal(new[] { "Walk on", "Unlock", "Pay", "Say the word (...)" }, Links(loaded));

            // A damaged state file is reported, and the menu is shown again on its page
            string error, folder = Path.GetDirectoryName(StoryTellerDirectoryManager.GetDPSPath(saved.BookGUID, out error));
            // Cut keeps only the first 20 bytes of the real save.
            File.WriteAllBytes(Path.Combine(folder, "Cut.state"), File.ReadAllBytes(Path.Combine(folder, "Start.state")).Take(20).ToArray());
            // Odd is written through Prot.EncryptTextToFile but holds text that is not a state.
            Prot.EncryptTextToFile("not a state", Path.Combine(folder, "Odd.state"), new byte[32], new byte[16]);
            Field<Button>(loaded, "btnMenu").PerformClick();
            Click(menu, 2);
            foreach (var damaged in new[] { Tuple.Create("Cut", "Error"), Tuple.Create("Odd", "File Error") })
            {
                // The damaged row is found by its text, since the order of the list isn't assumed;
                // the cut file is reported as Error and the odd one as File Error, and the menu
                // stays on the state list.
                Assert.Equal(new[] { damaged.Item2 }, Dialogs.Answer(() => Click(menu, Array.IndexOf(Rows(menu), damaged.Item1))));
                Assert.True(menu.Visible);
                Assert.Contains("Start", Rows(menu));
            }
            // A failed load keeps the reading that was already open.
            Assert.Same(loaded, Field<PlayBook>(menu, "PlayBookForm"));
            Close(menu);
        }

        [Fact]
        public void AboutShowsAndHelpReportsThroughExceptionReportWhenNoBrowserStarts()
        {
            MainMenu menu = NewMenu();
            Assert.Equal(new[] { "About DreamPath Storyteller" }, Dialogs.Answer(() => Click(menu, 2)));

            string path = Environment.GetEnvironmentVariable("PATH");
            Exception failed;
            try
            {
                // Points PATH at a temporary folder so that Help's launch fails with a
                // Win32Exception; the original PATH is restored in finally.
                Environment.SetEnvironmentVariable("PATH", ReaderBook.TempFolder());
                failed = Record.Exception(() => Click(menu, 3));
            }
            finally { Environment.SetEnvironmentVariable("PATH", path); }
            Assert.IsType<System.ComponentModel.Win32Exception>(failed);
            // The message loop hands an escaped error to Application.OnThreadException, where the
            // program's start hooks ExceptionReport
            Application.ThreadException += ExceptionReport.Application_ThreadException;
            // Raises the captured failure the way the message loop would, and checks that
            // ExceptionReport shows an Error dialog.
            try { Assert.Equal(new[] { "Error" }, Dialogs.Answer(() => Application.OnThreadException(failed))); }
            finally { Application.ThreadException -= ExceptionReport.Application_ThreadException; }
            Close(menu);
        }

        // --- driving the reader ---

        static SBook Book(string title)
        {
            // Each call builds a new sample, so retitling one book never changes another.
            SBook book = ReaderBook.Sample();
            book.Title = title;
            return book;
        }

        /// <summary>Points the application data at a new folder, as a first start would find it</summary>
        static void NewAppData()
        {
            // Redirects the configuration folder, and clears the cached book list so that books
            // from an earlier test don't carry over.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ReaderBook.TempFolder());
            StoryTellerDirectoryManager.BooksConfig.Clear();
        }

        /// <summary>Shows the main menu on a new library holding the books</summary>
        static MainMenu NewMenu(params SBook[] books)
        {
            NewAppData();
            MainMenu menu = new MainMenu();
            // The menu is shown before the imports; the dialogs each import raises are answered
            // inside Dialogs.Answer.
            menu.Show();
            foreach (SBook book in books)
                Dialogs.Answer(() => StoryTellerDirectoryManager.ImportBook(ReaderBook.WriteDps(book, ReaderBook.TempFolder())));
            return menu;
        }

        static PlayBook StartNewGame(MainMenu menu)
        {
            // Clicks the top row three times: Enter Library, then the first book, then New Game.
            Click(menu, 0); Click(menu, 0); Click(menu, 0);
            return Field<PlayBook>(menu, "PlayBookForm");
        }

        static void Close(MainMenu menu)
        {
            // The field is null when no book was opened, and the PlayBook is disposed before the
            // menu.
            PlayBook book = Field<PlayBook>(menu, "PlayBookForm");
            if (book != null) book.Dispose();
            menu.Dispose();
        }

        /// <summary>Clicks a menu slot as the form's mouse click does</summary>
        static void Click(MainMenu menu, int slot)
        {
            // Slot points are in form coordinates; a single left click goes through the form's own
            // handler.
            Call(menu, "MenuItemClicked", menu, new MouseEventArgs(MouseButtons.Left, 1, Slots[slot].X, Slots[slot].Y, 0));
        }

        /// <summary>The texts of the five menu rows, empty where a row is hidden</summary>
        static string[] Rows(MainMenu menu)
        {
            // Hidden rows read as empty strings, so the array always has five entries.
            return Enumerable.Range(1, 5).Select(i => Field<Label>(menu, "lblMenu" + i)).Select(l => l.Visible ? l.Text : string.Empty).ToArray();
        }

        static string[] Links(PlayBook book)
        {
            return Field<LinkList>(book, "linkList").Controls.Cast<Control>().Select(c => c.Text).ToArray();
        }

        static string[] Inventory(PlayBook book)
        {
            // Joins each item's name and count with a space, as in "Key 2".
            return Field<ListView>(book, "lvInventory").Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text).ToArray();
        }

        static State Reading(PlayBook book)
        {
            return Field<State>(book, "CurrentState");
        }

        /// <summary>Clicks the link as the link label does</summary>
        static void Follow(PlayBook book, string link)
        {
            // Single throws if no link, or more than one, has that text.
            LinkLabel label = Field<LinkList>(book, "linkList").Controls.OfType<LinkLabel>().Single(l => l.Text == link);
            // Raises the click on the label's first link, as a real click on the label would.
            Call(label, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(label.Links[0]));
        }

        static void Press(Form form, string button)
        {
            form.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
        }

        static T Field<T>(object owner, string name)
        {
            // Finds only instance fields declared on the owner's runtime type, and casts the value
            // to the caller's type.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        static void Call(object owner, string method, params object[] args)
        {
            // Rethrows the handler's own exception with its original stack instead of the
            // reflection wrapper, so tests such as the Help one see the real exception type.
            try { owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }
    }
}
