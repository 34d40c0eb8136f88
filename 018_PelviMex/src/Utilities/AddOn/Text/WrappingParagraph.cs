/*
 * Plain data holder pairing a floater UI element with an IParagraph2 and giving the pair a
 * placement and margin; it has no logic.
 */
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.View;

namespace PelviMex.Utilities.AddOn.Text
{
    public class WrappingParagraph : IWrappingParagraph
    {
        public IUIElement Floater
        {
            get;
            set;
        }

        public IParagraph2 Paragraph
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
