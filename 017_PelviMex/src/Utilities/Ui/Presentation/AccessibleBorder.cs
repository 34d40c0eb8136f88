/*
 * Adds a single IsHighContrast dependency property to a Border, defaulting to true, for styles and
 * bindings to read; the border gains no behavior of its own.
 */
namespace PelviMex.Utilities.Ui.Presentation
{
    using System.Windows;
    using System.Windows.Controls;

    public class AccessibleBorder : Border
    {
        public static readonly DependencyProperty IsHighContrastProperty = DependencyProperty.Register("IsHighContrast", typeof(bool), typeof(AccessibleBorder), new UIPropertyMetadata(true));

        public bool IsHighContrast
        {
            get { return (bool)GetValue(IsHighContrastProperty); }
            set { SetValue(IsHighContrastProperty, value); }
        }
    }
}
