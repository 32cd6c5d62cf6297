/*
 * Drives each editor dialog of the composer through its own controls and checks what it returns or
 * changes in a Book. Each test builds a dialog, often over the small book from KeyBook, and passes
 * a filling callback to Use, which shows the dialog modally through Dialogs.Answer. The callback
 * sets control values fetched by field name through C and presses buttons through Click. After
 * ShowDialog returns, the test asserts on the dialog's result properties and on the book's pages,
 * paths, actions, items and variables. The settings test also reads the saved application
 * settings, then resets them and restores the UI culture.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BraneTec;
using BrareVo;
using BrareVo.Dialogs;
using Xunit;

namespace Tests
{
    public class ComposerDialogsTests
    {
        /// <summary>
        /// Reaches a control of the dialog by its field name through Composer.Get, typed as T, so a
        /// test can set it the way a user would.
        /// </summary>
        static T C<T>(Form dialog, string control)
        {
            return Composer.Get<T>(dialog, control);
        }

        static void Click(Form dialog, string button)
        {
            // PerformClick raises the button's Click event as a mouse click would, so the dialog's
            // own approval or cancel logic runs.
            C<Button>(dialog, button).PerformClick();
        }

        /// <summary>
        /// Shows the dialog and fills it once as the user would; a dialog that stays open after
        /// that, or any other window, is closed.
        /// </summary>
        static void Use(Form dialog, Action fill)
        {
            // used is set before fill runs, so if the callback sees the dialog again, even while
            // fill is still running, it closes the dialog instead of filling it a second time.
            bool used = false;
            Dialogs.Answer(() => dialog.ShowDialog(), f =>
            {
                if (f == dialog && !used) { used = true; fill(); }
                else f.Close();
            });
        }

        /// <summary>
        /// Four pages, where the Key item is referenced three times on page 0 (the Unlock rule
        /// path, a give of 2 and a take of 1) and Coin once on page 1. Page 0 also holds the plain
        /// path "Walk on" to page 1. Tests below count from this: three relations for Key, and two
        /// paths plus two actions on page 0.
        /// </summary>
        static Book KeyBook()
        {
            Book book = new Book(4);
            book.AddItem("Key", "A brass key", 3);
            book.AddItem("Coin", "Old coin", -1);
            book[0].AddPath("Walk on", 1);
            book[0].AddRulePath_Item(new RulePath_ItemPosession("Unlock", book.Items[0], true, 3, 0, 0), book);
            book[0].AddAction(new PageAction(PageAction.Action.GiveItem, book.Items[0], "2", 0));
            book[0].AddAction(new PageAction(PageAction.Action.TakeItem, book.Items[0], "1", 0));
            book[1].AddAction(new PageAction(PageAction.Action.GiveItem, book.Items[1], "1", 0));
            return book;
        }

        [Fact]
        public void VariableDialogAddsANumber()
        {
            // The book already holds Door at index 0, so the new variable is expected at index 1.
            Book book = new Book(2);
            book.AddVariable("Door", false);
            VariableDialog dialog = new VariableDialog(book);
            Use(dialog, () =>
            {
                C<TextBox>(dialog, "tbVarName").Text = "Gold";
                // The value is typed as text; the test expects a numeric variable whose Value is
                // the int -7.
                C<ComboBox>(dialog, "cbVarValue").Text = "-7";
                Click(dialog, "btnApproval");
            });

            // IsType requires this exact type, so a Boolean or other variable fails here.
            UserVariable_Numercial gold = Assert.IsType<UserVariable_Numercial>(dialog.UserVariable);
            Assert.Equal(new object[] { "Gold", -7, 1 }, new object[] { gold.Name, gold.Value, gold.index });
        }

        [Fact]
        public void VariableDialogRefusesAValueThatIsNotAWholeNumber()
        {
            VariableDialog dialog = new VariableDialog(new Book(2));
            string shown = null;
            int grown = 0, buttonTop = 0;
            Label label = C<Label>(dialog, "warningLabel1");
            Use(dialog, () =>
            {
                // Taken before any warning shows, so grown measures how much the form grew for the
                // second message.
                int height = dialog.Height;
                C<TextBox>(dialog, "tbVarName").Text = "Gold";
                // "12a" does not parse as a number and should give the short "not valid" message.
                C<ComboBox>(dialog, "cbVarValue").Text = "12a";
                Click(dialog, "btnApproval");
                shown = label.Text;
                // "999999" is all digits, yet the test expects a different message starting "The
                // value must be a whole number", so this value fails a separate limit check rather
                // than the parse.
                C<ComboBox>(dialog, "cbVarValue").Text = "999999";
                Click(dialog, "btnApproval");
                grown = dialog.Height - height;
                // Maps the button's top-left corner through screen coordinates into the form's
                // client coordinates, so it can be compared with label.Bottom whichever container
                // holds the button.
                buttonTop = dialog.PointToClient(C<Button>(dialog, "btnApproval").PointToScreen(Point.Empty)).Y;
            });

            Assert.False(dialog.ClickedAdd);
            Assert.Equal("The value is not valid.", shown);
            // The longer limit message wraps within its width, above the buttons, in the room the form grew.
            Assert.StartsWith("The value must be a whole number", label.Text);
            // At least two lines of the label's font means the message wrapped, and at most the
            // added height means it fits in the room the form gained.
            Assert.InRange(label.Height, 2 * label.Font.Height, grown);
            Assert.True(label.Bottom <= buttonTop);
        }

        [Fact]
        public void EditingASwitchThatIsOnShowsAndKeepsOn()
        {
            Book book = new Book(2);
            book.AddVariable("Door", true);
            // Passing an existing variable opens the dialog in edit mode with its current values
            // filled in.
            VariableDialog dialog = new VariableDialog(book, book.Variables[0]);
            string shown = null;
            Use(dialog, () =>
            {
                // A true Boolean is expected to appear as the word "On" in the value box, and
                // approving unchanged keeps it true.
                shown = C<ComboBox>(dialog, "cbVarValue").Text;
                Click(dialog, "btnApproval");
            });

            Assert.Equal("On", shown);
            Assert.True(Assert.IsType<UserVariable_Boolean>(dialog.UserVariable).Value);
        }

        [Fact]
        public void ItemActionTakesAnAmountOfTheChosenItem()
        {
            Book book = KeyBook();
            ActionItemDialog dialog = new ActionItemDialog(book);
            Use(dialog, () =>
            {
                // The radio buttons are named after the PageAction.Action values they select.
                C<RadioButton>(dialog, "TakeItem").Checked = true;
                // Index 1 of the item list is Coin, so the test expects book.Items[1] as the
                // action's subject.
                C<ListBox>(dialog, "lstItems").SelectedIndex = 1;
                C<TextBox>(dialog, "tbAmount").Text = "3";
                Click(dialog, "btnApproval");
            });

            Assert.True(dialog.ClickedAdd);
            Assert.Equal(PageAction.Action.TakeItem, dialog.Action.Task);
            Assert.Same(book.Items[1], dialog.Action.Subject);
            Assert.Equal("3", dialog.Action.SubjectString);
            // Page 0 of KeyBook already holds two actions (indexes 0 and 1), so the new one is
            // expected at index 2.
            Assert.Equal(2, dialog.Action.index);
        }

        [Fact]
        public void EditedItemActionKeepsItsPlace()
        {
            Book book = KeyBook();
            // Edits Actions[1], which is the take of 1 Key.
            ActionItemDialog dialog = new ActionItemDialog(book, book[0].Actions[1]);
            string item = null;
            Use(dialog, () =>
            {
                // The item list should open with the edited action's item, Key, already selected.
                item = (string)C<ListBox>(dialog, "lstItems").SelectedItem;
                C<RadioButton>(dialog, "GiveItem").Checked = true;
                C<TextBox>(dialog, "tbAmount").Text = "5";
                Click(dialog, "btnApproval");
            });

            Assert.Equal(book.Items[0].DisplayString, item);
            // Task and amount change while the index stays 1, so the edited action keeps its place
            // in the page's list.
            Assert.Equal(new object[] { PageAction.Action.GiveItem, "5", 1 }, new object[] { dialog.Action.Task, dialog.Action.SubjectString, dialog.Action.index });
        }

        [Fact]
        public void PropertiesDialogReturnsTitleAuthorDirectionAndPages()
        {
            // The dialog starts from the book's title "Tale", which the fill replaces.
            Preference dialog = new Preference(new Book(4) { Title = "Tale" });
            Use(dialog, () =>
            {
                C<TextBox>(dialog, "tbTitle").Text = "Night";
                C<TextBox>(dialog, "tbAuthor").Text = "Ann";
                C<CheckBox>(dialog, "cbRTL").Checked = true;
                C<TextBox>(dialog, "tbPages").Text = "6";
                Click(dialog, "btnApproval");
            });

            Assert.True(dialog.ClickedAdd);
            // Pages is expected as the int 6 parsed from the text box.
            Assert.Equal(new object[] { "Night", "Ann", true, 6 }, new object[] { dialog.Title, dialog.Author, dialog.RTLText, dialog.Pages });
        }

        [Fact]
        public void ShrinkingTheBookAsksFirstAndNoKeepsThePages()
        {
            Preference dialog = new Preference(new Book(4));
            // step tracks a short script: 0 means the dialog has not been filled yet, 1 means
            // approval is pending, and 2 means the confirmation box was answered.
            int step = 0;
            string pages = null;
            var captions = Dialogs.Answer(() => dialog.ShowDialog(), f =>
            {
                if (f != dialog)
                {
                    // Replace strips the "&" mnemonic marker, so a caption such as "&No" matches
                    // "No".
                    f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "No").PerformClick();
                    step = 2;
                }
                else if (step == 0)
                {
                    step = 1;
                    C<TextBox>(dialog, "tbPages").Text = "2";
                    // BeginInvoke queues the click, so this callback returns before approval runs
                    // and raises the confirmation box; that box then reaches the callback as a
                    // separate form.
                    dialog.BeginInvoke((Action)(() => Click(dialog, "btnApproval")));
                }
                else if (step == 2)
                {
                    // After No, the dialog is seen again, and its page count is expected back at
                    // "4".
                    pages = C<TextBox>(dialog, "tbPages").Text;
                    Click(dialog, "btnCancel");
                }
            });

            // Dialogs.Answer returns the captions of the windows it saw, and one of them must be
            // the delete confirmation.
            Assert.Contains("Deleting pages", captions);
            Assert.Equal("4", pages);
            Assert.False(dialog.ClickedAdd);
        }

        [Fact]
        public void PathIsDuplicatedToTheTickedPages()
        {
            Book book = KeyBook();
            DuplicateObjectDialog dialog = new DuplicateObjectDialog(book, book[0].Paths[0]);
            Use(dialog, () =>
            {
                ListView pages = C<ListView>(dialog, "lvPages");
                // Rows 1 and 3 are ticked, so the path should be copied to pages 1 and 3.
                pages.Items[1].Checked = true;
                pages.Items[3].Checked = true;
                Click(dialog, "btnDuplicate");
            });

            Assert.True(dialog.ObjectWasDuplicated);
            // Page 0 keeps "Walk on" and the Unlock rule path (2), pages 1 and 3 get one copy
            // each, and page 2 stays at 0.
            Assert.Equal(new[] { 2, 1, 0, 1 }, book.Pages.Select(p => p.Paths.Count));
            Assert.Equal("Walk on", book[3].Paths[0].Display);
            // The copy must be a separate object, so editing one page's path cannot change
            // another.
            Assert.NotSame(book[0].Paths[0], book[1].Paths[0]);
        }

        [Fact]
        public void RelationsOfAnItemAreListedAndRemoved()
        {
            Book book = KeyBook();
            RelatiosDialog dialog = new RelatiosDialog(book, book.Items[0]);
            int rows = 0;
            Use(dialog, () =>
            {
                rows = C<ListView>(dialog, "lvRelations").Items.Count;
                Click(dialog, "btnRemove");
            });

            Assert.True(dialog.FoundRelation);
            // The three rows are Key's three references on page 0.
            Assert.Equal(3, rows);
            Assert.True(dialog.AllRelationsRemoved);
            Assert.Equal("Walk on", book[0].Paths.Single().Display);
            Assert.Empty(book[0].Actions);
            // Coin's action on page 1 is not a relation of Key and stays.
            Assert.Single(book[1].Actions);
        }

        [Fact]
        public void UntickingAPageRuleOnAnItemKeepsTheItem()
        {
            Book book = KeyBook();
            RelatiosDialog dialog = new RelatiosDialog(book, 2);
            Use(dialog, () =>
            {
                // Only the single row in group "PR" is unticked; every other row stays ticked for
                // removal.
                C<ListView>(dialog, "lvRelations").Items.Cast<ListViewItem>().Single(i => i.Group.Name == "PR").Checked = false;
                Click(dialog, "btnRemove");
            });

            Assert.Equal(new[] { "Key", "Coin" }, book.Items.Select(i => i.ItemName));
            // The test expects both items, both paths and both actions of page 0 to remain after
            // the removal.
            Assert.Equal(new[] { 2, 2 }, new[] { book[0].Paths.Count, book[0].Actions.Count });
        }

        [Fact]
        public void SettingsAreAppliedToTheComposerAndSaved()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            // The settings object is found by name through reflection on the composer's assembly
            // and read from its static Default property.
            var settings = (ApplicationSettingsBase)typeof(ComposerForm).Assembly.GetType("BrareVo.Properties.Settings").GetProperty("Default").GetValue(null);
            try
            {
                using (ComposerForm composer = new ComposerForm())
                {
                    Settings dialog = new Settings(composer, Composer.Get<Book>(composer, "MyBook"));
                    Use(dialog, () =>
                    {
                        // Index 1 of the language list is expected to switch the UI culture to
                        // "he".
                        C<ComboBox>(dialog, "cbLanguage").SelectedIndex = 1;
                        C<ComboBox>(dialog, "cbTheme").SelectedItem = "Cake";
                        C<CheckBox>(dialog, "ckbMax").Checked = true;
                        Click(dialog, "btnApproval");
                    });

                    Assert.Equal(Color.FromArgb(235, 213, 197), composer.BackColor);
                    Assert.Equal("he", Thread.CurrentThread.CurrentUICulture.Name);
                    // Reload reads the stored values back, so the asserts below prove the dialog
                    // saved them and did not only set them in memory.
                    settings.Reload();
                    // The composer's back color and the saved background setting are checked
                    // against two separate fixed colors.
                    Assert.Equal(new object[] { "he", "Cake", FormWindowState.Maximized, Color.FromArgb(228, 204, 198) },
                        new[] { settings["Language"], settings["ThemeName"], settings["WindowState"], settings["ThemeColorBackround"] });
                }
            }
            finally
            {
                // Reset puts the defaults back and saves them, so later tests start from defaults;
                // the culture is restored because it belongs to the whole thread.
                settings.Reset();
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }
    }
}
