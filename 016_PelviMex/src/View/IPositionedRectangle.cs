/*
 * Integer rectangle given by an X, Y position plus width and height.
 */
namespace PelviMex.View
{
    public interface IPositionedRectangle
    {
        int X { get; }
        int Y { get; }
        int Width { get; }
        int Height { get; }
    }
}
