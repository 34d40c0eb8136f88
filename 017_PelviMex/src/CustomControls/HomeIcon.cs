/*
 * Extends the accessible button with an image source and a title string as dependency properties,
 * so styles and bindings can show both. Its constructor fixes the size range and centers the
 * transform origin.
 */
namespace PelviMex.CustomControls
{
    using System.Windows;
    using System.Windows.Media;
    using PelviMex.Utilities.Ui.Presentation;

    public class HomeIcon : AccessibleButton
    {
        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(HomeIcon),
                new UIPropertyMetadata(null));

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(HomeIcon),
                new UIPropertyMetadata(""));

        public HomeIcon()
        {
            // Width and height each stay between 95 and 130. Origin (0.5, 0.5) makes any render
            // transform scale or rotate about the center rather than the top-left corner.
            MinWidth = MinHeight = 95;
            MaxWidth = MaxHeight = 130;
            RenderTransformOrigin = new Point(0.5, 0.5);
        }

        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }
    }
}
