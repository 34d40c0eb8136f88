/*
 * An immutable margin whose four sides are set at construction. The one-argument form gives every
 * side the same value, so Margin(5) is 5, 5, 5, 5. The four-argument form takes left, top, right,
 * bottom in that order.
 */
using PelviMex.View;

namespace PelviMex.Utilities.AddOn
{
    public class Margin : IMargin
    {
        public Margin(int all) : this(all, all, all, all) { }

        public Margin(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }
    }
}
