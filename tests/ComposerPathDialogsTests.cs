/*
 * Exercises the composer's path, item, page-name, rule-path and open-path dialogs over a small
 * sample book, the way a user would. Use shows each dialog modally through Dialogs.Answer, and the
 * fill callback sets controls by their field names. Some tests click approve early inside fill to
 * capture a refused approval's warning, then correct the input so that Use's final click closes
 * the dialog. The assertions then read the dialog's result properties after ShowDialog returns. In
 * every case traced here, entry 0 of a destination box is the previous page (-2), and entry n is
 * page n-1.
 */
using System.Windows.Forms;
using BraneTec;
using BrareVo.Dialogs;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The composer's path, item and page-name dialogs, filled and approved as a user would; their
    /// results are read as ComposerForm reads them.
    /// </summary>
    public class ComposerPathDialogsTests
    {
        /// <summary>
        /// Builds the book from Book(4), whose pages 0 to 3 the tests index. Key is item 0 with use
        /// page 2, Gold is variable 0 with value 5, and Door is variable 1 with value false.
        /// </summary>
        static Book Sample()
        {
            Book book = new Book(4);
            book.AddItem("Key", "A brass key", 2);
            book.AddVariable("Gold", 5);
            book.AddVariable("Door", false);
            return book;
        }

        /// <summary>
        /// Reaches a dialog control by its field name through Composer.Get, so the tests set the
        /// same controls that the dialog's handlers read.
        /// </summary>
        static T Field<T>(Form form, string name)
        {
            return Composer.Get<T>(form, name);
        }

        static void Approve(Form form)
        {
            // Clicking approval runs the dialog's own checks. A refused approval leaves the form
            // open with its warning shown, and the tests rely on that to read the message.
            Field<Button>(form, "btnApproval").PerformClick();
        }

        /// <summary>
        /// Shows the dialog; fill sets its controls, then approve is clicked.
        /// </summary>
        static void Use(Form dialog, System.Action<Form> fill)
        {
            // ShowDialog blocks the test thread, so fill and the closing approval run from the
            // timer in Dialogs.Answer once the modal form is visible.
            Dialogs.Answer(() => dialog.ShowDialog(), form => { fill(form); Approve(form); });
        }

        static string Error(Form form)
        {
            Label warning = Field<Label>(form, "warningLabel1");
            // A warning counts only while both the label and the form are visible, so reading it
            // after the dialog has closed yields null.
            return warning.Visible && form.Visible ? warning.Text : null;
        }

        [Fact]
        public void PathDialogAsksForADescriptionThenLeadsToThePreviousPage()
        {
            PathDialog dialog = new PathDialog(Sample());
            string error = null;
            Use(dialog, form =>
            {
                // Approving with a destination but no description must be refused. The warning
                // captured here shows that the early click did not close the form.
                Field<ComboBox>(form, "cbDestination").SelectedIndex = 0;
                Approve(form);
                error = Error(form);
                Field<TextBox>(form, "tbDescription").Text = "Go back";
            });

            Assert.Equal("A description is required.", error);
            Assert.True(dialog.ClickedAdd);
            Assert.Equal("Go back", dialog.Description);
            // List index 0, the entry before the pages, is stored as -2, which stands for the
            // previous page.
            Assert.Equal(-2, dialog.Destination);
        }

        [Fact]
        public void PathDialogEditsThePathsValues()
        {
            Book book = Sample();
            // The path leads to page 1, so the destination box opens on book[1]'s DisplayString.
            // Choosing list index 4 stores page 3, one less, because the first entry is the
            // previous page.
            PathDialog dialog = new PathDialog(new Path("Walk on", 1, 0), book);
            string shown = null;
            Use(dialog, form =>
            {
                shown = Field<TextBox>(form, "tbDescription").Text + " " + Field<ComboBox>(form, "cbDestination").Text;
                Field<ComboBox>(form, "cbDestination").SelectedIndex = 4;
            });

            Assert.Equal("Walk on " + book[1].DisplayString, shown);
            Assert.Equal("Walk on", dialog.Description);
            Assert.Equal(3, dialog.Destination);
        }

        [Fact]
        public void ItemDialogAsksForANameThenAddsAnItemThatLeadsToAPage()
        {
            ItemDialog dialog = new ItemDialog(Sample());
            string error = null;
            Use(dialog, form =>
            {
                // Approving before any name is typed is refused with the name warning. After that,
                // list index 2 becomes usage destination 1.
                Approve(form);
                error = Error(form);
                Field<TextBox>(form, "tbItemLabel").Text = "Lamp";
                Field<TextBox>(form, "tbDescription").Text = "An oil lamp";
                Field<CheckBox>(form, "ckbUsable").Checked = true;
                Field<ComboBox>(form, "cbDestination").SelectedIndex = 2;
            });

            Assert.Equal("An item name is required.", error);
            Assert.True(dialog.ClickedAdd);
            Assert.Equal("Lamp An oil lamp 1", dialog.ItemLabel + " " + dialog.ItemDescription + " " + dialog.ItemUsageDestination);
        }

        [Fact]
        public void ItemDialogEditsTheItemAndMakesItUnusable()
        {
            Book book = Sample();
            // The dialog edits the book's item 0, Key, whose use page 2 is shown in the
            // destination box. Clearing usable turns the stored destination into -1, while the
            // label stays Key.
            ItemDialog dialog = new ItemDialog(book.Items[0], book);
            string shown = null;
            Use(dialog, form =>
            {
                shown = Field<TextBox>(form, "tbItemLabel").Text + " " + Field<TextBox>(form, "tbDescription").Text + " " + Field<ComboBox>(form, "cbDestination").Text;
                Field<CheckBox>(form, "ckbUsable").Checked = false;
            });

            Assert.Equal("Key A brass key " + book[2].DisplayString, shown);
            Assert.Equal("Key", dialog.ItemLabel);
            Assert.Equal(-1, dialog.ItemUsageDestination);
        }

        [Fact]
        public void PageNameDialogRenamesThePage()
        {
            Book book = Sample();
            book[1].PageLabel = "Hall";
            PageNameDialog dialog = new PageNameDialog(book[1]);
            string shown = null;
            Use(dialog, form =>
            {
                // The text box opens on the page's current label, and the result is whatever the
                // box holds when approval closes the dialog.
                shown = Field<TextBox>(form, "tbPageLabel").Text;
                Field<TextBox>(form, "tbPageLabel").Text = "Great hall";
            });

            Assert.Equal("Hall", shown);
            Assert.True(dialog.ClickedAdd);
            Assert.Equal("Great hall", dialog.PageLabel);
        }

        [Fact]
        public void RulePathDialogAddsAnItemRule()
        {
            RulePathDialog dialog = new RulePathDialog(Sample());
            Use(dialog, form =>
            {
                Field<TextBox>(form, "tbDescription").Text = "Unlock";
                // With the variable radio left unset, subject index 0 picks the item Key.
                // cbCorrect index 2 and cbFailed index 4 become pages 1 and 3.
                Field<ListBox>(form, "lstSubjects").SelectedIndex = 0;
                Field<CheckBox>(form, "ckbHasItem").Checked = false;
                Field<ComboBox>(form, "cbCorrect").SelectedIndex = 2;
                Field<ComboBox>(form, "cbFailed").SelectedIndex = 4;
                Field<CheckBox>(form, "ckbHide").Checked = false;
            });

            RulePath_ItemPosession rule = Assert.IsType<RulePath_ItemPosession>(dialog.RulePath);
            Assert.Equal("Unlock Key False 1 3 False", string.Join(" ", rule.Display, rule.Item.ItemName, rule.HasItem, rule.CorrectDestination, rule.FailedDestination, rule.HideWhenRuleFailed));
        }

        [Fact]
        public void RulePathDialogShowsABadExpressionsErrorThenAddsAVariableRule()
        {
            Book book = Sample();
            string expected;
            // The expected warning is DreamMathParser's own message for the same incomplete text,
            // so the test does not fix that wording.
            Assert.False(new DreamMathParser().ExpressionIsValid("#1+", book, out expected));
            RulePathDialog dialog = new RulePathDialog(book);
            string error = null;
            Use(dialog, form =>
            {
                Field<TextBox>(form, "tbDescription").Text = "Pay";
                // Choosing the variable radio first makes subject index 0 Gold. '#1+' is refused
                // with the parser's message, '#1+2' then passes, and cbFailed index 0 is stored as
                // -2.
                Field<RadioButton>(form, "rbVariable").Checked = true;
                Field<ListBox>(form, "lstSubjects").SelectedIndex = 0;
                Field<ComboBox>(form, "cbOperator").SelectedItem = ">=";
                Field<ComboBox>(form, "cbValue").Text = "#1+";
                Field<ComboBox>(form, "cbCorrect").SelectedIndex = 2;
                Field<ComboBox>(form, "cbFailed").SelectedIndex = 0;
                Approve(form);
                error = Error(form);
                Field<ComboBox>(form, "cbValue").Text = "#1+2";
            });

            Assert.Equal(expected, error);
            RulePath_VariableCheck rule = Assert.IsType<RulePath_VariableCheck>(dialog.RulePath);
            Assert.Equal("Pay Gold >= #1+2 1 -2", string.Join(" ", rule.Display, rule.Variable.Name, rule.Operator, rule.Expression, rule.CorrectDestination, rule.FailedDestination));
        }

        [Fact]
        public void RulePathDialogEditsASwitchRuleAndKeepsItsIndex()
        {
            Book book = Sample();
            // The rule being edited carries index 3, and the result must keep it unchanged.
            RulePath_VariableCheck old = new RulePath_VariableCheck { Display = "Open", Variable = book.Variables[1], Operator = "=", Expression = "On", CorrectDestination = 1, FailedDestination = 2, index = 3 };
            RulePathDialog dialog = new RulePathDialog(book, old);
            string shown = null;
            Use(dialog, form =>
            {
                shown = Field<ListBox>(form, "lstSubjects").Text + " " + Field<ComboBox>(form, "cbValue").Text + " " + Field<ComboBox>(form, "cbFailed").Text;
                // For the switch Door, the value box opens on 'On' and its entry 0 is 'Off'. That
                // becomes the new expression, while display, operator, destinations and index stay
                // as they were.
                Field<ComboBox>(form, "cbValue").SelectedIndex = 0;
            });

            Assert.Equal(book.Variables[1].StringDisplay + " On " + book[2].DisplayString, shown);
            RulePath_VariableCheck rule = Assert.IsType<RulePath_VariableCheck>(dialog.RulePath);
            Assert.Equal("Open Door = Off 1 2 3", string.Join(" ", rule.Display, rule.Variable.Name, rule.Operator, rule.Expression, rule.CorrectDestination, rule.FailedDestination, rule.index));
        }

        static string Answers(OpenPath path)
        {
            // Renders each answer as its text and destination, joined in list order, so one string
            // compares the whole answer list.
            return string.Join(", ", path.Answers.ConvertAll(answer => answer.AnswerString + " " + answer.Destination));
        }

        /// <summary>
        /// listIndex is a position in the answer destination box, not a page number. Entry 0 is -2,
        /// and entry n is page n-1.
        /// </summary>
        static void AddAnswer(Form form, string answer, int listIndex)
        {
            Field<TextBox>(form, "tbAnswer").Text = answer;
            Field<ComboBox>(form, "cbAnswerDestination").SelectedIndex = listIndex;
            Field<Button>(form, "btnAddAnswer").PerformClick();
        }

        [Fact]
        public void OpenPathDialogAddsAPathWithItsAnswersAtTheNextIndex()
        {
            Book book = Sample();
            // The current page already holds one path, so the new open path must be given index 1.
            book.CurrentPage.AddPath("Walk on", 1);
            OpenPathDialog dialog = new OpenPathDialog(book);
            string error = null;
            Use(dialog, form =>
            {
                Field<TextBox>(form, "tbDescription").Text = "Say the word";
                Field<ComboBox>(form, "cbDefault").SelectedIndex = 4;
                AddAnswer(form, "Open", 2);
                // 'OPEN' differs from 'Open' only in letter case and is refused with the duplicate
                // warning, which is read at once while the form still shows it.
                AddAnswer(form, "OPEN", 3);
                error = Error(form);
                AddAnswer(form, "Shut", 0);
                AddAnswer(form, "Wait", 1);
                // The list now holds Open, Shut and Wait, because OPEN was never added. Index 2
                // removes Wait, which leaves 'Open 1, Shut -2'.
                Field<ListBox>(form, "lstAnswers").SelectedIndex = 2;
                Field<Button>(form, "btnRemoveAnswer").PerformClick();
            });

            Assert.Equal("This answer already exists.", error);
            Assert.True(dialog.ClickedAdd);
            Assert.Equal("Say the word 3 1", dialog.OpenPath.Display + " " + dialog.OpenPath.DefaultDestination + " " + dialog.OpenPath.index);
            Assert.Equal("Open 1, Shut -2", Answers(dialog.OpenPath));
        }

        [Fact]
        public void OpenPathDialogEditsACopyOfThePath()
        {
            Book book = Sample();
            // Default page 3, index 2 and one answer, Open to page 2. The answer list shows that
            // answer as 'Open = 3'.
            OpenPath old = new OpenPath("Say the word", 3, 2);
            old.AddAnswer("Open", 2);
            OpenPathDialog dialog = new OpenPathDialog(old, book);
            string shown = null;
            Use(dialog, form =>
            {
                shown = Field<TextBox>(form, "tbDescription").Text + " " + Field<ComboBox>(form, "cbDefault").Text + " " + Field<ListBox>(form, "lstAnswers").Items[0];
                Field<ListBox>(form, "lstAnswers").SelectedIndex = 0;
                Field<Button>(form, "btnRemoveAnswer").PerformClick();
                AddAnswer(form, "Close", 1);
            });

            Assert.Equal("Say the word " + book[3].DisplayString + " Open = 3", shown);
            Assert.Equal("Say the word 3 2", dialog.OpenPath.Display + " " + dialog.OpenPath.DefaultDestination + " " + dialog.OpenPath.index);
            Assert.Equal("Close 0", Answers(dialog.OpenPath));
            // The path handed to the dialog still holds only its first answer, so the dialog edits
            // a copy.
            Assert.Equal("Open 2", Answers(old));
        }
    }
}
