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
        static Book Sample()
        {
            Book book = new Book(4);
            book.AddItem("Key", "A brass key", 2);
            book.AddVariable("Gold", 5);
            book.AddVariable("Door", false);
            return book;
        }

        static T Field<T>(Form form, string name)
        {
            return Composer.Get<T>(form, name);
        }

        static void Approve(Form form)
        {
            Field<Button>(form, "btnApproval").PerformClick();
        }

        /// <summary>
        /// Shows the dialog; fill sets its controls, then approve is clicked.
        /// </summary>
        static void Use(Form dialog, System.Action<Form> fill)
        {
            Dialogs.Answer(() => dialog.ShowDialog(), form => { fill(form); Approve(form); });
        }

        static string Error(Form form)
        {
            Label warning = Field<Label>(form, "warningLabel1");
            return warning.Visible && form.Visible ? warning.Text : null;
        }

        [Fact]
        public void PathDialogAsksForADescriptionThenLeadsToThePreviousPage()
        {
            PathDialog dialog = new PathDialog(Sample());
            string error = null;
            Use(dialog, form =>
            {
                Field<ComboBox>(form, "cbDestination").SelectedIndex = 0;
                Approve(form);
                error = Error(form);
                Field<TextBox>(form, "tbDescription").Text = "Go back";
            });

            Assert.Equal("A description is required.", error);
            Assert.True(dialog.ClickedAdd);
            Assert.Equal("Go back", dialog.Description);
            Assert.Equal(-2, dialog.Destination);
        }

        [Fact]
        public void PathDialogEditsThePathsValues()
        {
            Book book = Sample();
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
                shown = Field<TextBox>(form, "tbPageLabel").Text;
                Field<TextBox>(form, "tbPageLabel").Text = "Great hall";
            });

            Assert.Equal("Hall", shown);
            Assert.True(dialog.ClickedAdd);
            Assert.Equal("Great hall", dialog.PageLabel);
        }
    }
}
