/*
 * A button that swaps its background between a normal brush and an optional hover brush as the
 * pointer enters and leaves, and shows the hand cursor on hover.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace PelviMex.Utilities.Ui.Presentation
{
    public class ButtonWithHoverBrush : System.Windows.Controls.Button
    {
        public static readonly DependencyProperty NormalBrushProperty = DependencyProperty.RegisterAttached("NormalBrush",
            typeof(Brush),
            typeof(ButtonWithHoverBrush),
            new UIPropertyMetadata((PropertyChangedCallback)null));


        public Brush NormalBrush
        {
            get { return (Brush)GetValue(NormalBrushProperty); }
            set { SetValue(NormalBrushProperty, value); }
        }

        public static readonly DependencyProperty HoverBrushProperty = DependencyProperty.RegisterAttached("HoverBrush",
            typeof(Brush),
            typeof(ButtonWithHoverBrush),
            new UIPropertyMetadata((PropertyChangedCallback)null));


        public Brush HoverBrush
        {
            get { return (Brush)GetValue(HoverBrushProperty); }
            set { SetValue(HoverBrushProperty, value); }
        }

        public ButtonWithHoverBrush()
        {
            MouseEnter += new MouseEventHandler(OnMouseEnter);
            MouseLeave += new MouseEventHandler(OnMouseLeave);
            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // The brush becomes a local Background value, which outranks the style assigned next,
            // so that style cannot override it.
            Background = NormalBrush;
            // The style is looked up from this button outward through its element tree and then
            // the application resources, whereas the image variant asks the main window. A missing
            // key yields null, which clears any explicitly set style.
            Style = this.TryFindResource("ButtonImageWithoutHoverEffect") as Style;
        }

        void OnMouseEnter(object sender, MouseEventArgs mouseEventArgs)
        {
            // A null hover brush falls back to the normal one, so on hover the button looks
            // unchanged apart from the cursor.
            Background = this.HoverBrush ?? this.NormalBrush;
            Cursor = Cursors.Hand;
        }

        void OnMouseLeave(object sender, MouseEventArgs mouseEventArgs)
        {
            this.Background = this.NormalBrush;
        }
    }
}
