// Stand-in for the outside RibbonStyle library's TabStrip, Tab and TabStripProfessionalRenderer,
// which no registry serves: a ToolStrip of tab buttons; clicking a tab selects it, and its
// renderer fills the selected tab with BaseColor and outlines the hovered one in HaloColor.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RibbonStyle
{
    public class TabStrip : ToolStrip
    {
        private Tab selectedTab;

        public TabStrip()
        {
            Renderer = new TabStripProfessionalRenderer();
        }

        public event EventHandler SelectedTabChanged;

        public Tab SelectedTab
        {
            get { return selectedTab; }
            set
            {
                selectedTab = value;
                Invalidate();
                if (SelectedTabChanged != null)
                    SelectedTabChanged(this, EventArgs.Empty);
            }
        }

        public int TabOverlap { get; set; }
    }

    public class Tab : ToolStripButton
    {
        public TabStripPage TabStripPage { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Owner is TabStrip strip)
                strip.SelectedTab = this;
        }
    }

    public class TabStripProfessionalRenderer : ToolStripProfessionalRenderer
    {
        public Color HaloColor { get; set; } = Color.FromArgb(254, 209, 94);
        public Color BaseColor { get; set; } = Color.FromArgb(215, 227, 242);

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (Brush fill = new SolidBrush(e.ToolStrip.BackColor))
                e.Graphics.FillRectangle(fill, e.AffectedBounds);
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            Rectangle box = new Rectangle(0, 0, e.Item.Width - 1, e.Item.Height);
            if (e.ToolStrip is TabStrip strip && strip.SelectedTab == e.Item)
                using (Brush fill = new SolidBrush(BaseColor))
                    e.Graphics.FillRectangle(fill, box);
            if (e.Item.Selected)
                using (Pen halo = new Pen(HaloColor, 2))
                    e.Graphics.DrawRectangle(halo, 1, 1, box.Width - 2, box.Height - 2);
        }
    }
}
