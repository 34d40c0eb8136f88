/*
 * Adds a status image property to the navigation button and refreshes the tooltip after every
 * layout pass. Text that becomes trimmed when the button resizes therefore gets a tooltip even
 * without Initialize.
 */
namespace PelviMex.CustomControls
{
    using System;
    using System.Windows;
    using System.Windows.Media;

    public class NavigationButtonWithStatus : NavigationButton
    {
        public NavigationButtonWithStatus()
        {
            Loaded += OnLoaded;
            LayoutUpdated += OnLayoutUpdated;
        }

        public static readonly DependencyProperty StatusImageSourceProperty =
            DependencyProperty.Register("StatusImageSource", typeof(ImageSource), typeof(NavigationButtonWithStatus),
                new UIPropertyMetadata(null));

        public ImageSource StatusImageSource
        {
            get { return (ImageSource)GetValue(StatusImageSourceProperty); }
            set { SetValue(StatusImageSourceProperty, value); }
        }

        private void OnLayoutUpdated(object sender, EventArgs eventArgs)
        {
            SetOrUpdateTooltip();
        }

        /// <summary>
        /// Hooks the scroll-forwarding MouseMove handler on load, keeping a single subscription even
        /// when the base Initialize has already attached it.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            MouseMove -= OnObjOnMouseMove;
            MouseMove += OnObjOnMouseMove;
        }
    }
}
