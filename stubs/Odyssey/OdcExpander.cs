/*
 * Stand-in for Odyssey.Controls.OdcExpander, the expander of a third-party WPF control library that NuGet
 * does not serve. Written from its callers in the views: a headered content control whose header shows an
 * image, the header, a status text and an expand button; IsExpanded raises Expanded/Collapsed; IsExpandable
 * switches the button off; the header brushes are set by JALDALIXOdcExpanderDecorator. Its look is the plain
 * template in Themes/Generic.xaml, the content sitting in an AnimationDecorator named "animationDecorator".
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Odyssey.Controls
{
    public class OdcExpander : HeaderedContentControl
    {
        static OdcExpander()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(OdcExpander), new FrameworkPropertyMetadata(typeof(OdcExpander)));
        }

        public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register("IsExpanded", typeof(bool), typeof(OdcExpander),
            new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsExpandedChanged));
        public static readonly DependencyProperty IsExpandableProperty = Register("IsExpandable", typeof(bool), true);
        public static readonly DependencyProperty IsWaitingProperty = Register("IsWaiting", typeof(bool), false);
        public static readonly DependencyProperty HeaderStatusTextProperty = Register("HeaderStatusText", typeof(string), null);
        public static readonly DependencyProperty ImageProperty = Register("Image", typeof(ImageSource), null);
        public static readonly DependencyProperty HeaderBorderBrushProperty = Register("HeaderBorderBrush", typeof(Brush), null);
        public static readonly DependencyProperty HeaderBackgroundProperty = Register("HeaderBackground", typeof(Brush), null);
        public static readonly DependencyProperty MouseOverHeaderBackgroundProperty = Register("MouseOverHeaderBackground", typeof(Brush), null);
        public static readonly DependencyProperty HeaderVisibilityProperty = Register("HeaderVisibility", typeof(Visibility), Visibility.Visible);

        public static readonly RoutedEvent ExpandedEvent = EventManager.RegisterRoutedEvent("Expanded", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(OdcExpander));
        public static readonly RoutedEvent CollapsedEvent = EventManager.RegisterRoutedEvent("Collapsed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(OdcExpander));

        private static DependencyProperty Register(string name, System.Type type, object defaultValue)
        {
            return DependencyProperty.Register(name, type, typeof(OdcExpander), new FrameworkPropertyMetadata(defaultValue));
        }

        public bool IsExpanded { get { return (bool)GetValue(IsExpandedProperty); } set { SetValue(IsExpandedProperty, value); } }
        public bool IsExpandable { get { return (bool)GetValue(IsExpandableProperty); } set { SetValue(IsExpandableProperty, value); } }
        public bool IsWaiting { get { return (bool)GetValue(IsWaitingProperty); } set { SetValue(IsWaitingProperty, value); } }
        public string HeaderStatusText { get { return (string)GetValue(HeaderStatusTextProperty); } set { SetValue(HeaderStatusTextProperty, value); } }
        public ImageSource Image { get { return (ImageSource)GetValue(ImageProperty); } set { SetValue(ImageProperty, value); } }
        public Brush HeaderBorderBrush { get { return (Brush)GetValue(HeaderBorderBrushProperty); } set { SetValue(HeaderBorderBrushProperty, value); } }
        public Brush HeaderBackground { get { return (Brush)GetValue(HeaderBackgroundProperty); } set { SetValue(HeaderBackgroundProperty, value); } }
        public Brush MouseOverHeaderBackground { get { return (Brush)GetValue(MouseOverHeaderBackgroundProperty); } set { SetValue(MouseOverHeaderBackgroundProperty, value); } }
        public Visibility HeaderVisibility { get { return (Visibility)GetValue(HeaderVisibilityProperty); } set { SetValue(HeaderVisibilityProperty, value); } }

        public event RoutedEventHandler Expanded { add { AddHandler(ExpandedEvent, value); } remove { RemoveHandler(ExpandedEvent, value); } }
        public event RoutedEventHandler Collapsed { add { AddHandler(CollapsedEvent, value); } remove { RemoveHandler(CollapsedEvent, value); } }

        private static void OnIsExpandedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            OdcExpander expander = (OdcExpander)d;
            expander.RaiseEvent(new RoutedEventArgs((bool)e.NewValue ? ExpandedEvent : CollapsedEvent, expander));
        }
    }
}
