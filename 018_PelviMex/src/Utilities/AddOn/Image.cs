/*
 * A settable description of an image element: its path, optional width and height, a right-to-left
 * flag, placement and margin.
 */
using PelviMex.View;

namespace PelviMex.Utilities.AddOn
{
    public class Image : IImage
    {
        public int? Width { get; set; }
        public int? Height { get; set; }
        public string Path { get; set; }
        public bool IsRtl { get; set; }
        public HorizontalPlacement HorizontalPlacement { get; set; }
        public IMargin Margin { get; set; }
    }
}
