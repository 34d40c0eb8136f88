/*
 * Hosts a replaceable layout element in the window's grid and provides static setup helpers.
 * OnWindowLoaded first adjusts the border margins, then hooks the given message procedure and
 * passes the window handle to the button callback. The caller owns the margin state, passed by
 * reference: a flag for an adjustment deferred while the window is not Normal, and the time of the
 * last adjustment.
 */
namespace wpfview.views.windows.main {
    using System;
    using System.CodeDom.Compiler;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Shell;
    using meldanix.models.properties;
    
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, IMainWindow {
        public MainWindow() {
            InitializeComponent();
        }

        public FrameworkElement Layout {
            set {
                SetLayout(LayoutGrid, value);
            }
        }

        /// <summary>
        /// Clearing first leaves the new layout as the grid's only child; NaN sizes remove fixed
        /// dimensions so Stretch fills the grid.
        /// </summary>
        public static void SetLayout(Grid layoutGrid, FrameworkElement layout) {
            layoutGrid.Children.Clear();
            layoutGrid.Children.Add(layout);
            layout.HorizontalAlignment = HorizontalAlignment.Stretch;
            layout.VerticalAlignment = VerticalAlignment.Stretch;
            layout.Width = double.NaN;
            layout.Height = double.NaN;
        }

        public static void OnWindowLoaded(IMainWindow window, HwndSourceHook wndProc, Action<IntPtr> updateWindowButtons,
          FrameworkElement border, ref bool fixOnRestoreAfterThemeChange, ref DateTime lastFix) {
            FixWindowMargins(window, border, ref fixOnRestoreAfterThemeChange, ref lastFix);

            IntPtr hWnd = new WindowInteropHelper(window as Window).Handle;
            HwndSource src = HwndSource.FromHwnd(hWnd);
            // The hook is added only when a source exists, but the button callback runs either
            // way.
            if (src != null) src.AddHook(wndProc);
            updateWindowButtons(hWnd);
        }

        public static void FixWindowMargins(IMainWindow window, FrameworkElement border, ref bool fixOnRestoreAfterThemeChange, ref DateTime lastFix) {
            if (window.WindowState != WindowState.Normal) {
                fixOnRestoreAfterThemeChange = true;
                return;
            }
            fixOnRestoreAfterThemeChange = false;

            var now = DateTime.Now;
            // Adjustments are throttled to one per second; skipped calls leave lastFix unchanged.
            if (now < lastFix.AddSeconds(1d)) return;
            lastFix = now;

            double left1 = window.Left;
            window.Left = 0;
            // Width is minus twice the Left read back after assigning zero; a read-back of 0 gives
            // zero margins.
            double width = -window.Left * 2;
            double top1 = window.Top;
            window.Top = 0;

            if (MeldanixLocalization.IsRTLLanguage) {
                ((Window)window).FlowDirection = FlowDirection.RightToLeft;
                border.Margin = new Thickness(-width, 0, 0, -width);
            } else {
                border.Margin = new Thickness(0, 0, -width, -width);
            }
            // Restores the saved position, minus whatever Left and Top read back after being
            // zeroed.
            window.Left = left1 - window.Left;
            window.Top = top1 - window.Top;
        }
    }
}
