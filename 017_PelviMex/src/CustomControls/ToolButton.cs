/*
 * Exposes presentation properties on a radio button for its style and template to bind to: a
 * high-contrast flag, title, description, image source, image width and image margin. Unlike
 * NavigationButton, it adds no tooltip or mouse handling.
 */
namespace PelviMex.CustomControls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    public class ToolButton : RadioButton
    {
        /// <summary>
        /// IsHighContrast starts true, as in AccessibleBorder.
        /// </summary>
        public static readonly DependencyProperty IsHighContrastProperty = DependencyProperty.Register("IsHighContrast", typeof(bool), typeof(ToolButton), new UIPropertyMetadata(true));
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(ToolButton), new UIPropertyMetadata(""));
        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register("Description", typeof(string), typeof(ToolButton), new UIPropertyMetadata(""));
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(ToolButton), new UIPropertyMetadata(null));
        /// <summary>
        /// Each default is typed to match its property, so this one is 0.0 rather than 0: WPF
        /// rejects a default whose type differs from the registered type. ImageWidth starts at 0
        /// and ImageMargin at zero on every side.
        /// </summary>
        public static readonly DependencyProperty ImageWidthProperty = DependencyProperty.Register("ImageWidth", typeof(double), typeof(ToolButton), new UIPropertyMetadata(0.0));
        public static readonly DependencyProperty ImageMarginProperty = DependencyProperty.Register("ImageMargin", typeof(Thickness), typeof(ToolButton), new UIPropertyMetadata(new Thickness(0, 0, 0, 0)));

        public bool IsHighContrast
        {
            get { return (bool)GetValue(IsHighContrastProperty); }
            set { SetValue(IsHighContrastProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        public double ImageWidth
        {
            get { return (double)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }

        public Thickness ImageMargin
        {
            get { return (Thickness)GetValue(ImageMarginProperty); }
            set { SetValue(ImageMarginProperty, value); }
        }

        /// <summary>
        /// Sets only the two text properties; no tooltip is built from them.
        /// </summary>
        public void Initialize(string title, string description)
        {
            Title = title;
            Description = description;
        }
    }
}
