using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComposerComponents
{
    /// <summary>
    /// A dialog's validation message. It stays hidden until ShowError, which shows the message at
    /// ShownLeft, ShownTop, wrapped within ShownWidth, and makes the form taller by the room the
    /// label needs, at least FormExpand pixels.
    /// </summary>
    public class WarningLabel : Label
    {
        private int expanded;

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
            int height = Math.Max(Height, TextRenderer.MeasureText(message, Font, new Size(ShownWidth, 0), TextFormatFlags.WordBreak).Height);
            SetBounds(ShownLeft, ShownTop, ShownWidth, height);
            Visible = true;
            BringToFront();
            int room = Math.Max(FormExpand, height);
            if (room > expanded)
            {
                FindForm().Height += room - expanded;
                expanded = room;
            }
        }
    }
}
