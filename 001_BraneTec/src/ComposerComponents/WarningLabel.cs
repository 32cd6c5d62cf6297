using System.Drawing;
using System.Windows.Forms;

namespace ComposerComponents
{
    /// <summary>
    /// A dialog's validation message. It stays hidden until ShowError, which shows the message at
    /// ShownLeft, ShownTop with ShownWidth and makes the form FormExpand pixels taller the first
    /// time, to give it room.
    /// </summary>
    public class WarningLabel : Label
    {
        private bool expanded;

        public WarningLabel()
        {
            ForeColor = Color.Red;
            Visible = false;
        }

        public int FormExpand { get; set; }
        public int ShownLeft { get; set; }
        public int ShownTop { get; set; }
        public int ShownWidth { get; set; }

        public void ShowError(string message)
        {
            Text = message;
            AutoSize = false;
            SetBounds(ShownLeft, ShownTop, ShownWidth, Height);
            Visible = true;
            BringToFront();
            if (!expanded)
            {
                FindForm().Height += FormExpand;
                expanded = true;
            }
        }
    }
}
