/*
 * Image element with a path, an optional width and height, and an RTL flag.
 */
namespace PelviMex.View
{
    public interface IImage : AddOn.IUIElement
    {
        int? Width { get; }
        int? Height { get; }
        string Path { get; }
        bool IsRtl { get; }
    }
}
