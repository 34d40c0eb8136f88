using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows;

namespace wpfview.views.pages.testing.scriptconfirmation.Inception
{
    /// <summary>
    /// This class represents an image that will be partially
    /// visible when populated in a ProgressBar. Normally, this
    /// would be an ImageBrush, but ProgressBar's template sets
    /// its Foreground to a TextBlock and later checks to see
    /// if the Foreground is a SolidColorBrush, making ImageBrush
    /// unusable in this context.
    /// </summary>
    internal class ClippedProgressImage : Image
    {
        public ClippedProgressImage()
        {
            // I would like to respond to the progress bar changes,
            // but the simple way of listening to property changes on the
            // progress bar in C# to see when this image gets resized triggers
            // an invalid cross-thread access exception. Instead, update
            // on the size changed event for this image. It doesn't trigger
            // automatically on a ProgressBar size change, but it seems the
            // bar gets resized on every value update, so I think this should
            // work for now.
            SizeChanged += OnSizeChanged;
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs sizeChangedEventArgs)
        {
            PathGeometry pg = new PathGeometry();
            PathFigure pf = new PathFigure();
            pf.StartPoint = new Point(this.ActualWidth / 2,
                                      this.ActualHeight / 2);

            LineSegment l0 = new LineSegment(
                new Point(this.ActualWidth / 2,
                          this.ActualHeight / 2 - clipradius), false);
            pf.Segments.Add(l0);

            clipArc = new ArcSegment(progressPoint,
                                     new System.Windows.Size(clipradius,
                                                              clipradius), 0,
                                     (progressPoint.X < (this.ActualWidth / 2)), SweepDirection.Clockwise, false);

            pf.Segments.Add(clipArc);
            pg.Figures.Add(pf);

            Clip = pg;

            clipArc.Changed += (a, b) =>
            {
                // false if > 180%; arc must be < 180% by definition,
                // and arc that is equal to 180% is undefined.
                clipArc.IsLargeArc = (clipArc.Point.X < (this.ActualWidth / 2));
            };
        }

        private int clipradius = 5000;

        private ArcSegment clipArc;

        private double _progressPercent = 0f;
        public double ProgressPercent
        {
            get { return _progressPercent; }
            set
            {
                _progressPercent = Math.Max(0f, Math.Min(value, 100f));
                if (clipArc != null)
                {
                    clipArc.Point = progressPoint;
                }
            }
        }

        private Point progressPoint
        {
            get
            {
                // arch the starting x and go right x, left -x from the top it
                // introduce a 0.01% asymetry so that the Largearc invert will work
                double x = ActualWidth / 2 +
                           clipradius * Math.Sin(2 * Math.PI * ProgressPercent / 100.001);
                double y = ActualHeight / 2 -
                           clipradius * Math.Cos(2 * Math.PI * ProgressPercent / 100.001);

                return new Point(x, y);
            }
        }
    }
}
