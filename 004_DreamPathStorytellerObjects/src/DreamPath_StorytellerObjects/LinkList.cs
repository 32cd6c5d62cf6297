using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using StorytellerComponenets;

namespace DreamPath_StorytellerObjects
{
    /// <summary>
    /// Single column panel which lists clickable links, one per row
    /// </summary>
    public class LinkList : TableLayoutPanel
    {
        private IContainer components;
        /// <summary>
        /// False until LateConstructor runs. Until then AddLink leaves AutoScroll as it is.
        /// </summary>
        private bool LateConstuctorDone;
        private bool mBusy;
        private bool mVScroll;
        private Color link_color;
        private Color active_color;
        private Font link_font;

        /// <summary>
        /// Raised when any of the links is clicked
        /// </summary>
        public event LinkLabelLinkClickedEventHandler LinkClicked;

        public Color LinkColor
        {
            get { return link_color; }
            set { link_color = value; }
        }
        public Color ActiveColor
        {
            get { return active_color; }
            set { active_color = value; }
        }
        public Font LinkFont
        {
            get { return link_font; }
            set { link_font = value; }
        }

        public LinkList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor sets one column. The parameterless one relies on LateConstructor.
        /// </summary>
        public LinkList(IContainer container)
        {
            container.Add(this);
            InitializeComponent();

            ColumnCount = 1;
        }

        /// <summary>
        /// Sets up the layout once the control has been placed
        /// </summary>
        public void LateConstructor()
        {
            ColumnCount = 1;
            // Clearing the styles keeps each new link's row equal to RowStyles.Count - 1.
            RowStyles.Clear();
            this.AutoScroll = true;
            this.AutoSize = false;
            this.DoubleBuffered = true;
            LateConstuctorDone = true;
        }

        /// <summary>
        /// Adds a link tagged with its row number
        /// </summary>
        /// <param name="Text">Text of the link</param>
        public void AddLink(string Text)
        {
            // The tag is the row the link will occupy, so the first link gets 0.
            AddLink(Text, RowStyles.Count);
        }

        /// <summary>
        /// Adds a link in a new row
        /// </summary>
        /// <param name="Text">Text of the link</param>
        /// <param name="Tag">Object identifying the link</param>
        public void AddLink(string Text, object Tag)
        {
            RowStyle NewRow = new RowStyle(SizeType.AutoSize);
            GrowLabel NewLabel = new GrowLabel();

            NewLabel.Dock = DockStyle.Fill;
            NewLabel.Margin = new Padding(0);
            NewLabel.Padding = new Padding(0);
            NewLabel.LinkColor = LinkColor;
            NewLabel.ActiveLinkColor = ActiveColor;
            NewLabel.Font = LinkFont;
            NewLabel.Text = Text;
            NewLabel.Tag = Tag;
            NewLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(Label_LinkClicked);

            RowStyles.Add(NewRow);
            Controls.Add(NewLabel, 0, RowStyles.Count - 1);

            // AutoScroll is turned on only when the new link's bottom passes the panel's bottom.
            if (LateConstuctorDone)
            {
                //only scroll when the links run past the bottom of the panel
                if (NewLabel.Top + NewLabel.Height > this.ClientSize.Height)
                    this.AutoScroll = true;
                else
                    this.AutoScroll = false;
            }
        }

        private void Label_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The sender is the clicked label, so handlers read the link's Tag from it.
            LinkClicked?.Invoke(sender, e);
        }

        /// <summary>
        /// Removes all the links
        /// </summary>
        public void ClearLinks()
        {
            Controls.Clear();
            RowStyles.Clear();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            bool VScrollVisible = this.GetScrollState(ScrollStateVScrollVisible);
            // mBusy stops another adjustment being queued before the previous one runs.
            // BeginInvoke changes the width after this layout pass rather than during it.
            if (VScrollVisible != mVScroll && !mBusy)
            {
                mVScroll = VScrollVisible;
                mBusy = true;
                this.BeginInvoke(new MethodInvoker(AdjustPanel));
            }
        }

        /// <summary>
        /// Widens or narrows the panel to make room for the vertical scroll bar
        /// </summary>
        private void AdjustPanel()
        {
            // Widening by the scroll bar width (e.g. 17 pixels) keeps the room left for the links
            // the same. Narrowing reverses it when the bar disappears.
            if (mVScroll)
                this.Width += SystemInformation.VerticalScrollBarWidth;
            else
                this.Width -= SystemInformation.VerticalScrollBarWidth;

            mBusy = false;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }
        #endregion
    }
}
