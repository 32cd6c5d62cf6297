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
            return (T)form.Controls.Find(name, true)[0];
        }

        static void Approve(Form form)
        {
            Find<Button>(form, "btnApproval").PerformClick();
        }

        [Fact]
        public void SaveDialogGivesTheChosenSaveAction()
        {
            ActionSaveDialog dialog = new ActionSaveDialog();
            Dialogs.Answer(() => dialog.ShowDialog(), form => { Find<RadioButton>(form, "rbSavePoint").Checked = true; Approve(form); });

            Assert.True(dialog.ClickedAdd);
            Assert.Equal(PageAction.Action.SavePoint, dialog.Action.Task);
            dialog.Dispose();
        }
    }
}
