/*
 * Builds outlines for WinForms painting in which any chosen set of a rectangle's corners is
 * rounded. RoundACorner walks the corners clockwise from the top left and hands each one to
 * AddCorner, which adds either a quarter arc or a single point. GraphicsPath joins each new
 * segment to the end of the one before, so the straight edges come from those joins, and
 * CloseFigure draws the last edge back to the start.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace meldanix.views.custom.utilities
{
    /// <summary>Outlines for WinForms painting.</summary>
    public static class GraphicsUtility
    {
        /// <summary>
        /// The values are separate bits so corners can be combined with |; All is 15.
        /// </summary>
        public enum CurveType
        {
            None = 0,
            TopLeft = 1,
            TopRight = 2,
            BottomRight = 4,
            BottomLeft = 8,
            All = TopLeft | TopRight | BottomRight | BottomLeft
        }

        /// <summary>The rectangle's outline, the corners named by curves rounded with the given radius.</summary>
        public static GraphicsPath RoundACorner(Rectangle rect, int radius, CurveType curves)
        {
            // Each arc lies in a d-by-d square in its corner. For a rect at (0,0) of 100 by 50
            // with radius 10, the top-right square is (80,0,20,20).
            int d = radius * 2;
            var path = new GraphicsPath();
            AddCorner(path, curves, CurveType.TopLeft, new Rectangle(rect.Left, rect.Top, d, d), 180, rect.Left, rect.Top);
            AddCorner(path, curves, CurveType.TopRight, new Rectangle(rect.Right - d, rect.Top, d, d), 270, rect.Right, rect.Top);
            AddCorner(path, curves, CurveType.BottomRight, new Rectangle(rect.Right - d, rect.Bottom - d, d, d), 0, rect.Right, rect.Bottom);
            AddCorner(path, curves, CurveType.BottomLeft, new Rectangle(rect.Left, rect.Bottom - d, d, d), 90, rect.Left, rect.Bottom);
            path.CloseFigure();
            return path;
        }

        private static void AddCorner(GraphicsPath path, CurveType curves, CurveType corner, Rectangle arc, float startAngle, int x, int y)
        {
            // A corner is rounded only when its bit is set in curves and d is above zero. A radius
            // of zero or less leaves every corner square.
            if ((curves & corner) != 0 && arc.Width > 0)
            {
                path.AddArc(arc, startAngle, 90);
            }
            else
            {
                // A zero-length line at the corner point keeps the corner sharp, while the path's
                // joins still run through that point.
                path.AddLine(x, y, x, y);
            }
        }
    }
}
