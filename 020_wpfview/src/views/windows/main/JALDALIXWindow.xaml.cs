/*
 * Hosts the main content in a window clipped to a custom shape. UpdateWindowRegion cuts the window
 * down to a border with only its top-left corner rounded, plus the round application icon, and
 * reruns on size, layout and state changes. Once the window is loaded, a window-procedure hook
 * fixes the maximized bounds, turns the drawn resize grip into a bottom-right sizing area, and
 * re-applies margins after theme changes. Window buttons, close requests and F1 become tagged
 * actions or controller calls, and closing is cancelled until the controller reports that exit has
 * begun.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

using PelviMex.Actions;
using meldanix.controllers;
using meldanix.models;
using meldanix.models.properties;
using meldanix.models.messages;
using PelviMex;
using PelviMex.View;

using wpfview.models.properties;
using wpfview.views.CustomControls;
using wpfview.views.helpers;
using meldanix.helpers;
using System.Runtime.InteropServices;
using System.ComponentModel;
using meldanix.interfaces;
using meldanix.controllers.actions.utility;
using meldanix.controllers.actions.pagenav;
using meldanix.controllers.logocompliance;
using System.Drawing.Imaging;

namespace wpfview.views.windows.main
{
    /// <summary>
    /// Interaction logic for JALDALIXWindow.xaml
    /// </summary>
    public partial class JALDALIXWindow : Window, IMainWindow 
    {
        #region Private members

        /// <summary>
        /// Win32 message identifiers the window-procedure hook reacts to.
        /// </summary>
        private const int WM_GETMINMAXINFO = 0x0024;
        private const int WM_NCHITTEST = 0x0084;
        private const int WM_SYSCOLORCHANGE = 0x0015;
        private const int WM_THEMECHANGED = 0x031A;
        /// <summary>
        /// Win32 hit-test code that makes Windows treat the point as the bottom-right sizing
        /// corner.
        /// </summary>
        private const int HTBOTTOMRIGHT = 17;

        /// <summary>
        /// Set when a margin fix is requested while the window is not in Normal state, so
        /// OnStateChanged can run it after a restore.
        /// </summary>
        private bool fixOnRestoreAfterThemeChange = false;
        /// <summary>
        /// Time of the last applied margin fix, used to run the fix at most once per second;
        /// MinValue lets the first call through.
        /// </summary>
        private DateTime lastFix = DateTime.MinValue;
        /// <summary>
        /// Once true, later messages are no longer passed to LogoComplianceManager.IsShutdown.
        /// </summary>
        private bool bIsLogoComplianceShutdown;
		
        #endregion

        #region Ctor

        #region ctor
        /// <summary>
        /// Initializes a new instance of the <see cref="JALDALIXWindow"/> class.
        /// </summary>
        public JALDALIXWindow()
        {
            // Clock values are captured around InitializeComponent and noted only at the end, so
            // the logging calls do not add to the measured construction time.
            double startConstruction = StopWatchLogger.Clock();
            InitializeComponent();
            double postContruction = StopWatchLogger.Clock();

            CurvedBorderBlue.Background = new SolidColorBrush(AppSettingsExtensions.WpfColorValue(meldanix.models.properties.AppSetting.COLOR_BACKCOLOR));

            // Set logo for embedded idea window
            if (meldanix.controllers.MainController.Instance.Core.Configuration.Variant == "idea")
            {
                // In the idea variant the blue border takes over the gray border's outline, the
                // gray border becomes invisible and the icon is collapsed.
                CurvedBorderBlue.BorderThickness = new Thickness(1);
                CurvedBorderBlue.BorderBrush = CurvedBorderGray.BorderBrush;
                CurvedBorderGray.Background = Brushes.Transparent;
                CurvedBorderGray.BorderBrush = Brushes.Transparent;
                ApplicationIconEllipse.Visibility = Visibility.Collapsed;
            }
            else
            {
                ApplicationIconEllipse.Fill = new ImageBrush(ImageManagerFactory.GetImage("evritra_logo"));
            }

            // The negative right and bottom margins are scaled by DPI, for example a factor of
            // 1.25 gives 17.5.
            double radius = 14 * HDPIUtility.WPFDPIScalingFactor.X;
            CurvedBorderBlue.Margin = new Thickness(0, 15, -radius, -radius);

            // The region depends on the rendered positions of the border and the icon, so it is
            // rebuilt whenever either of them changes size or layout.
            Loaded += JALDALIXWindow_Loaded;
            SizeChanged += (a, b) => UpdateWindowRegion();
            ApplicationIconEllipse.LayoutUpdated += (a, b) => UpdateWindowRegion();

            ResizeHandle.Fill = new ImageBrush(ImageManagerFactory.GetImage("resize_handle"));

            double endConstruction = StopWatchLogger.Clock();

            // Records the three timestamps taken above, in order.
            StopWatchLogger.NoteClock("Main window construction start", startConstruction);
            StopWatchLogger.NoteClock("Main window construction XAML loaded", postContruction);
            StopWatchLogger.NoteClock(StopWatchLogger.noteMainWindowConstructed, endConstruction);

            CloseButton.ToolTip = MeldanixLocalization.GetString( "close.button.tooltip");
            MinimizeButton.ToolTip = MeldanixLocalization.GetString("minimize.button.tooltip");
            MaximizeButton.ToolTip = MeldanixLocalization.GetString("maximize.button.tooltip");
            RestoreButton.ToolTip = MeldanixLocalization.GetString("restore.button.tooltip");            
            
            ICore core = MainController.Instance.Core;
            
            Name = "MainUI";  
            // Each button's tag carries an action that
            // ElementTagHelper.ExecuteActionOfTaggedElement runs after the matching click handler,
            // or from OnClosing for the close button.
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.PrimaryNavigation);
            CloseButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new ExitAction(false, true)), CloseButton);
            MinimizeButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Minimize", SubpageUpdates.OverdueData, "")), MinimizeButton);
            MaximizeButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Maximize", SubpageUpdates.OverdueData, "")), MaximizeButton);
            RestoreButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Restore", SubpageUpdates.OverdueData, "")), RestoreButton);
        }
        #endregion

        /// <summary>
        /// Builds the window's clip region in device pixels and hands it to SetWindowRgn.
        /// </summary>
        private void UpdateWindowRegion()
        {
            // PointToScreen throws when the visual is not connected to a PresentationSource, so
            // nothing is done before the window has a source.
            if (PresentationSource.FromVisual(this) == null)
                return;
			
            // Once exit has begun, the region is no longer rebuilt.
            if (meldanix.controllers.MainController.Instance.ExitInitiated)
                return;

            // Curved border
            // Need main window's screen offset
            Point topLeftOffset = PointToScreen(new Point(0, 0));
            Point r = this.PointFromScreen(CurvedBorderBlue.PointToScreen(new Point(topLeftOffset.X - Left, topLeftOffset.Y - Top)));

            // Gets the border's top-left corner in window coordinates, then multiplies by the DPI
            // factor, because Win32 regions use pixels rather than WPF units.
            r = this.PointFromScreen(CurvedBorderBlue.PointToScreen(new Point(0, 0)));
            Rect rect = new Rect(r, CurvedBorderBlue.RenderSize);
            rect.X *= HDPIUtility.WPFDPIScalingFactor.X;
            rect.Y *= HDPIUtility.WPFDPIScalingFactor.Y;
            rect.Width *= HDPIUtility.WPFDPIScalingFactor.X;
            rect.Height *= HDPIUtility.WPFDPIScalingFactor.Y;

            // The ellipse width and height passed for the corners are twice the corner radius. For
            // example, with a TopLeft radius of 10 and a factor of 1.5, the diameters are 30 and
            // the straight edges start 15 pixels in.
            IntPtr r0 = Win32Interop.CreateRoundRectRgn((int)rect.Left, (int)rect.Top, (int)rect.Right, (int)rect.Bottom, 
                                                        (int)(CurvedBorderBlue.CornerRadius.TopLeft * 2 * HDPIUtility.WPFDPIScalingFactor.X),
                                                        (int)(CurvedBorderBlue.CornerRadius.TopLeft * 2 * HDPIUtility.WPFDPIScalingFactor.Y));
            // Rectangle covering everything below the top strip, which squares off both bottom
            // corners when it is joined with the rounded rectangle.
            IntPtr r1 = Win32Interop.CreateRectRgn((int)rect.Left, 
                                                   (int)rect.Top + (int)(CurvedBorderBlue.CornerRadius.TopLeft * HDPIUtility.WPFDPIScalingFactor.X),
                                                   (int)rect.Right, (int)rect.Bottom);
            // Rectangle covering everything right of the left strip, which squares off the
            // top-right corner, so only the top-left corner stays rounded.
            IntPtr r2 = Win32Interop.CreateRectRgn((int)rect.Left + (int)(CurvedBorderBlue.CornerRadius.TopLeft * HDPIUtility.WPFDPIScalingFactor.X), (int)rect.Top, (int)rect.Right, (int)rect.Bottom);

            // Ellipse
            Point ro = this.PointFromScreen(ApplicationIconEllipse.PointToScreen(new Point(topLeftOffset.X - Left, topLeftOffset.Y - Top)));
            // Same pixel conversion for the application icon, whose ellipse is added to the region
            // so the icon can extend past the border.
            ro = this.PointFromScreen(ApplicationIconEllipse.PointToScreen(new Point(0, 0)));
            Rect roRect = new Rect(ro, ApplicationIconEllipse.RenderSize);

            roRect.X *= HDPIUtility.WPFDPIScalingFactor.X;
            roRect.Y *= HDPIUtility.WPFDPIScalingFactor.Y;
            roRect.Width *= HDPIUtility.WPFDPIScalingFactor.X;
            roRect.Height *= HDPIUtility.WPFDPIScalingFactor.Y;

            IntPtr r3 = Win32Interop.CreateEllipticRgn((int)roRect.Left, (int)roRect.Top, (int)roRect.Right, (int)roRect.Bottom);

            // Mode 2 is RGN_OR, so r0 becomes the union of the rounded rectangle, both rectangles
            // and the ellipse.
            Win32Interop.CombineRgn(r0, r0, r1, 2);
            Win32Interop.CombineRgn(r0, r0, r2, 2);
            Win32Interop.CombineRgn(r0, r0, r3, 2);

            // After a successful SetWindowRgn the system owns r0, so r0 is deleted only when the
            // call returns 0.
            if (Convert.ToInt32(Win32Interop.SetWindowRgn(new System.Windows.Interop.WindowInteropHelper(this).Handle, r0, true)) == 0)
                Win32Interop.DeleteObject(r0);
            // The three source regions were only inputs to CombineRgn and are always released.
            Win32Interop.DeleteObject(r1);
            Win32Interop.DeleteObject(r2);
            Win32Interop.DeleteObject(r3);
        }
        #endregion

        #region XAML realizations

        /// <summary>
        /// Layout element. The content of LayoutGrid element.
        /// Must be stub with Primary alignment and stretch sizes.
        /// </summary>
        public FrameworkElement Layout
        {
            get
            {
                // Returns null unless the grid holds exactly one child.
                if (LayoutGrid.Children.Count != 1)
                    return null;

                return LayoutGrid.Children[0] as FrameworkElement;
            }
            // Replaces any existing content with the single element and forces it to stretch over
            // the whole grid.
            set
            {
                LayoutGrid.Children.Clear();
                LayoutGrid.Children.Add(value);

                value.HorizontalAlignment = HorizontalAlignment.Stretch;
                value.VerticalAlignment = VerticalAlignment.Stretch;
                // NaN means auto size, so any fixed size the element had is dropped.
                value.Width = double.NaN;
                value.Height = double.NaN;
            }
        }
        #endregion

        #region Event handler

        #region Window_Loaded
        /// <summary>
        /// Hooks the window procedure of this window.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void JALDALIXWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs here because the window has a handle and a position only once it is loaded.
            FixWindowMargins();
            // The hook can only be added once the window handle exists.
            IntPtr mainWindowHandle = new System.Windows.Interop.WindowInteropHelper(this).Handle;
            System.Windows.Interop.HwndSource source = System.Windows.Interop.HwndSource.FromHwnd(mainWindowHandle);
            source.AddHook(WndProc);

            // Sets the button visibility to match the initial state, which also builds the first
            // clip region.
            UpdateWindowButtons();
        }
        #endregion

        /// <summary>
        /// Re-applies the border margin, but only in Normal state and at most once per second.
        /// </summary>
        private void FixWindowMargins()
        {
            // While maximized or minimized, the fix is deferred until OnStateChanged sees the next
            // state change.
            if (WindowState != System.Windows.WindowState.Normal)
            {
                this.fixOnRestoreAfterThemeChange = true;

                return;
            }

            this.fixOnRestoreAfterThemeChange = false;

            DateTime now = DateTime.Now;

            // Throttles repeated theme and colour messages: a call within one second of the last
            // fix does nothing.
            if (now < this.lastFix.AddSeconds(1))
                return;

            this.lastFix = now;

            double originalLeft = Left;

            // Left is read back after being set to 0, so the margin and the restored position are
            // based on the value the window actually took.
            this.Left = 0;

            // If Left reads back as 0, rightMargin is 0 and the border loses its negative right
            // and bottom margins.
            double rightMargin = -this.Left * 2;

            double originalTop = Top;

            this.Top = 15;

            this.CurvedBorderBlue.Margin = new Thickness(0, 15, -rightMargin, -rightMargin);

            // Subtracting the current Left restores the original position, for example 300 - 0
            // gives 300 again.
            this.Left = originalLeft - this.Left;

            this.Top = originalTop;
        }

        /// <summary>
        /// Window-procedure hook. It returns IntPtr.Zero and leaves handled unchanged for every
        /// message except the one that signals a logo-compliance shutdown and a hit test on the
        /// resize grip.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            System.Windows.Forms.Message m = new System.Windows.Forms.Message();
            m.Msg = msg;
            m.WParam = wParam;
            m.LParam = lParam;

            // Look for logo shutdown message
            if (!bIsLogoComplianceShutdown)
            {
                // Marks only the message that signals shutdown as handled. After that the check is
                // skipped, so later messages are not marked.
                bIsLogoComplianceShutdown = LogoComplianceManager.IsShutdown(m);
                handled = bIsLogoComplianceShutdown;
            }

            switch (msg)
            {
                case WM_GETMINMAXINFO:
                    WmGetMinMaxInfo(hwnd, lParam);
                    break;

                case WM_NCHITTEST:
                    // Screen coordinates are packed into lParam's low and high words and read as
                    // signed shorts, so positions on monitors left of or above the primary stay
                    // negative. For example, 0x0064FFF6 gives x = -10 and y = 100.
                    long l = lParam.ToInt64();
                    int lo = unchecked((short)(l & 0xffff));
                    int hi = unchecked((short)((l >> 16) & 0xffff));
                    Point pos = new Point(lo, hi);
                    // Tests the point against the drawn grip's bounds, in the grip's own
                    // coordinates.
                    if (ContainsFromScreen(ResizeHandle, ResizeHandle.RenderedGeometry.Bounds, pos))
                    {
                        // Claims the hit test so Windows lets the user resize from the grip.
                        handled = true;
                        return new IntPtr(HTBOTTOMRIGHT);
                    }
                    break;

                // Both messages can shift the window frame, so the margins are fixed again, or the
                // fix is deferred if the window is not in Normal state.
                case WM_SYSCOLORCHANGE:
                case WM_THEMECHANGED:
                    FixWindowMargins();
                    break;
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// Rewrites the MINMAXINFO structure that lParam points to, so a maximized window fills the
        /// working area of the monitor under its current rectangle.
        /// </summary>
        private void WmGetMinMaxInfo(IntPtr hwnd, IntPtr lParam)
        {
            // Get screen at top left position. Unless you need to know the screen at mouse, this will prevent
            //	flicker when maximizing window.
            System.Windows.Forms.Screen screen = System.Windows.Forms.Screen.FromRectangle(new System.Drawing.Rectangle((int)this.Left, (int)this.Top, (int)this.Width, (int)this.Height));
            // Used below to cap the maximized size when the window's monitor is larger than the
            // primary monitor.
            System.Windows.Forms.Screen primaryScreen = System.Windows.Forms.Screen.PrimaryScreen;

            // Copies the native structure into a managed value; the changes only take effect once
            // it is written back at the end.
            Win32Interop.MINMAXINFO mmi = (Win32Interop.MINMAXINFO)Marshal.PtrToStructure(lParam, typeof(Win32Interop.MINMAXINFO));

            // Adjust the maximized size and position to fit the work area of the correct monitor
            mmi.ptMaxPosition.x = 0;
            mmi.ptMaxPosition.y = 0;
            // Starts at position 0,0 with the working area's size, so a taskbar on that monitor is
            // not covered.
            mmi.ptMaxSize.x = screen.WorkingArea.Width;
            mmi.ptMaxSize.y = screen.WorkingArea.Height;
            // When the working area equals the full bounds, the maximized window leaves a
            // one-pixel strip on each edge, for example 1920x1080 becomes 1918x1078 at 1,1.
            if (screen.WorkingArea == screen.Bounds)
            {
                mmi.ptMaxPosition.x++;
                mmi.ptMaxPosition.y++;
                mmi.ptMaxSize.x -= 2;
                mmi.ptMaxSize.y -= 2;
            }

            // Don't draw beyond the end of the physical screen. This enforces safe mode on primary monitor unless you
            //	drag the window over and then maximize.
            if (screen.Bounds.Height > primaryScreen.Bounds.Height || screen.Bounds.Width > primaryScreen.Bounds.Width)
            {
                // A monitor taller or wider than the primary one gets the primary monitor's size,
                // for example 1920x1080 on a 2560x1440 monitor.
                mmi.ptMaxPosition.x = 0;
                mmi.ptMaxPosition.y = 0;
                mmi.ptMaxSize.x = primaryScreen.Bounds.Width;
                mmi.ptMaxSize.y = primaryScreen.Bounds.Height;
            }

            // Writes the changed structure back to the native memory that Windows reads after the
            // message.
            Marshal.StructureToPtr(mmi, lParam, true);
        }

        /// <summary>
        /// Converts the screen point into the visual's coordinates before testing it against the
        /// rectangle.
        /// </summary>
        private bool ContainsFromScreen(Visual v, Rect r, Point p)
        {
            // given a visual, the bounding rect of the visual, and a point, determine if the point is contained in
            //    the rect, but with the whole thing (screen point and the rect) relative to the visual's coord rect space
            return r.Contains(v.PointFromScreen(p));
        }

        #region Window buttons
        /// <summary>
        /// Updates the window buttons.
        /// </summary>
        private void UpdateWindowButtons()
        {
            // Maximized shows Restore and hides the grip; every other state shows Maximize and the
            // grip. Hidden keeps the grip's layout space, while the buttons collapse.
            if (WindowState == System.Windows.WindowState.Maximized)
            {
                this.MaximizeButton.Visibility = System.Windows.Visibility.Collapsed;
                this.RestoreButton.Visibility = System.Windows.Visibility.Visible;
                this.ResizeHandle.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                this.MaximizeButton.Visibility = System.Windows.Visibility.Visible;
                this.RestoreButton.Visibility = System.Windows.Visibility.Collapsed;
                this.ResizeHandle.Visibility = System.Windows.Visibility.Visible;
            }

            // The visible buttons change the layout, so the clip region is rebuilt.
            UpdateWindowRegion();
        }

        /// <summary>
        /// Runs on every state change, including ones not started by the window buttons, so the
        /// buttons and region stay in sync.
        /// </summary>
        protected override void OnStateChanged(EventArgs e)
        {
            base.OnStateChanged(e);

            UpdateWindowButtons();

            // Applies a margin fix that a theme change deferred while the window was maximized or
            // minimized.
            if (this.fixOnRestoreAfterThemeChange)
                FixWindowMargins();
        }

        /// <summary>
        /// Handles the Click event of the MinimizeButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void MinimizeButton_Click(object sender, RoutedEventArgs e)
        {
            // Changes the state first, then runs the button's tagged action.
            this.WindowState = System.Windows.WindowState.Minimized;
            UpdateWindowButtons();

            ElementTagHelper.ExecuteActionOfTaggedElement(MinimizeButton);
        }

        /// <summary>
        /// Handles the Click event of the MaximizeButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void MaximizeButton_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = System.Windows.WindowState.Maximized;
            UpdateWindowButtons();

            ElementTagHelper.ExecuteActionOfTaggedElement(MaximizeButton);
        }

        /// <summary>
        /// Handles the Click event of the RestoreButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void RestoreButton_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = System.Windows.WindowState.Normal;
            UpdateWindowButtons();

            ElementTagHelper.ExecuteActionOfTaggedElement(RestoreButton);
        }

        /// <summary>
        /// Handles the Click event of the CloseButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // Close is skipped once exit has begun, so a second close does not go through
            // OnClosing again.
            if (!meldanix.controllers.MainController.Instance.ExitInitiated)
                Close(); 
        }
        #endregion

        #region Closing
        /// <summary>
        /// Called when [closing].
        /// </summary>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Until the controller has started exit, every close is cancelled and turned into an
            // exit action; the window closes only once ExitInitiated is true.
            if (!MainController.Instance.ExitInitiated)
            {
                // To always cancel close normally
                e.Cancel = true;

                // While scripted tests run, the exit action is executed directly instead of
                // through the close button's tag.
                if (zalnono.ScriptRunner.instance().areTestsRunning())
                {
                    MainController.Instance.ActionManager.Execute(new ExitAction(true)); // needed for abort IJAT run to exit
                }
                else
                {
                    // Runs the close button's ExitAction(false, true) through the same path as a
                    // click.
                    ElementTagHelper.ExecuteActionOfTaggedElement(CloseButton); // normal way
                }
            }
        }
        #endregion

        /// <summary>
        /// Handles the KeyDown event of the window.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Input.KeyEventArgs"/> instance containing the event data.</param>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Only F1 is handled, and only after machine enumeration has finished.
            if (e.Key == Key.F1)
            {
                if (MainController.Instance.EnumerationManager.MachineEnumeratedState == EnumerationState.Finished)
                {
                    // Converts the key to a Windows Forms KeyEventArgs, the type the keyboard
                    // dispatcher accepts.
                    System.Windows.Forms.KeyEventArgs args = new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.F1);
                    meldanix.controllers.keyboard.KeyboardActionDispatcher.HandleKeys(sender, args);
                }
            }
        }
        #endregion

        /// <summary>
        /// Handles window state changing events (suspends background system information transactions)
        /// </summary>
        private void Window_StateChanged(object sender, EventArgs e)
        {
            // Minimizing pauses background system-information work; any other state, including
            // Normal, resumes it.
            if (WindowState == System.Windows.WindowState.Minimized)
            {
                MainController.Instance.EnumerationManager.PauseBackgroundSystemInformation();
            }
            else
            {
                MainController.Instance.EnumerationManager.ResumeSystemInformation();
            }
        }
    }
}
