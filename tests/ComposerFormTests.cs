/*
 * Exercises the main ComposerForm by calling its event handlers by name, with the sender and event
 * arguments a button, key or mouse would give, and checks the book, lists and editor afterwards.
 * Any window a handler opens goes through Dialogs.Answer with a callback built by Answer. That
 * callback says Yes to message boxes, types a path into file dialogs and presses Open or Save, or
 * runs a test's own filling code. Pick and Menu reach entries of the form's shared popupMenu.
 * Saved books, settings and file dialog folders go under the per-run Home folder, while the run
 * tests also use the system temporary folder and the working directory.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BraneTec;
using BrareVo;
using BrareVo.Dialogs;
using Xunit;
using IOPath = System.IO.Path;

namespace Tests
{
    /// <summary>
    /// The main window's jobs, through its own handlers, as its buttons, menus and keys call them.
    /// </summary>
    public class ComposerFormTests
    {
        /// <summary>
        /// The Guid makes the folder unique to each run; static field initializers run before the
        /// static constructor body, so Home exists before the environment variables point at it.
        /// </summary>
        static readonly string Home = Directory.CreateDirectory(IOPath.Combine(IOPath.GetTempPath(), "composer-" + Guid.NewGuid())).FullName;

        static ComposerFormTests()
        {
            // Settings and the file dialogs' folders are saved under a temporary home.
            foreach (string name in new[] { "HOME", "XDG_CONFIG_HOME", "XDG_DATA_HOME" })
                Environment.SetEnvironmentVariable(name, Home);
        }

        /// <summary>
        /// Reads a member of target by its field name through Composer.Get, such as the form's
        /// private lists and editor.
        /// </summary>
        static T Get<T>(object target, string field) { return Composer.Get<T>(target, field); }

        /// <summary>
        /// Handlers are called with a null sender and EventArgs.Empty, so only handlers that ignore
        /// their sender can be driven this way.
        /// </summary>
        static void Click(ComposerForm form, string handler) { Composer.Call(form, handler, null, EventArgs.Empty); }

        static void Key(ComposerForm form, string list, Keys keys)
        {
            // The handler name is built from the list's name, so Key(form, "lstPaths",
            // Keys.Delete) calls lstPaths_KeyDown with that list as the sender.
            Composer.Call(form, list + "_KeyDown", Get<ListBox>(form, list), new KeyEventArgs(keys));
        }

        /// <summary>Right-clicks the first row of the list of a shown form, which opens its menu, and clicks the menu's entry; the menu is closed then.</summary>
        static void Menu(ComposerForm form, string list, int entry)
        {
            // The point (2, 2) lies inside the list's first row, so the menu entry acts on that
            // row.
            Composer.Call(form, list + "_MouseDown", Get<ListBox>(form, list), new MouseEventArgs(MouseButtons.Right, 1, 2, 2, 0));
            ContextMenuStrip menu = Get<ContextMenuStrip>(form, "popupMenu");
            // The menu is shown at the same point so it is open when the entry is clicked, as it
            // would be for a user.
            menu.Show(Get<ListBox>(form, list), 2, 2);
            Composer.Call(form, "popupMenu_ItemClicked", menu, new ToolStripItemClickedEventArgs(menu.Items[entry]));
            // The item handler itself must hide the menu.
            Assert.False(menu.Visible);
        }

        static Book Book(ComposerForm form) { return Get<Book>(form, "MyBook"); }

        static List<string> Rows(ComposerForm form, string list) { return Get<ListBox>(form, list).Items.Cast<object>().Select(o => o.ToString()).ToList(); }

        static IEnumerable<Control> All(Control control)
        {
            // Walks every nested control depth-first, parent before children, because file dialogs
            // keep their boxes and buttons inside panels.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>Answers a message box with Yes, a file dialog with the file, and runs then on every other window, once each.</summary>
        static Action<Form> Answer(string file = null, Action<Form> then = null)
        {
            HashSet<Form> answered = new HashSet<Form>();
            return form =>
            {
                // HashSet.Add returns false for a form already seen, so each window is answered
                // once even if it is reported again.
                if (!answered.Add(form))
                    return;
                // The message box form is matched by its type name; setting DialogResult on a
                // modal form closes it with that result.
                if (form.GetType().Name == "MessageBoxForm")
                    form.DialogResult = DialogResult.Yes;
                else if (file != null)
                    form.BeginInvoke((Action)delegate
                    {
                        // The exact-type check skips combo boxes derived from ComboBox; the first
                        // plain editable one takes the path.
                        All(form).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        // The first button whose caption contains Open or Save confirms the
                        // dialog.
                        All(form).OfType<Button>().First(b => b.Text.Contains("Open") || b.Text.Contains("Save")).PerformClick();
                    });
                else if (then != null)
                    form.BeginInvoke((Action)delegate
                    {
                        // A window that does not take the answer is closed, so the test goes on to fail.
                        try { then(form); }
                        catch { form.Close(); }
                    });
                else
                    form.Close();
            };
        }

        /// <summary>
        /// Most dialogs approve through btnApproval; callers pass another name for cancel or remove
        /// buttons.
        /// </summary>
        static void Approve(Form dialog, string button = "btnApproval") { Get<Button>(dialog, button).PerformClick(); }

        /// <summary>Clicks the button that opens the export or run menu, then the menu's entry.</summary>
        static List<string> Pick(ComposerForm form, string button, int entry, string file = null)
        {
            // The first call opens popupMenu with the export or run entries; the second clicks one
            // entry by its position.
            Click(form, button);
            ContextMenuStrip menu = Get<ContextMenuStrip>(form, "popupMenu");
            return Dialogs.Answer(() => Composer.Call(form, "popupMenu_ItemClicked", menu, new ToolStripItemClickedEventArgs(menu.Items[entry])), Answer(file));
        }

        [Fact]
        public void StartShowsANewThirtyPageBookOrOpensTheBookGiven()
        {
            // A three-page book with page 2 selected is saved, so opening it should show page 2's
            // text.
            string file = IOPath.Combine(Home, "start.dpc");
            Book saved = new Book(3) { Title = "Saved", RTLText = true };
            saved[2].Display = "<P>Last</P>";
            saved.SelectedPage = 2;
            saved.ComposerSerialization(file);

            using (ComposerForm form = new ComposerForm())
            {
                // A form started without a file creates a new book of 30 pages.
                Assert.Equal(30, Rows(form, "lstPages").Count);
                // Each list's header and the file group name their own panel.
                string[] headers = Enumerable.Range(1, 6).Select(n => Get<XPControlLib.XPHeaderControl>(form, "xpHeaderControl" + n).HeaderText).ToArray();
                Assert.Equal(new[] { "Pages", "Actions", "Text", "Paths", "Items", "Variables" }, headers);
                Assert.Equal("Files", Get<RibbonStyle.TabPanel>(form, "panelSettings").Caption);
            }
            using (ComposerForm form = new ComposerForm(file))
            {
                Assert.Equal("Saved", Book(form).Title);
                Assert.Equal(3, Rows(form, "lstPages").Count);
                Assert.Equal("<P>Last</P>", Get<Design.Editor>(form, "editor1").BodyHtml);
                // The book's right-to-left flag must reach the editor's inner text box.
                Assert.Equal(RightToLeft.Yes, Get<TextBox>(Get<Design.Editor>(form, "editor1"), "text").RightToLeft);
            }
            // A book of a version that is not supported is reported, and a new book is shown.
            saved.SchemaVersion = "Bunny - 9";
            // The same book saved under an unsupported schema version should be refused when
            // opened.
            saved.ComposerSerialization(file);
            ComposerForm refused = null;
            // Exactly one window, captioned "Error", is expected, and the form still comes up with
            // a new 30-page book.
            Assert.Equal(new[] { "Error" }, Dialogs.Answer(() => refused = new ComposerForm(file)));
            using (refused)
                Assert.Equal(30, Rows(refused, "lstPages").Count);
        }

        [Fact]
        public void TextButtonsFormatTheSelectionAndEachPageKeepsItsText()
        {
            using (ComposerForm form = new ComposerForm())
            {
                form.Show();
                TextBox text = Get<TextBox>(Get<Design.Editor>(form, "editor1"), "text");
                text.Text = "Gold #1 now";
                // In "Gold #1 now", the selection (5, 2) covers "#1" and the later selection (0,
                // 4) covers "Gold".
                text.Select(5, 2);
                Composer.Call(form, "btnsText_Click", Get<RibbonStyle.RibbonButton>(form, "btnTextInsertVariable"), EventArgs.Empty);
                text.Select(0, 4);
                // The bold button takes focus first, so the assert below shows that the handler
                // hands focus back to the text.
                Get<RibbonStyle.RibbonButton>(form, "btnTextBold").Focus();
                Composer.Call(form, "btnsText_Click", Get<RibbonStyle.RibbonButton>(form, "btnTextBold"), EventArgs.Empty);
                // The typing goes on in the text, not on the button.
                Assert.True(text.Focused);

                // Changing the page stores the editor's text into page 0 as "<b>Gold</b>
                // &lt;#1&gt; now".
                Get<ListBox>(form, "lstPages").SelectedIndex = 1;
                Assert.Equal("<b>Gold</b> &lt;#1&gt; now", Book(form)[0].Display);
                // The editor now shows page 1, which differs from page 0's stored text.
                Assert.NotEqual(text.Text, Book(form)[0].Display);
                Get<ListBox>(form, "lstPages").SelectedIndex = 0;
                // Returning to page 0 loads its stored text back into the editor.
                Assert.Equal("<b>Gold</b> &lt;#1&gt; now", text.Text);
            }
        }

        [Fact]
        public void SaveWritesTheEditorTextAndOpenBringsTheBookBack()
        {
            string file = IOPath.Combine(Home, "saved.dpc");
            using (ComposerForm form = new ComposerForm())
            {
                Get<Design.Editor>(form, "editor1").BodyHtml = "<P>Kept</P>";
                // The save dialog is answered with the file path, so the editor's text is written
                // with the book.
                Dialogs.Answer(() => Click(form, "btnSave_Click"), Answer(file));
                Get<Design.Editor>(form, "editor1").BodyHtml = "<P>Changed</P>";
                // Page 4 is selected so that the reset of the selection to page 0 on reopening can
                // be seen.
                Get<ListBox>(form, "lstPages").SelectedIndex = 4;

                Dialogs.Answer(() => Click(form, "btnOpen_Click"), Answer(file));
                Assert.Equal("<P>Kept</P>", Get<Design.Editor>(form, "editor1").BodyHtml);
                Assert.Equal(0, Get<ListBox>(form, "lstPages").SelectedIndex);
            }
        }

        [Fact]
        public void ExportWritesTheBookForTheReaderAndAsHtml()
        {
            using (ComposerForm form = new ComposerForm())
            {
                Get<Design.Editor>(form, "editor1").BodyHtml = "<P>Exported</P>";
                // Menu entries 0, 1 and 2 write the reader file, a single HTML file and a folder
                // of pages.
                Pick(form, "btnExport_Click", 0, IOPath.Combine(Home, "book.dps"));
                Pick(form, "btnExport_Click", 1, IOPath.Combine(Home, "book.html"));
                Pick(form, "btnExport_Click", 2, IOPath.Combine(Home, "pages"));

                Assert.True(new FileInfo(IOPath.Combine(Home, "book.dps")).Length > 0);
                Assert.Contains("Exported", File.ReadAllText(IOPath.Combine(Home, "book.html")));
                Assert.Contains("Exported", File.ReadAllText(IOPath.Combine(Home, "pages", "1.html")));
                // The 30 pages of a new book give 31 files in the folder; page files are numbered
                // from 1, as 1.html shows.
                Assert.Equal(31, Directory.GetFiles(IOPath.Combine(Home, "pages")).Length);
            }
        }

        [Fact]
        public void RunStartsTheReaderFromTheWorkingFolderOnTheCurrentPage()
        {
            // A stand-in reader in the working folder records what it is started with.
            string folder = Directory.CreateDirectory(IOPath.Combine(Home, "reader")).FullName;
            // A shell script carries the reader's file name in the working folder; it writes its
            // first three arguments, joined by "|", to its own path plus ".log".
            string reader = IOPath.Combine(folder, "WelmeTra Storyteller.exe"), log = reader + ".log";
            File.WriteAllText(reader, "#!/bin/sh\necho \"$1|$2|$3\" > \"$0.log\"\n");
            // chmod marks the script executable so it can be started as a program.
            Process.Start("chmod", "+x \"" + reader + "\"").WaitForExit();
            string working = Environment.CurrentDirectory;
            using (ComposerForm form = new ComposerForm())
                try
                {
                    // The working directory is shared by the whole process, so the finally block
                    // puts it back even if an assert fails.
                    Environment.CurrentDirectory = folder;
                    Get<ListBox>(form, "lstPages").SelectedIndex = 3;
                    // Running for the reader should open no window at all.
                    Assert.Empty(Pick(form, "btnRunBook_Click", 0));
                }
                finally { Environment.CurrentDirectory = working; }

            // The reader runs on its own process, so the log is polled up to 50 times at 100 ms,
            // which is five seconds.
            for (int wait = 0; wait < 50 && !(File.Exists(log) && new FileInfo(log).Length > 0); wait++)
                System.Threading.Thread.Sleep(100);
            string[] args = File.ReadAllText(log).Trim().Split('|');
            Assert.EndsWith(".dps", args[0]);
            Assert.True(File.Exists(args[0]));
            // The reader gets the exported file, then "debug" and the selected page index 3.
            Assert.Equal(new[] { "debug", "3" }, args.Skip(1));
        }

        [Fact]
        public void RunHtmlWritesTheBookToATemporaryPageForTheBrowser()
        {
            string temp = IOPath.GetTempPath();
            // A snapshot of the temporary folder lets the test find only the entries the run
            // creates.
            List<string> before = Directory.GetFileSystemEntries(temp).ToList();
            using (ComposerForm form = new ComposerForm())
            {
                Get<Design.Editor>(form, "editor1").BodyHtml = "<P>Tried</P>";
                // A browser is started on it, or the failure to start one is reported.
                Pick(form, "btnRunBook_Click", 1);
                Pick(form, "btnRunBook_Click", 2);
            }
            List<string> made = Directory.GetFileSystemEntries(temp).Except(before).ToList();
            // Entry 1 should create a new .html file and entry 2 a new folder whose 1.html holds
            // the page text.
            Assert.Contains(made, f => f.EndsWith(".html") && File.ReadAllText(f).Contains("Tried"));
            Assert.Contains(made, f => File.Exists(IOPath.Combine(f, "1.html")) && File.ReadAllText(IOPath.Combine(f, "1.html")).Contains("Tried"));
        }

        [Fact]
        public void NewBookTakesItsPropertiesAndTheEditorFollowsItsDirection()
        {
            using (ComposerForm form = new ComposerForm())
            {
                form.Show();
                Book old = Book(form);
                Dialogs.Answer(() => Click(form, "btnNewBook_Click"), Answer(then: d =>
                {
                    Get<TextBox>(d, "tbTitle").Text = "Fresh";
                    Get<TextBox>(d, "tbPages").Text = "5";
                    Get<CheckBox>(d, "cbRTL").Checked = true;
                    Approve(d);
                }));
                // The main window must be enabled again once the new-book dialog closes.
                Assert.True(form.Enabled);
                Assert.NotSame(old, Book(form));
                Assert.Equal("Fresh", Book(form).Title);
                Assert.Equal(5, Rows(form, "lstPages").Count);
                Assert.Equal(RightToLeft.Yes, Get<TextBox>(Get<Design.Editor>(form, "editor1"), "text").RightToLeft);
            }
        }

        [Fact]
        public void CancellingANewBookLeavesTheOpenBooksActionsAndRulePathsWorking()
        {
            using (ComposerForm form = new ComposerForm())
            {
                Book book = Book(form);
                book.AddItem("Key", "", -1);
                book.AddVariable("Gold", 5);
                book[0].AddAction(new PageAction(PageAction.Action.GiveItem, book.Items[0], "1", 0));
                // The rule path sends the reader to page 1 when the check passes and to page 2
                // when it fails.
                book[0].AddRulePath_Var(new RulePath_VariableCheck { Display = "Pay", Variable = book.Variables[0], Operator = ">", Expression = "1", CorrectDestination = 1, FailedDestination = 2 }, book);

                // The new-book dialog is cancelled, so the open book must stay in place.
                Dialogs.Answer(() => Click(form, "btnNewBook_Click"), Answer(then: d => Approve(d, "btnCancel")));
                Assert.Same(book, Book(form));
                Assert.Equal("1: Give item = Key (1)", book[0].Actions[0].DisplayString);
                // Displays count from one: action index 0 shows as "1:", and destinations 1 and 2
                // show as "2 : 3".
                Assert.Equal("Pay = 2 : 3", book[0].Paths[0].StringDisplay);
            }
        }

        [Fact]
        public void PropertiesShrinkingBelowTheSelectedPageRemovesTheRelationsToRemovedPages()
        {
            using (ComposerForm form = new ComposerForm())
            {
                // One path leads beyond the ten pages that will remain and one leads inside them.
                Book(form)[0].AddPath("Far", 27);
                Book(form)[0].AddPath("Near", 3);
                // The selected page, 25, will no longer exist after shrinking.
                Get<ListBox>(form, "lstPages").SelectedIndex = 25;
                Dialogs.Answer(() => Click(form, "btnProperties_Click"), Answer(then: d =>
                {
                    // The properties dialog comes first; the relations dialog for paths into
                    // removed pages follows and is answered with btnRemove.
                    if (d is Preference)
                    {
                        Get<TextBox>(d, "tbPages").Text = "10";
                        Approve(d);
                    }
                    else Approve(d, "btnRemove");
                }));
                Assert.Equal(10, Rows(form, "lstPages").Count);
                // With page 25 gone, the selection is expected on the last remaining page, index
                // 9.
                Assert.Equal(9, Get<ListBox>(form, "lstPages").SelectedIndex);
                // "Far" led to page 27 and is removed, while "Near" leads to page 3 and stays.
                Assert.Equal(new[] { "Near" }, Book(form)[0].Paths.Select(p => p.Display));
            }
        }

        [Fact]
        public void ExporterPhrasesOpensItsDialog()
        {
            using (ComposerForm form = new ComposerForm())
                Assert.Single(Dialogs.Answer(() => Click(form, "btnExporterPhrasersConfig_Click")));
        }

        [Fact]
        public void AboutOpensAndHelpStartsTheBrowserOrFailsToTheErrorReport()
        {
            using (ComposerForm form = new ComposerForm())
            {
                Assert.Equal(new[] { "About" }, Dialogs.Answer(() => Click(form, "btnAbout_Click"), Answer(then: d => Approve(d))));
                // Program hands what the handler throws to ExceptionReport.
                Exception error = Record.Exception(() => Click(form, "btnHelp_Click"));
                // Either a browser starts and nothing is thrown, or the recorded exception's
                // InnerException is the Win32Exception from failing to start one.
                Assert.True(error == null || error.InnerException is Win32Exception);
            }
        }

        [Fact]
        public void PathsMoveDuplicateAndRemoveByButtonsKeysAndMenu()
        {
            using (ComposerForm form = new ComposerForm())
            {
                form.Show();
                Page page = Book(form).CurrentPage;
                ListBox paths = Get<ListBox>(form, "lstPaths");
                page.AddPath("A", 1);
                page.AddPath("B", 2);
                // The path list is refilled from the page so its rows match the two new paths.
                page.FillPathsInListBox(paths);

                paths.SelectedIndex = 0;
                // Moving A down gives B, A, and the selection follows A to index 1, so Ctrl+D
                // duplicates A after it.
                Click(form, "btnPathDown_Click");
                Key(form, "lstPaths", Keys.Control | Keys.D);
                Assert.Equal(new[] { "B", "A", "A" }, page.Paths.Select(p => p.Display));
                paths.SelectedIndex = 1;
                // A moves up to index 0 with the selection, so Delete removes it, leaving B, A.
                Click(form, "btnPathUp_Click");
                Key(form, "lstPaths", Keys.Delete);
                Assert.Equal(new[] { "B", "A" }, page.Paths.Select(p => p.Display));
                // Entry 10 acts on the first row, B, and is expected to remove it.
                Menu(form, "lstPaths", 10);
                Assert.Equal(new[] { "A" }, page.Paths.Select(p => p.Display));
                Assert.Single(Rows(form, "lstPaths"));
                // A copied path pasted twice gives two paths of their own.
                Composer.Set(form, "DreamClipBoard", new BraneTec.Path("C", 3, 0));
                Composer.Call(form, "PastePath");
                Composer.Call(form, "PastePath");
                Assert.NotSame(page.Paths[1], page.Paths[2]);
                // Pasted paths are renumbered in list order, 0 to 2.
                Assert.Equal(new[] { 0, 1, 2 }, page.Paths.Select(p => p.index));
            }
        }

        [Fact]
        public void ActionsAddAndEditThroughTheItemDialogThenMoveDuplicateAndRemove()
        {
            using (ComposerForm form = new ComposerForm())
            {
                form.Show();
                Page page = Book(form).CurrentPage;
                ListBox actions = Get<ListBox>(form, "lstActions");
                Book(form).AddItem("Key", "", -1);
                // DisableSave takes index 0, so the action added through the dialog lands at index
                // 1.
                page.AddAction(new PageAction(PageAction.Action.DisableSave));
                Dialogs.Answer(() => Click(form, "ItemAction_Click"), Answer(then: d =>
                {
                    Get<ListBox>(d, "lstItems").SelectedIndex = 0;
                    Get<RadioButton>(d, "GiveItem").Checked = true;
                    Get<TextBox>(d, "tbAmount").Text = "2";
                    Approve(d);
                }));
                Assert.Equal(PageAction.Action.GiveItem, page.Actions[1].Task);

                actions.SelectedIndex = 1;
                // Moving the give action up puts it first, so the double-click below edits it.
                Click(form, "btnActionUp_Click");
                Dialogs.Answer(() => Composer.Call(form, "lstActions_MouseDoubleClick", actions, new MouseEventArgs(MouseButtons.Left, 2, 2, 2, 0)),
                    Answer(then: d => { Get<TextBox>(d, "tbAmount").Text = "5"; Approve(d); }));
                Assert.Equal("5", page.Actions[0].SubjectString);
                // Menu entry 3 on the first row is expected to leave the order GiveItem,
                // DisableSave, GiveItem.
                Menu(form, "lstActions", 3);
                Assert.Equal("GiveItem DisableSave GiveItem", string.Join(" ", page.Actions.Select(a => a.Task)));
                actions.SelectedIndex = 1;
                // Index 1 is DisableSave, so deleting it leaves the two give actions and the move
                // down keeps them both.
                Key(form, "lstActions", Keys.Delete);
                Click(form, "btnActionDown_Click");
                Assert.Equal(2, page.Actions.Count(a => a.Task == PageAction.Action.GiveItem));
                Assert.Equal(2, Rows(form, "lstActions").Count);
            }
        }

        [Fact]
        public void VariablesAddEditByEnterAndRemoveWithTheirRelations()
        {
            using (ComposerForm form = new ComposerForm())
            {
                ListBox variables = Get<ListBox>(form, "lstCustomVariables");
                Dialogs.Answer(() => Click(form, "btnAddVariable_Click"), Answer(then: d =>
                {
                    Get<TextBox>(d, "tbVarName").Text = "Gold";
                    Get<ComboBox>(d, "cbVarValue").Text = "5";
                    Approve(d);
                }));
                // The action refers to the new variable, so the rename and removal below must show
                // up there.
                Book(form).CurrentPage.AddAction(new PageAction(PageAction.Action.NumEquals, Book(form).Variables[0], "1", 0));
                string shown = null;
                variables.SelectedIndex = 0;
                // Enter on a selected variable opens its edit dialog filled with the current name.
                Dialogs.Answer(() => Key(form, "lstCustomVariables", Keys.Enter), Answer(then: d =>
                {
                    shown = Get<TextBox>(d, "tbVarName").Text;
                    Get<TextBox>(d, "tbVarName").Text = "Coins";
                    Approve(d);
                }));
                Assert.Equal("Gold", shown);
                Assert.Equal("Coins", Book(form).Variables[0].Name);
                // The action row shows the new name, so it is rebuilt from the renamed variable.
                Assert.Contains("Coins", Rows(form, "lstActions").Single());
                variables.SelectedIndex = 0;
                // Removing through the relations dialog's btnRemove also deletes the action that
                // refers to the variable.
                Dialogs.Answer(() => Click(form, "btnRemoveVariable_Click"), Answer(then: d => Approve(d, "btnRemove")));
                Assert.Empty(Book(form).Variables);
                Assert.Empty(Book(form).CurrentPage.Actions);
                Assert.Empty(Rows(form, "lstCustomVariables"));
            }
        }

        [Fact]
        public void RemovingAReferencedItemJumpsToItsRelationOrRemovesThem()
        {
            using (ComposerForm form = new ComposerForm())
            {
                Book book = Book(form);
                book.AddItem("Key", "", -1);
                // The item's only reference is an action on page 3, so its relation row points at
                // page 3, action 0.
                book[3].AddAction(new PageAction(PageAction.Action.GiveItem, book.Items[0], "1", 0));
                book.FillItemsInListBox(Get<ListBox>(form, "lstItems"));
                Get<ListBox>(form, "lstItems").SelectedIndex = 0;
                string jumped = null;
                Dialogs.Answer(() => Click(form, "btnRemoveItem_Click"), Answer(then: d =>
                {
                    Get<ListView>(d, "lvRelations").Items[0].Selected = true;
                    Composer.Call(d, "lvRelations_ItemActivate", null, EventArgs.Empty);
                    // While the dialog is still open, activating the row is expected to move the
                    // main form to page 3 and select action 0.
                    jumped = Get<ListBox>(form, "lstPages").SelectedIndex + "," + Get<ListBox>(form, "lstActions").SelectedIndex;
                    // The dialog is closed through its "vtnCancel" button, which keeps the item.
                    Approve(d, "vtnCancel");
                }));
                Assert.Equal("3,0", jumped);
                Assert.Single(book.Items);

                Get<ListBox>(form, "lstItems").SelectedIndex = 0;
                // The Delete key goes through the same relations dialog as the remove button.
                Dialogs.Answer(() => Key(form, "lstItems", Keys.Delete), Answer(then: d => Approve(d, "btnRemove")));
                Assert.Empty(book.Items);
                Assert.Empty(book[3].Actions);
            }
        }

        [Fact]
        public void CtrlSCopiesThePageToTheMarkedPages()
        {
            using (ComposerForm form = new ComposerForm())
            {
                Get<Design.Editor>(form, "editor1").BodyHtml = "<P>Twin</P>";
                Dialogs.Answer(() => Key(form, "lstPages", Keys.Control | Keys.S), Answer(then: d =>
                {
                    // Row 5 is ticked, so page 0's text is copied to page 5.
                    Get<ListView>(d, "lvPages").Items[5].Checked = true;
                    Approve(d, "btnDuplicate");
                }));
                Assert.Equal("<P>Twin</P>", Book(form)[5].Display);
                // The copy keeps the target page's own index, 5, rather than page 0's.
                Assert.Equal(5, Book(form)[5].Index);
            }
        }
    }
}
