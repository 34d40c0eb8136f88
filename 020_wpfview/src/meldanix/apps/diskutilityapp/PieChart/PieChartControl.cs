/*
 * Draws the slices as a slanted disc and selects one on a click. UpdateValues stores the slice
 * list from any thread. OnPaint draws that list as stacked darker pies for the side, with one top
 * pie over them. OnMouseClick maps a click into the same top ellipse, asks SliceAt which slice
 * lies at that angle, and sets SelectedIndex, which repaints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace meldanix.apps.diskutilityapp.PieChart
{
    /// <summary>
    /// A pie of the visible slices with a value, drawn as a disc seen from above at a slant (its side
    /// SliceRelativeHeight of its height), clockwise from twelve o'clock, inside the margins. A click on a slice
    /// selects it and raises OnSliceSelected.
    /// </summary>
    public class PieChartControl : Control
    {
        /// <summary>
        /// GDI+ angles run clockwise from three o'clock, so 270 starts the first slice at twelve
        /// o'clock; SliceAt takes the same offset back off.
        /// </summary>
        private const float StartAngle = 270;
        private List<ISliceData> slices = new List<ISliceData>();
        /// <summary>
        /// -1 means no slice is selected; the value is kept when the slices change, so readers
        /// check it against the list's bounds.
        /// </summary>
        private int selectedIndex = -1;

        public EventHandler OnSliceSelected;

        public PieChartControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Painting stacks one pie per pixel of depth, so double buffering keeps those layers
            // from flickering.
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public float LeftMargin { get; set; }
        public float RightMargin { get; set; }
        public float TopMargin { get; set; }
        public float BottomMargin { get; set; }
        public float SliceRelativeHeight { get; set; }
        public float EdgeLineWidth { get; set; }
        public EdgeColorType EdgeColorType { get; set; }
        public string[] ToolTips { get; set; }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                selectedIndex = value;
                Invalidate();
            }
        }

        /// <summary>Shows the slices; callable from any thread.</summary>
        public void UpdateValues(IEnumerable<ISliceData> values)
        {
            // Zero and negative values are dropped here, so every drawn slice has a sweep.
            var visible = values.Where(slice => slice.Visible && slice.Value > 0).ToList();
            // Before the handle exists there is nothing to post to, so the list is set directly.
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => SetSlices(visible)));
            }
            else
            {
                SetSlices(visible);
            }
        }

        private void SetSlices(List<ISliceData> visible)
        {
            slices = visible;
            Invalidate();
        }

        public ISliceData GetSelectedSliceData()
        {
            return selectedIndex >= 0 && selectedIndex < slices.Count ? slices[selectedIndex] : null;
        }

        private RectangleF TopEllipse()
        {
            float width = Math.Max(1, ClientSize.Width - LeftMargin - RightMargin);
            float height = Math.Max(1, ClientSize.Height - TopMargin - BottomMargin);
            // The ellipse takes the height the side does not; e.g. 180 pixels at
            // SliceRelativeHeight 0.2 give 144, which leaves a side depth of 36.
            return new RectangleF(LeftMargin, TopMargin, width, height * (1 - SliceRelativeHeight));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var values = slices.Select(slice => slice.Value).ToList();
            var top = TopEllipse();
            float depth = Math.Max(0, ClientSize.Height - TopMargin - BottomMargin - top.Height);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Drawing from the deepest offset upward lets nearer layers cover farther ones; the
            // top pie goes last, over all of them.
            for (float offset = depth; offset > 0; offset--)
            {
                DrawSlices(e.Graphics, values, new RectangleF(top.X, top.Y + offset, top.Width, top.Height), true);
            }
            DrawSlices(e.Graphics, values, top, false);
        }

        private void DrawSlices(Graphics graphics, IList<double> values, RectangleF rect, bool side)
        {
            double total = values.Sum();
            float angle = StartAngle;
            for (int i = 0; i < values.Count; i++)
            {
                // E.g. values 1, 1 and 2 sweep 90, 90 and 180 degrees.
                float sweep = (float)(values[i] / total * 360);
                var color = Color.FromArgb(slices[i].Color.Red, slices[i].Color.Green, slices[i].Color.Blue);
                var darker = ControlPaint.Dark(color, 0.1f);
                using (var brush = new SolidBrush(side ? darker : color))
                {
                    graphics.FillPie(brush, rect.X, rect.Y, rect.Width, rect.Height, angle, sweep);
                }
                if (!side)
                {
                    using (var pen = new Pen(darker, EdgeLineWidth * (i == selectedIndex ? 3 : 1)))
                    {
                        graphics.DrawPie(pen, rect.X, rect.Y, rect.Width, rect.Height, angle, sweep);
                    }
                }
                angle += sweep;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            var top = TopEllipse();
            // Scaling turns the top ellipse into a unit circle, so clicks outside it select
            // nothing; because y grows downward, Atan2 gives degrees clockwise from three o'clock.
            double x = (e.X - top.X - top.Width / 2) / (top.Width / 2), y = (e.Y - top.Y - top.Height / 2) / (top.Height / 2);
            if (x * x + y * y > 1)
            {
                return;
            }
            int index = SliceAt(slices.Select(slice => slice.Value).ToList(), Math.Atan2(y, x) * 180 / Math.PI);
            if (index < 0)
            {
                return;
            }
            SelectedIndex = index;
            if (OnSliceSelected != null)
            {
                OnSliceSelected(this, EventArgs.Empty);
            }
        }

        /// <summary>The slice that covers the angle (degrees clockwise from three o'clock), or -1 for an empty pie.</summary>
        public static int SliceAt(IList<double> values, double angle)
        {
            double total = values.Sum();
            // The angle is shifted to start at twelve o'clock, wrapped into 0 to 360 even when
            // negative, and scaled along the total. A click at three o'clock gives 90 degrees, a
            // quarter of the total; for values 1, 1 and 2 that is 1, which passes slice 0 and
            // lands in slice 1.
            double along = ((angle - StartAngle) % 360 + 360) % 360 / 360 * total;
            for (int i = 0; i < values.Count; i++)
            {
                if (along < values[i])
                {
                    return i;
                }
                along -= values[i];
            }
            // An empty list gives -1 here; otherwise this catches a position that rounding leaves
            // at the very end, which takes the last slice.
            return values.Count - 1;
        }
    }
}
