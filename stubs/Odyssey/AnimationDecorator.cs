/*
 * Stand-in for Odyssey.Controls.AnimationDecorator (third-party, not served by NuGet): a decorator that opens
 * and closes its child by animating the height it gives it, and raises AnimationCompleted when done.
 * GenericExpander finds it by name in the expander's template.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Odyssey.Controls
{
    public class AnimationDecorator : Decorator
    {
        public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register("IsExpanded", typeof(bool), typeof(AnimationDecorator),
            new FrameworkPropertyMetadata(true, OnIsExpandedChanged));
        public static readonly DependencyProperty OpenFactorProperty = DependencyProperty.Register("OpenFactor", typeof(double), typeof(AnimationDecorator),
            new FrameworkPropertyMetadata(1.0, FrameworkPropertyMetadataOptions.AffectsMeasure));

        public bool IsExpanded { get { return (bool)GetValue(IsExpandedProperty); } set { SetValue(IsExpandedProperty, value); } }
        public double OpenFactor { get { return (double)GetValue(OpenFactorProperty); } set { SetValue(OpenFactorProperty, value); } }
        public Duration Duration { get; set; } = new Duration(TimeSpan.FromMilliseconds(200));

        public event EventHandler AnimationCompleted;

        public AnimationDecorator()
        {
            ClipToBounds = true;
        }

        private static void OnIsExpandedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AnimationDecorator decorator = (AnimationDecorator)d;
            DoubleAnimation animation = new DoubleAnimation((bool)e.NewValue ? 1.0 : 0.0, decorator.Duration);
            animation.Completed += (s, a) => decorator.AnimationCompleted?.Invoke(decorator, EventArgs.Empty);
            decorator.BeginAnimation(OpenFactorProperty, animation);
        }

        protected override Size MeasureOverride(Size constraint)
        {
            if (Child == null)
            {
                return new Size();
            }
            Child.Measure(new Size(constraint.Width, double.PositiveInfinity));
            return new Size(Child.DesiredSize.Width, Child.DesiredSize.Height * OpenFactor);
        }

        protected override Size ArrangeOverride(Size arrangeSize)
        {
            if (Child != null)
            {
                Child.Arrange(new Rect(0, arrangeSize.Height - Child.DesiredSize.Height, arrangeSize.Width, Child.DesiredSize.Height));
            }
            return arrangeSize;
        }
    }
}
