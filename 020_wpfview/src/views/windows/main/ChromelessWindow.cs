/*
 * Serves as the application's main window and exposes it to the controller side through
 * IMainWindow. The constructor hides the window, loads the XAML, then applies localized footer
 * text, reading direction and title. A lazily created translucent white border can be laid over
 * the whole content grid and removed again. Close requests become an exit action on the shared
 * controller instead of closing directly.
 */
namespace wpfview.views.windows.main
{
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using wpfview.views.windows.main;
    using meldanix.controllers;

    /// <summary>
    /// A chrome-less main window.
    /// </summary>
    public partial class ChromelessWindow : Window, IMainWindow
    {
        private Border darkLayerBorder;

        /// <summary>
        /// Initializes a new instance of the ChromelessWindow class.
        /// </summary>
        public ChromelessWindow()
        {
            // The window starts hidden, and this constructor never makes it visible.
            Visibility = Visibility.Hidden;

            // Must run before the next lines, because PoweredByText and the other named XAML
            // elements are null until the component is loaded.
            InitializeComponent();

            PoweredByText.Text = meldanix.models.properties.MeldanixLocalization.GetString("footer.logo");

            if (meldanix.models.properties.MeldanixLocalization.IsRTLLanguage)
            {
                FlowDirection = FlowDirection.RightToLeft;
            }

            
            Title = meldanix.models.properties.MeldanixLocalization.GetString("title");
        }

        public void ApplyDarkLayer()
        {
            if (darkLayerBorder == null)
            {
                darkLayerBorder = new Border()
                {
                    Background = Brushes.White,
                    Opacity = 0.7,
                };
            }

            // An element that already has a parent cannot be added again without WPF throwing, so
            // repeated calls do nothing while the layer is attached.
            if (null != darkLayerBorder.Parent) return;

            contentGrid.Children.Add(darkLayerBorder);
            Grid.SetRow(darkLayerBorder, 0);
            Grid.SetColumn(darkLayerBorder, 0);

            // A grid with no definitions has one implicit row and column, so the default span of 1
            // is kept; with 3 rows the span becomes 3, covering the whole grid.
            if (contentGrid.RowDefinitions.Count > 0)
            {
                Grid.SetRowSpan(darkLayerBorder, contentGrid.RowDefinitions.Count);
            }
            if (contentGrid.ColumnDefinitions.Count > 0)
            {
                Grid.SetColumnSpan(darkLayerBorder, contentGrid.ColumnDefinitions.Count);
            }
        }

        public void RemoveDarkLayer()
        {
            if (darkLayerBorder != null)
            {
                // Removing a border that is not in the grid does nothing, so repeated calls are
                // harmless, and the border is kept for reuse.
                contentGrid.Children.Remove(darkLayerBorder);
            }
        }

        public FrameworkElement Layout
        {
            set
            {
                // Clearing first leaves exactly one child in LayoutGrid after each set.
                LayoutGrid.Children.Clear();
                LayoutGrid.Children.Add(value);
            }
        }

        System.Windows.Threading.Dispatcher IMainWindow.Dispatcher { get { return Dispatcher; } }

        Cursor IMainWindow.Cursor { set { Cursor = value; } }

        double IMainWindow.Top { get { return Top; } set { Top = value; } }

        double IMainWindow.Left { get { return Left; } set { Left = value; } }

        WindowState IMainWindow.WindowState { get { return WindowState; } set { WindowState = value; } }

        event RoutedEventHandler IMainWindow.Loaded 
        { add { Loaded += value; } 
          remove { Loaded -= value; }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Every close request is cancelled here, and unless an exit is already under way it is
            // turned into an exit action run by the controller's action manager.
            e.Cancel = true;
            if (MainController.Instance.ExitInitiated) return;

            MainController.Instance.ActionManager.Execute(
                MainController.Instance.Core.ActionFactory.CreateExitAction(true));
        }
    }
}
