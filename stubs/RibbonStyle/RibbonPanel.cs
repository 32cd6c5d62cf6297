// Stand-in for the outside RibbonStyle library's RibbonPanel, TabStripPage and TabPanel, which no
// registry serves: plain panels filled with their base colour; a panel draws its group caption
// along its bottom edge.
using System.Drawing;
using System.Windows.Forms;

namespace RibbonStyle
{
    public class RibbonPanel : Panel
    {
        private Color baseColor = Color.FromArgb(215, 227, 242);
        private string caption = "";

        public RibbonPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public Color BaseColor { get { return baseColor; } set { baseColor = value; Invalidate(); } }
        public Color BaseColorOn { get; set; }
        public string Caption { get { return caption; } set { caption = value ?? ""; Invalidate(); } }
        public int Opacity { get; set; }
        public int Speed { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle box = new Rectangle(0, 0, Width - 1, Height - 1);
            using (Brush fill = new SolidBrush(baseColor))
                e.Graphics.FillRectangle(fill, box);
            if (caption.Length == 0)
                return;
            using (Pen line = new Pen(ControlPaint.Dark(baseColor)))
                e.Graphics.DrawRectangle(line, box);
            int height = Font.Height + 4;
            Rectangle band = new Rectangle(1, Height - height, Width - 2, height - 1);
            using (Brush fill = new SolidBrush(ControlPaint.Light(baseColor)))
                e.Graphics.FillRectangle(fill, band);
            TextRenderer.DrawText(e.Graphics, caption, Font, band, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    public class TabStripPage : RibbonPanel
    {
    }

    public class TabPanel : RibbonPanel
    {
    }
}
