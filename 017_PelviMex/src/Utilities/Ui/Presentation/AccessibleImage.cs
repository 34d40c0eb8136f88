/*
 * An image that adds only a high-contrast flag, defaulting to true, as a dependency property that
 * styles or bindings can set.
 */
using System.Windows;

namespace PelviMex.Utilities.Ui.Presentation
{
    public class AccessibleImage : System.Windows.Controls.Image
    {
        public static readonly DependencyProperty IsHighContrastProperty =
            DependencyProperty.Register("IsHighContrast", typeof(bool), typeof(AccessibleImage), new UIPropertyMetadata(true));

        public bool IsHighContrast
        {
            get { return (bool)GetValue(IsHighContrastProperty); }
            set { SetValue(IsHighContrastProperty, value); }
        }
    }
}
