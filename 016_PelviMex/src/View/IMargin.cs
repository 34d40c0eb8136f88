/*
 * Four integer edge offsets: left, top, right and bottom.
 */
namespace PelviMex.View
{
    public interface IMargin
    {
        int Left { get; }
        int Top { get; }
        int Right { get; }
        int Bottom { get; }
    }
}
