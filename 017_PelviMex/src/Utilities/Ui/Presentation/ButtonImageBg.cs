/*
 * A button whose background switches between two image brushes as the pointer enters and leaves,
 * starting with the normal image when it loads. On load it also takes a style from the main
 * window's resources if one is available. The background is a local value, which outranks style
 * setters, so a Background from the style does not replace the images.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace PelviMex.Utilities.Ui.Presentation
{
    public class ButtonImageBg : System.Windows.Controls.Button
    {
        public ButtonImageBg()
        {
            MouseEnter += new MouseEventHandler(OnMouseEnter);
            MouseLeave += new MouseEventHandler(OnMouseLeave);
            Loaded += OnLoaded;            
        }

        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // The background is set before the style lookup so the image still shows when there is
            // no application or main window and the method returns early.
            Background = NormalSource;
            if (Application.Current == null) { return; }
            if (Application.Current.MainWindow == null) { return; }
            Style = Application.Current.MainWindow.TryFindResource("ButtonImageWithoutHoverEffect") as Style;
        }

        void OnMouseEnter(object sender, MouseEventArgs mouseEventArgs)
        {
            // Without a hover image, the normal one stays. The hand cursor is set on the first
            // hover and is never reset.
            Background = this.HoverSource ?? this.NormalSource;
            Cursor = Cursors.Hand;
        }

        void OnMouseLeave(object sender, MouseEventArgs mouseEventArgs)
        {
            // A change to NormalSource after load appears only at the next mouse leave or Loaded
            // event, because Background is assigned only in these handlers.
            this.Background = this.NormalSource;
        }

        public static readonly DependencyProperty NormalSourceProperty=DependencyProperty.RegisterAttached("NormalSource",
            typeof (ImageBrush),
            typeof (ButtonImageBg),
            new UIPropertyMetadata((PropertyChangedCallback)null));

        public ImageBrush NormalSource
        {
            get { return (ImageBrush)GetValue(NormalSourceProperty); }
            set { SetValue(NormalSourceProperty, value); }
        }

        public static readonly DependencyProperty HoverSourceProperty = DependencyProperty.RegisterAttached("HoverSource",
            typeof(ImageBrush),
            typeof(ButtonImageBg),
            new UIPropertyMetadata((PropertyChangedCallback)null));


        public ImageBrush HoverSource
        {
            get { return (ImageBrush)GetValue(HoverSourceProperty); }
            set { SetValue(HoverSourceProperty, value); }
        }
    }
}
