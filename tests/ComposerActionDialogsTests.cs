/*
 * Each test builds a dialog over a two-page book, shows it modally, and sets its controls by name
 * in the Show callback as a user would. It then clicks approval or cancel and checks the
 * properties the composer reads from the dialog afterwards. A dialog that refuses its input stays
 * open, so a test can read its warning label, change the input and approve again in the same pass.
 * Dialogs that edit an existing action are given that action, and the tests check that they keep
 * its index.
 */
using System.Windows.Forms;
using BraneTec;
using BrareVo.Dialogs;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The action and exporter dialogs, filled and approved as a user does, read as ComposerForm
    /// reads them.
    /// </summary>
    public class ComposerActionDialogsTests
    {
        static T Find<T>(Form form, string name) where T : Control
        {
            // The search covers nested containers too; a name that matches nothing throws
            // IndexOutOfRangeException on [0].
            return (T)form.Controls.Find(name, true)[0];
        }

        static void Approve(Form form)
        {
            Find<Button>(form, "btnApproval").PerformClick();
        }

        /// <summary>
        /// Shows the dialog and fills it once; a dialog still open after that is closed.
        /// </summary>
        static void Show(Form dialog, System.Action<Form> fill)
        {
            // An accepted approval closes the form itself, but a refused one leaves it visible;
            // without the Close here, ShowDialog would not return.
            Dialogs.Answer(() => dialog.ShowDialog(), form => { fill(form); if (form.Visible) form.Close(); });
        }

        static Book Sample()
        {
            // The Key has no destination; Gold is #1, a number, and Door is #2, a switch.
            Book book = new Book(2);
            book.AddItem("Key", "A brass key", -1);
            book.AddVariable("Gold", 5);
            book.AddVariable("Door", false);
            return book;
        }

        [Fact]
        public void SaveDialogGivesTheChosenSaveAction()
        {
            ActionSaveDialog dialog = new ActionSaveDialog();
            Show(dialog, form => { Find<RadioButton>(form, "rbSavePoint").Checked = true; Approve(form); });

            Assert.True(dialog.ClickedAdd);
            Assert.Equal(PageAction.Action.SavePoint, dialog.Action.Task);
            dialog.Dispose();
        }

        [Fact]
        public void ChangeVariableDialogGivesACheckedExpressionForANumber()
        {
            Book book = Sample();
            string expected, shown = null;
            // The book has only two variables, so #3 names none, and the warning the dialog shows
            // must be the parser's own message for that text.
            new DreamMathParser().ExpressionIsValid("#1+#3", book, out expected);
            ActionChangeVariableDialog dialog = new ActionChangeVariableDialog(book);
            Show(dialog, form =>
            {
                Find<ListBox>(form, "lstVariables").SelectedIndex = 0;
                Find<ComboBox>(form, "cbValue").Text = "#1+#3";
                Approve(form);
                shown = Find<Label>(form, "warningLabel1").Text;
                // This second text is accepted on approval and kept as typed.
                Find<ComboBox>(form, "cbValue").Text = "#1+@6";
                Approve(form);
            });

            Assert.Equal(expected, shown);
            Assert.True(dialog.ClickedAdd);
            Assert.Equal(PageAction.Action.NumEquals, dialog.ActionType);
            // 0 is Gold, the selected list entry.
            Assert.Equal(0, dialog.VarIndex);
            Assert.Equal("#1+@6", dialog.Equation);
            dialog.Dispose();
        }

        [Fact]
        public void ChangeVariableDialogEditsASwitchWithOnOrOff()
        {
            Book book = Sample();
            string shown = null;
            // This edits Door's action, which sets it On and sits at index 3.
            ActionChangeVariableDialog dialog = new ActionChangeVariableDialog(book, new PageAction(PageAction.Action.BoolEquals, book.Variables[1], "On", 3));
            Show(dialog, form =>
            {
                shown = Find<ComboBox>(form, "cbValue").Text;
                // For a switch, the value list holds Off first.
                Find<ComboBox>(form, "cbValue").SelectedIndex = 0;
                Approve(form);
            });

            Assert.Equal("On", shown);
            Assert.True(dialog.ClickedAdd);
            Assert.Equal(PageAction.Action.BoolEquals, dialog.ActionType);
            Assert.Equal(1, dialog.VarIndex);
            Assert.Equal("Off", dialog.Equation);
            // The edited action's index is kept.
            Assert.Equal(3, dialog.ActionIndex);
            dialog.Dispose();
        }

        [Fact]
        public void DynamicTextDialogGivesAnItemCondition()
        {
            Book book = Sample();
            // With one action already on the page, the new one gets index 1.
            book.CurrentPage.AddAction(new PageAction(PageAction.Action.SavePoint));
            ActionDynamicTextDialog dialog = new ActionDynamicTextDialog(book);
            Show(dialog, form =>
            {
                Find<TextBox>(form, "tbTag").Text = "held";
                Find<TextBox>(form, "tbText").Text = "No key";
                Find<RadioButton>(form, "rbItem").Checked = true;
                Find<ListBox>(form, "lstSubject").SelectedIndex = 0;
                // An unchecked Held box is stored as "N" in SubjectString.
                Find<CheckBox>(form, "ckbHeld").Checked = false;
                Approve(form);
            });

            Assert.True(dialog.ClickedAdd);
            Assert.Equal(PageAction.Action.DynamicTextUseItem, dialog.Action.Task);
            Assert.Same(book.Items[0], dialog.Action.Subject);
            Assert.Equal("N", dialog.Action.SubjectString);
            Assert.Equal("held", dialog.Action.SubjectString2);
            Assert.Equal("No key", dialog.Action.SubjectString3);
            Assert.Equal(1, dialog.Action.index);
            dialog.Dispose();
        }

        [Fact]
        public void DynamicTextDialogEditsAVariableConditionAsOperatorAndValue()
        {
            Book book = Sample();
            // SubjectString holds the operator and the value joined by a comma; the dialog splits
            // them into its two boxes when it opens.
            PageAction action = new PageAction(PageAction.Action.DynamicTextUseVar, book.Variables[0], ">=,#1+2", "rich", "Rich", 0);
            book.CurrentPage.AddAction(action);
            string shown = null;
            ActionDynamicTextDialog dialog = new ActionDynamicTextDialog(book, action);
            Show(dialog, form =>
            {
                shown = Find<TextBox>(form, "tbTag").Text + " " + Find<ComboBox>(form, "cbOperator").Text + " " + Find<ComboBox>(form, "cbValue").Text;
                // Entry 1 is Door and value entry 1 is On. The condition is saved as "=,On", so
                // the operator becomes = for a switch even though it was >=.
                Find<ListBox>(form, "lstSubject").SelectedIndex = 1;
                Find<ComboBox>(form, "cbValue").SelectedIndex = 1;
                Approve(form);
            });

            Assert.Equal("rich >= #1+2", shown);
            Assert.True(dialog.ClickedAdd);
            Assert.Equal(PageAction.Action.DynamicTextUseVar, dialog.Action.Task);
            Assert.Same(book.Variables[1], dialog.Action.Subject);
            Assert.Equal("=,On", dialog.Action.SubjectString);
            Assert.Equal("Rich", dialog.Action.SubjectString3);
            dialog.Dispose();
        }

        [Fact]
        public void DynamicTextDialogRefusesATextThatLoops()
        {
            Book book = Sample();
            // Tag a's text already names tag b.
            book.CurrentPage.AddAction(new PageAction(PageAction.Action.DynamicTextUseNone) { SubjectString2 = "a", SubjectString3 = "see <+b>" });
            ActionDynamicTextDialog dialog = new ActionDynamicTextDialog(book);
            string shown = null;
            Show(dialog, form =>
            {
                Find<TextBox>(form, "tbTag").Text = "b";
                // With b naming a, the loop a to b to a closes, so approval is refused with a
                // visible warning.
                Find<TextBox>(form, "tbText").Text = "back to <+a>";
                Approve(form);
                // The warning is read only while visible, so a hidden label leaves null and the
                // Contains assert fails.
                shown = Find<Label>(form, "warningLabel1").Visible ? Find<Label>(form, "warningLabel1").Text : null;
            });

            Assert.Contains("loop", shown);
            Assert.False(dialog.ClickedAdd);
            dialog.Dispose();

            // The same tag named twice is no loop.
            dialog = new ActionDynamicTextDialog(book);
            Show(dialog, form =>
            {
                Find<TextBox>(form, "tbTag").Text = "c";
                // Naming one tag twice, with no cycle, is accepted.
                Find<TextBox>(form, "tbText").Text = "<+a> and <+a>";
                Approve(form);
            });
            Assert.True(dialog.ClickedAdd);
            dialog.Dispose();
        }

        [Fact]
        public void ExportConfigDialogEditsTheBooksPhrasesSwitchesAndStyles()
        {
            Book book = Sample();
            bool unsupportedEditable = true;
            ExportConfigDialog dialog = new ExportConfigDialog(book);
            Show(dialog, form =>
            {
                ListBox phrases = Find<ListBox>(form, "lstPhrases");
                // A phrase edit is stored in the selected phrase and stays after the selection
                // moves on, as the RegularPath assert shows.
                phrases.SelectedItem = book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.RegularPath];
                Find<TextBox>(form, "tbPhrase").Text = "Go [1] ([2])";
                phrases.SelectedItem = book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.OpenPath];
                // For OpenPath, the ignore box is disabled.
                unsupportedEditable = Find<CheckBox>(form, "ckbIgnore").Enabled;
                phrases.SelectedItem = book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.CubeMark];
                // The ignore box applies only to the selected phrase; RegularPath keeps its own
                // flag.
                Find<CheckBox>(form, "ckbIgnore").Checked = true;
                // Inverting the book's current value makes the change visible whatever the default
                // is.
                Find<CheckBox>(form, "ckbMixPages").Checked = !book.ExportConfig.MixPages;
                Find<TextBox>(form, "tbCssTd").Text = "padding: 1px;";
                Approve(form);
            });

            Assert.False(unsupportedEditable);
            Assert.Equal("Go [1] ([2])", book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.RegularPath].PhraseString);
            Assert.True(book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.CubeMark].IsPhraseIgnored);
            Assert.False(book.ExportConfig.ExporterPhrases[ExporterPhrase.Phrases.RegularPath].IsPhraseIgnored);
            // A fresh Sample gives the default to compare with.
            Assert.Equal(!Sample().ExportConfig.MixPages, book.ExportConfig.MixPages);
            Assert.Equal("padding: 1px;", book.ExportConfig.CssTd);
            dialog.Dispose();
        }

        [Fact]
        public void ExportConfigDialogCancelledLeavesTheBookAsItWas()
        {
            Book book = Sample();
            ExportConfigDialog dialog = new ExportConfigDialog(book);
            Show(dialog, form =>
            {
                Find<TextBox>(form, "tbPhrase").Text = "changed";
                Find<TextBox>(form, "tbCssTd").Text = "changed";
                // Cancel discards both the phrase edit and the CSS edit.
                Find<Button>(form, "btnCancel").PerformClick();
            });

            Assert.DoesNotContain(book.ExportConfig.ExporterPhrases.Values, p => p.PhraseString == "changed");
            Assert.NotEqual("changed", book.ExportConfig.CssTd);
            dialog.Dispose();
        }
    }
}
