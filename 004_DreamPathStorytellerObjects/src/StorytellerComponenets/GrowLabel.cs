/*
 * Keeps the link label's width and sets its height to the height of its word-wrapped text whenever
 * its text, font or size changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace StorytellerComponenets
{
    /// <summary>
    /// Link label which wraps its text and grows its height to fit it
    /// </summary>
    public class GrowLabel : LinkLabel
    {
        private bool mGrowing;

        public GrowLabel()
        {
            AutoSize = false;
        }

        private void ResizeLabel()
        {
            // Setting Height raises OnSizeChanged again, and the flag stops that re-entry; a zero
            // width leaves no room to measure.
            if (mGrowing || Width <= 0)
                return;
            mGrowing = true;
            // A height limit of int.MaxValue wraps the text at the inner width without capping its
            // height.
            Size fit = TextRenderer.MeasureText(Text, Font, new Size(Width - Padding.Horizontal, int.MaxValue), TextFormatFlags.WordBreak);
            Height = fit.Height + Padding.Vertical;
            mGrowing = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ResizeLabel();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            ResizeLabel();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ResizeLabel();
        }
    }
}
