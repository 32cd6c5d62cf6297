/*
 * Holds a book's HTML export choices as plain serializable data: a table of exporter phrases keyed
 * by ExporterPhrase.Phrases, four on/off switches and nine CSS strings, with no logic of its own.
 */
using System;
using ComposerComponents;

namespace BraneTec
{
    /// <summary>
    /// The HTML export settings of a book, saved inside the .dpc.
    /// </summary>
    [Serializable]
    public class ExportConfiguration
    {
        public EnhancedDictionary<ExporterPhrase.Phrases, ExporterPhrase> ExporterPhrases { get; set; }

        public bool HyperlinkedPaths { get; set; }
        public bool MixPages { get; set; }
        public bool ParagraphsInTable { get; set; }
        public bool AdsenseAvailable { get; set; }

        public string CssAction { get; set; }
        public string CssBody { get; set; }
        public string CssTitle { get; set; }
        public string CssPath { get; set; }
        public string CssHeader { get; set; }
        public string CssLink { get; set; }
        public string CssVisitedLink { get; set; }
        public string CssTable { get; set; }
        public string CssTd { get; set; }

        public ExportConfiguration()
        {
            // A new configuration starts with an empty, non-null phrase table, though the public
            // setter can still replace it, null included.
            ExporterPhrases = new EnhancedDictionary<ExporterPhrase.Phrases, ExporterPhrase>();
        }
    }
}
