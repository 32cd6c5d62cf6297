// Stand-in for the outside HTML editor control (Design.Editor), which no registry serves: the
// page's HTML is edited as text; the formatting commands wrap the selection in HTML tags.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Design
{
    /// <summary>HTML font sizes, 1 to 7.</summary>
    public enum FontSize { Three = 3 }

    public class Editor : UserControl
    {
        private readonly TextBox text = new TextBox();
        private readonly List<string> history = new List<string> { "" };
        private int historyIndex;
        private bool restoring;

        public Button boldButton;
        public Button italicButton;
        public Button underlineButton;
        public Button ButtonStrikeout;
        public Button justifyLeftButton;
        public Button justifyCenterButton;
        public Button justifyRightButton;
        public Button FontColotButton;
        public ComboBox fontComboBox;
        public ComboBox fontSizeComboBox;

        public Editor()
        {
            text.Multiline = true;
            text.ScrollBars = ScrollBars.Vertical;
            text.HideSelection = false;
            text.Dock = DockStyle.Fill;
            text.TextChanged += TextEdited;
            Controls.Add(text);
        }

        /// <summary>The size the font size box shows first.</summary>
        public FontSize FontSize { get; set; } = FontSize.Three;

        /// <summary>The page's HTML. Setting it starts a new undo history.</summary>
        public string BodyHtml
        {
            get { return text.Text; }
            set
            {
                Restore(value ?? "");
                history.Clear();
                history.Add(text.Text);
                historyIndex = 0;
            }
        }

        /// <summary>Fills the font boxes; choosing a font or size wraps the selection in it.</summary>
        public void SecondPhaseEditorConstructor()
        {
            foreach (FontFamily family in FontFamily.Families)
                fontComboBox.Items.Add(family.Name);
            for (int size = 1; size <= 7; size++)
                fontSizeComboBox.Items.Add(size.ToString());
            fontSizeComboBox.SelectedItem = ((int)FontSize).ToString();
            fontComboBox.SelectionChangeCommitted += (s, e) => Wrap("<font face=\"" + fontComboBox.SelectedItem + "\">", "</font>");
            fontSizeComboBox.SelectionChangeCommitted += (s, e) => Wrap("<font size=\"" + fontSizeComboBox.SelectedItem + "\">", "</font>");
        }

        public void TextAction(string command)
        {
            switch (command)
            {
                case "bold": Wrap("<b>", "</b>"); break;
                case "italic": Wrap("<i>", "</i>"); break;
                case "underline": Wrap("<u>", "</u>"); break;
                case "strikeout": Wrap("<s>", "</s>"); break;
                case "left":
                case "center":
                case "right": Wrap("<div align=\"" + command + "\">", "</div>"); break;
                case "color":
                    using (ColorDialog dialog = new ColorDialog())
                        if (dialog.ShowDialog(this) == DialogResult.OK)
                            Wrap("<font color=\"#" + (dialog.Color.ToArgb() & 0xFFFFFF).ToString("X6") + "\">", "</font>");
                    break;
                case "cut": text.Cut(); break;
                case "copy": text.Copy(); break;
                case "paste": text.Paste(); break;
                case "undo": if (historyIndex > 0) Restore(history[--historyIndex]); break;
                case "redo": if (historyIndex < history.Count - 1) Restore(history[++historyIndex]); break;
                case "edit stamp":
                    // "#3" becomes the variable stamp "&lt;#3&gt;", "+mood" the dynamic text "&lt;+mood&gt;".
                    if (Regex.IsMatch(text.SelectedText, @"^(#\d+|\+\w+)$"))
                        Wrap("&lt;", "&gt;");
                    break;
                case "RTL": text.RightToLeft = RightToLeft.Yes; break;
                case "LTR": text.RightToLeft = RightToLeft.No; break;
            }
            // The typing goes on in the text, not on the button that gave the command.
            text.Focus();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            text.BackColor = BackColor;
        }

        private void Wrap(string open, string close)
        {
            int start = text.SelectionStart;
            string selected = text.SelectedText;
            text.SelectedText = open + selected + close;
            text.Select(start + open.Length, selected.Length);
        }

        private void TextEdited(object sender, EventArgs e)
        {
            if (restoring)
                return;
            history.RemoveRange(historyIndex + 1, history.Count - historyIndex - 1);
            history.Add(text.Text);
            historyIndex++;
        }

        private void Restore(string html)
        {
            restoring = true;
            text.Text = html;
            text.SelectionStart = html.Length;
            restoring = false;
        }
    }
}
