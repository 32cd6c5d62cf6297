// Stand-in for the outside TabPageSwitcher control, which no registry serves: a panel that shows
// the TabStripPage of the tab selected in its TabStrip and hides the others.
using System;
using System.Windows.Forms;

namespace RibbonStyle
{
    public class TabPageSwitcher : Panel
    {
        private TabStrip tabStrip;
        private TabStripPage selectedPage;

        public TabStrip TabStrip
        {
            get { return tabStrip; }
            set
            {
                if (tabStrip != null)
                    tabStrip.SelectedTabChanged -= TabSelected;
                tabStrip = value;
                if (tabStrip != null)
                    tabStrip.SelectedTabChanged += TabSelected;
            }
        }

        public TabStripPage SelectedTabStripPage
        {
            get { return selectedPage; }
            set
            {
                selectedPage = value;
                foreach (Control page in Controls)
                    if (page is TabStripPage)
                        page.Visible = page == value;
                if (value != null)
                    value.Dock = DockStyle.Fill;
            }
        }

        private void TabSelected(object sender, EventArgs e)
        {
            if (tabStrip.SelectedTab != null && tabStrip.SelectedTab.TabStripPage != null)
                SelectedTabStripPage = tabStrip.SelectedTab.TabStripPage;
        }

        // The tabs get their pages after the strip's selection is set, so the strip is made to
        // show the tab of the page shown.
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (tabStrip != null)
                foreach (ToolStripItem item in tabStrip.Items)
                    if (item is Tab tab && tab.TabStripPage == selectedPage && selectedPage != null)
                        tabStrip.SelectedTab = tab;
        }
    }
}
