/*
 * Adds one double dependency property to a Grid, OverlayPercent, defaulting to 1.0 for styles or
 * bindings to read. The grid's layout is unchanged.
 */
namespace PelviMex.CustomControls
{
    using System.Windows;
    using System.Windows.Controls;

    public class OverlayGrid : Grid
    {
        public static readonly DependencyProperty OverlayPercentProperty =
            DependencyProperty.Register("OverlayPercent", typeof(double), typeof(OverlayGrid), new UIPropertyMetadata(1.0));

        public double OverlayPercent
        {
            get { return (double)GetValue(OverlayPercentProperty); }
            set { SetValue(OverlayPercentProperty, value); }
        }
    }
}
