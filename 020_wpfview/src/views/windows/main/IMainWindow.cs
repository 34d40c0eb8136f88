namespace wpfview.views.windows.main
{
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Threading;

    /// <summary>
    /// The main window of any page style, as the view controller drives it.
    /// </summary>
    public interface IMainWindow
    {
        Dispatcher Dispatcher { get; }
        Cursor Cursor { set; }
        double Top { get; set; }
        double Left { get; set; }
        WindowState WindowState { get; set; }
        event RoutedEventHandler Loaded;
        FrameworkElement Layout { set; }
    }
}
