/*
 * Fixed rectangle of integer position and size. Its public readonly fields also serve the
 * IPositionedRectangle members, through explicit interface implementations.
 */
namespace PelviMex.View
{
    /// <summary>
    /// This is a simple implemenation of <code>IPositionedRectangle</code> meant for internal use only.
    /// </summary>
    public class PositionedRectangle : IPositionedRectangle
    {
        public readonly int X;
        public readonly int Y;
        public readonly int Width;
        public readonly int Height;

        public PositionedRectangle(int x, int y, int w, int h)
        {
            X = x;
            Y = y;
            Width = w;
            Height = h;
        }

        int IPositionedRectangle.X
        {
            get
            {
                return X;
            }
        }

        int IPositionedRectangle.Y
        {
            get
            {
                return Y;
            }
        }

        int IPositionedRectangle.Width
        {
            get
            {
                return Width;
            }
        }

        int IPositionedRectangle.Height
        {
            get
            {
                return Height;
            }
        }

        /// <summary>
        /// Example: new PositionedRectangle(1, 2, 3, 4) prints "X=1, Y=2, W=3, H=4".
        /// </summary>
        public override string ToString()
        {
            return "X="+X+", Y="+Y+", W="+Width+", H="+Height;
        }
    }
}
