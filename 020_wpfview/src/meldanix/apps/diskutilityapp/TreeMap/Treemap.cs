/*
 * Paints a DiskTreemapEntry tree as nested rectangles. OnPaint hands the model and MapArea to
 * Draw. Draw fills each folder, takes a title strip when there is room, and recurses into the
 * rectangles that Squarify gives it. Zoom keeps a zoom factor and a focus point, and MapArea turns
 * them into the map's rectangle, which both painting and the next zoom use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace meldanix.apps.diskutilityapp.TreeMap
{
    /// <summary>
    /// Draws a folder tree as nested rectangles, each folder's area in proportion to its size (squarified layout); the
    /// bytes of a folder's own files keep the rest of its rectangle. The mouse wheel or Zoom enlarges it around a point.
    /// </summary>
    public class Treemap : Control
    {
        private static readonly Color[] Colors =
        {
            Color.FromArgb(120, 160, 210), Color.FromArgb(140, 200, 140), Color.FromArgb(230, 190, 110),
            Color.FromArgb(210, 140, 140), Color.FromArgb(170, 140, 210), Color.FromArgb(120, 200, 200)
        };

        private DiskTreemapEntry model;
        private float zoom = 1;
        /// <summary>
        /// The focus is a fraction of the map's width and height, with 0.5, 0.5 as the centre.
        /// </summary>
        private PointF focus = new PointF(0.5f, 0.5f);

        public Treemap()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public DiskTreemapEntry Model
        {
            get { return model; }
            set
            {
                model = value;
                Invalidate();
            }
        }

        /// <summary>Zooms in (delta above 0) or out by a factor of 1.25 per 120 of delta, around the point unless it is empty.</summary>
        public void Zoom(int delta, Point at)
        {
            var area = MapArea();
            if (!at.IsEmpty && area.Width > 0 && area.Height > 0)
            {
                // The focus is measured in the current map, before the zoom changes; a point at 0,
                // 0 counts as empty and keeps the old focus.
                focus = new PointF((at.X - area.X) / area.Width, (at.Y - area.Y) / area.Height);
            }
            // E.g. a delta of 120 multiplies the zoom by 1.25 and a delta of -240 by 0.64; the
            // zoom is held at 1 or more, so the map is never smaller than the control.
            zoom = Math.Max(1, zoom * (float)Math.Pow(1.25, delta / 120.0));
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Zoom(e.Delta, e.Location);
        }

        private RectangleF MapArea()
        {
            float width = ClientSize.Width * zoom, height = ClientSize.Height * zoom;
            // The focus is centred, then clamped so the map still covers the control. For a width
            // of 400 at zoom 2, focus 0.25 gives x 0, while focus 0.9 gives -520, which is held at
            // -400.
            float x = Math.Min(0, Math.Max(ClientSize.Width - width, ClientSize.Width / 2f - focus.X * width));
            float y = Math.Min(0, Math.Max(ClientSize.Height - height, ClientSize.Height / 2f - focus.Y * height));
            return new RectangleF(x, y, width, height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (model != null)
            {
                Draw(e.Graphics, model, MapArea(), 0);
            }
        }

        private void Draw(Graphics graphics, DiskTreemapEntry entry, RectangleF rect, int depth)
        {
            using (var brush = new SolidBrush(Colors[depth % Colors.Length]))
            {
                graphics.FillRectangle(brush, rect);
            }
            graphics.DrawRectangle(Pens.DimGray, rect.X, rect.Y, rect.Width, rect.Height);
            // Rectangles under 8 pixels get no title or children, which also ends the recursion.
            if (rect.Width < 8 || rect.Height < 8)
            {
                return;
            }
            var inner = RectangleF.Inflate(rect, -2, -2);
            if (rect.Height > 3 * Font.Height)
            {
                graphics.DrawString(entry.Name, Font, Brushes.Black, new RectangleF(inner.X, inner.Y, inner.Width, Font.Height));
                inner = new RectangleF(inner.X, inner.Y + Font.Height, inner.Width, inner.Height - Font.Height);
            }
            var children = entry.Children;
            var sizes = children.Select(child => (double)child.Size).ToList();
            // The last size is the bytes of the folder's own files, held at 0 or more. It gets a
            // rectangle but nothing is drawn in it, so its area keeps this folder's colour.
            sizes.Add(Math.Max(0, entry.Size - children.Sum(child => child.Size)));
            var rects = Squarify(sizes, inner);
            for (int i = 0; i < children.Count; i++)
            {
                Draw(graphics, children[i], rects[i], depth + 1);
            }
        }

        /// <summary>
        /// Splits the bounds into one rectangle per size, each with an area in proportion to its size. Rows are laid
        /// along the shorter side, and a row takes the next size only while that makes its worst aspect ratio no worse.
        /// </summary>
        public static RectangleF[] Squarify(IList<double> sizes, RectangleF bounds)
        {
            var result = new RectangleF[sizes.Count];
            double total = sizes.Sum();
            if (total <= 0 || bounds.Width <= 0 || bounds.Height <= 0)
            {
                return result;
            }
            // Scale turns sizes into areas, so the rectangles' areas add up to the area of the
            // bounds.
            double scale = bounds.Width * bounds.Height / total;
            var rect = bounds;
            int start = 0;
            while (start < sizes.Count)
            {
                double side = Math.Min(rect.Width, rect.Height);
                double rowArea = sizes[start] * scale;
                double worst = Worst(sizes, start, start + 1, rowArea, side, scale);
                int end = start + 1;
                while (end < sizes.Count)
                {
                    double area = rowArea + sizes[end] * scale;
                    double ratio = Worst(sizes, start, end + 1, area, side, scale);
                    if (ratio > worst)
                    {
                        break;
                    }
                    worst = ratio;
                    rowArea = area;
                    end++;
                }
                // The row is a strip as thick as its area divided by the side, and each item's
                // length is its area divided by that thickness. E.g. sizes 6, 6, 4, 3, 2, 2, 1 in
                // 6 by 4: the first row takes 6 and 6 (worst ratio 1.5) and rejects 4 (ratio 4).
                // That row is 3 thick and holds two 3 by 2 rectangles, leaving 3 by 4 to the
                // right.
                float thickness = side > 0 ? (float)(rowArea / side) : 0;
                float offset = 0;
                for (int i = start; i < end; i++)
                {
                    float length = thickness > 0 ? (float)(sizes[i] * scale / thickness) : 0;
                    // On a wide rectangle the row is a column at the left; on a tall one it is a
                    // strip along the top.
                    result[i] = rect.Width >= rect.Height
                        ? new RectangleF(rect.X, rect.Y + offset, thickness, length)
                        : new RectangleF(rect.X + offset, rect.Y, length, thickness);
                    offset += length;
                }
                rect = rect.Width >= rect.Height
                    ? new RectangleF(rect.X + thickness, rect.Y, Math.Max(0, rect.Width - thickness), rect.Height)
                    : new RectangleF(rect.X, rect.Y + thickness, rect.Width, Math.Max(0, rect.Height - thickness));
                start = end;
            }
            return result;
        }

        /// <summary>The worst aspect ratio of a row of sizes[start..end) that fills area along a side.</summary>
        private static double Worst(IList<double> sizes, int start, int end, double area, double side, double scale)
        {
            double worst = 0;
            for (int i = start; i < end; i++)
            {
                double item = sizes[i] * scale;
                if (item <= 0)
                {
                    continue;
                }
                // An item of area a in a row of area A along side s measures A/s by a·s/A, and the
                // larger ratio of the two sides is kept. Zero sizes are skipped so they never
                // divide.
                worst = Math.Max(worst, Math.Max(side * side * item / (area * area), area * area / (side * side * item)));
            }
            return worst;
        }
    }
}
