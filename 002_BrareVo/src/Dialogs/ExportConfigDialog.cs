/*
 * Loads the book's export settings and phrases into the form, lets the user edit the phrases one
 * at a time, and writes everything back to the book only on approval. The constructor copies each
 * ExporterPhrase's text and ignore mark into the two arrays. Changing the list selection saves the
 * shown phrase into the arrays before the next one is shown. Approval copies the arrays back into
 * the phrases and the controls into book.ExportConfig. Cancel leaves both untouched, and both
 * buttons hide the form rather than close it.
 */
using System;
using System.Windows.Forms;
using BraneTec;

namespace BrareVo.Dialogs
{
    public partial class ExportConfigDialog : Form
    {
        BraneTec.Book book;
        // Each phrase's text and ignore mark by list position, written to the book on approval.
        string[] PhraseStrings;
        bool[] PhrasesIgnored;
        /// <summary>
        /// List index of the phrase now in tbPhrase and ckbIgnore; -1 means none is shown, so
        /// KeepShownPhrase has nothing to save.
        /// </summary>
        int ShownPhrase = -1;
        /// <summary>
        /// Becomes true only on approval; cancel sets it back to false.
        /// </summary>
        public bool ClickedAdd = false;
        public ExportConfigDialog(BraneTec.Book Book)
        {
            InitializeComponent();
            GUIHandler.UpdateControlsTheming(this);
            book = Book;
            btnApproval.Text = Localization.Strings.LocalizationStrings.Update;
            lblCssAction.Text = Localization.Strings.LocalizationStrings.CssInfoAction;
            lblCssBody.Text = Localization.Strings.LocalizationStrings.CssInfoBody;
            lblCssTitle.Text = Localization.Strings.LocalizationStrings.CssTitle;
            lblCssPath.Text = Localization.Strings.LocalizationStrings.CssInfoPath;
            lblCssHeader.Text = Localization.Strings.LocalizationStrings.CssInfoHeader;
            lblCssLink.Text = Localization.Strings.LocalizationStrings.CssInfoALink;
            lblCssVisitedLink.Text = Localization.Strings.LocalizationStrings.CssVisitedALink;
            lblCssTable.Text = Localization.Strings.LocalizationStrings.CssTable;
            lblCssTd.Text = Localization.Strings.LocalizationStrings.CssTd;

            ExportConfiguration config = book.ExportConfig;
            ckbHyperlinkedPaths.Checked = config.HyperlinkedPaths;
            ckbMixPages.Checked = config.MixPages;
            ckbParagraphsInTable.Checked = config.ParagraphsInTable;
            ckbAdsense.Checked = config.AdsenseAvailable;
            tbCssAction.Text = config.CssAction;
            tbCssBody.Text = config.CssBody;
            tbCssTitle.Text = config.CssTitle;
            tbCssPath.Text = config.CssPath;
            tbCssHeader.Text = config.CssHeader;
            tbCssLink.Text = config.CssLink;
            tbCssVisitedLink.Text = config.CssVisitedLink;
            tbCssTable.Text = config.CssTable;
            tbCssTd.Text = config.CssTd;

            book.FillPhrasesInListBox(lstPhrases);
            // The arrays are sized after the list is filled, so array index i always matches list
            // position i.
            PhraseStrings = new string[lstPhrases.Items.Count];
            PhrasesIgnored = new bool[lstPhrases.Items.Count];
            for (int i = 0; i < lstPhrases.Items.Count; i++)
            {
                PhraseStrings[i] = ((ExporterPhrase)lstPhrases.Items[i]).PhraseString;
                PhrasesIgnored[i] = ((ExporterPhrase)lstPhrases.Items[i]).IsPhraseIgnored;
            }
            // On an empty list nothing is selected and ShownPhrase stays -1.
            if (lstPhrases.Items.Count > 0)
                lstPhrases.SelectedIndex = 0;
        }
        /// <summary>
        /// Stores the controls' edits into the slot of the phrase being shown. It must run before
        /// ShownPhrase changes, or the edits are lost or land in the wrong slot.
        /// </summary>
        void KeepShownPhrase()
        {
            if (ShownPhrase == -1)
                return;
            PhraseStrings[ShownPhrase] = tbPhrase.Text;
            PhrasesIgnored[ShownPhrase] = ckbIgnore.Checked;
        }
        /// <summary>
        /// Shows the phrase's explanation, its text with the markers [1]..[n] it may hold, and its
        /// ignore mark; a phrase that the exporter does not support can't be changed.
        /// </summary>
        void lstPhrases_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the outgoing phrase first, while ShownPhrase still holds its old index.
            KeepShownPhrase();
            ShownPhrase = lstPhrases.SelectedIndex;
            if (ShownPhrase == -1)
                return;
            ExporterPhrase phrase = (ExporterPhrase)lstPhrases.SelectedItem;
            lblExplanation.Text = phrase.PhraseExplanation;
            lblPlaceables.Text = string.Empty;
            // Lists one marker per placeable: with Placeables 3 the label reads "[1] [2] [3] ";
            // with 0 it stays empty.
            for (int i = 1; i <= phrase.Placeables; i++)
                lblPlaceables.Text += "[" + i + "] ";
            tbPhrase.Text = PhraseStrings[ShownPhrase];
            ckbIgnore.Checked = PhrasesIgnored[ShownPhrase];
            // An unsupported phrase still shows its stored text and mark, and approval writes them
            // back unchanged.
            tbPhrase.Enabled = ckbIgnore.Enabled = phrase.IsPhraseSupported;
        }
        void btnApproval_Click(object sender, EventArgs e)
        {
            // The phrase on screen has not been saved by any selection change yet, so it is saved
            // here.
            KeepShownPhrase();
            for (int i = 0; i < lstPhrases.Items.Count; i++)
            {
                ((ExporterPhrase)lstPhrases.Items[i]).PhraseString = PhraseStrings[i];
                ((ExporterPhrase)lstPhrases.Items[i]).IsPhraseIgnored = PhrasesIgnored[i];
            }
            ExportConfiguration config = book.ExportConfig;
            config.HyperlinkedPaths = ckbHyperlinkedPaths.Checked;
            config.MixPages = ckbMixPages.Checked;
            config.ParagraphsInTable = ckbParagraphsInTable.Checked;
            config.AdsenseAvailable = ckbAdsense.Checked;
            config.CssAction = tbCssAction.Text;
            config.CssBody = tbCssBody.Text;
            config.CssTitle = tbCssTitle.Text;
            config.CssPath = tbCssPath.Text;
            config.CssHeader = tbCssHeader.Text;
            config.CssLink = tbCssLink.Text;
            config.CssVisitedLink = tbCssVisitedLink.Text;
            config.CssTable = tbCssTable.Text;
            config.CssTd = tbCssTd.Text;
            ClickedAdd = true;
            Hide();
        }
        void btnCancel_Click(object sender, EventArgs e)
        {
            // The arrays are dropped with the form's edits, so the phrases and book.ExportConfig
            // keep their old values.
            ClickedAdd = false;
            Hide();
        }
    }
}
