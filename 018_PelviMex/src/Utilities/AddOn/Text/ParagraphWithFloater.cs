/*
 * Plain data holder that pairs a floater UI element with an older IParagraph, plus placement and
 * margin; it has no logic, and each property stays null or default until set.
 */
using System;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.View;

namespace PelviMex.Utilities.AddOn.Text
{
    [Obsolete]
    public class ParagraphWithFloater : IParagraphWithFloater
    {
        public IUIElement Floater
        {
            get;
            set;
        }

        public IParagraph Paragraph
        {
            get;
            set;
        }

        public HorizontalPlacement HorizontalPlacement
        {
            get;
            set;
        }

        public IMargin Margin
        {
            get;
            set;
        }
    }
}
