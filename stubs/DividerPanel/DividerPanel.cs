// Stand-in for the outside DividerPanel control, which no registry serves: a Panel that draws a
// 3D border line of Border3DStyle on its BorderSide.
using System.Windows.Forms;

namespace DividerPanel
{
    public class DividerPanel : Panel
    {
        private Border3DStyle border3DStyle = Border3DStyle.Etched;
        private Border3DSide borderSide = Border3DSide.Bottom;

        public DividerPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public Border3DStyle Border3DStyle { get { return border3DStyle; } set { border3DStyle = value; Invalidate(); } }
        public Border3DSide BorderSide { get { return borderSide; } set { borderSide = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, border3DStyle, borderSide);
        }
    }
}
