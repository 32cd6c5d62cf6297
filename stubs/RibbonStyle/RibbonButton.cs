// Stand-in for the outside RibbonStyle library's RibbonButton, which no registry serves: a plain
// flat Button that shows its image above its text and holds the ribbon values the designers set.
using System.Drawing;
using System.Windows.Forms;

namespace RibbonStyle
{
    public class RibbonButton : Button
    {
        // Both spellings are used by the designers (the form's and About's).
        public enum e_arrow { None, ToDown, none }
        public enum e_groupPos { None, Bottom, single }
        public enum e_imagelocation { Top, center }
        public enum e_showbase { Yes, always }
        public enum e_splitbutton { No, none }

        public RibbonButton()
        {
            FlatStyle = FlatStyle.Flat;
            TextImageRelation = TextImageRelation.ImageAboveText;
        }

        public e_arrow Arrow { get; set; }
        public e_groupPos GroupPos { get; set; }
        public e_imagelocation ImageLocation { get; set; }
        public e_showbase ShowBase { get; set; }
        public e_splitbutton SplitButton { get; set; }

        public Color ColorBase { get; set; }
        public Color ColorBaseStroke { get; set; }
        public Color ColorOn { get; set; }
        public Color ColorOnStroke { get; set; }
        public Color ColorPress { get; set; }
        public Color ColorPressStroke { get; set; }

        public int FadingSpeed { get; set; }
        public int ImageOffset { get; set; }
        public int Radius { get; set; }
        public int SplitDistance { get; set; }

        public bool IsPressed { get; set; }
        public bool KeepPress { get; set; }

        public Point MaxImageSize { get; set; }
        public Point MenuPos { get; set; }

        public string Title { get; set; }
    }
}
