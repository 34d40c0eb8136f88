/*
 * Main application window with a custom caption bar, hooked into the Win32 message loop to control
 * maximised size, react to system theme changes and detect a shutdown request. The constructor
 * chooses theme and title icon from the configuration, optionally shows a periodically refreshed
 * remote-connection status, and tags each caption button with an action. The click handlers run
 * those tagged actions through the shared controller. OnLoaded hands WndProc and
 * UpdateWindowButtons to the MainWindow helper. The helper shares the margin-fix state fields by
 * ref with WndProc and OnStateChanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using PelviMex.Actions;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.View;
using wpfview.models.properties;
using PelviMex.Utilities.Numeric;
using System.Windows.Threading;

using meldanix.controllers;
using meldanix.controllers.actions;
using meldanix.controllers.keyboard;
using meldanix.controllers.logocompliance;
using meldanix.helpers;
using meldanix.interfaces;
using meldanix.models.properties;
using wpfview.views.helpers;
using System.ComponentModel;
using meldanix.helpers.toolboxremote;
using wpfview.views.windows.dialogs;
using PelviMex;
using System.Windows.Interop;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using meldanix.controllers.actions.pagenav;
using meldanix.controllers.actions.utility;

namespace wpfview.views.windows.main
{
    /// <summary>
    /// Interaction logic for InceptionWindow.xaml
    /// </summary>
    public partial class InceptionWindow : Window, IMainWindow
    {
        /// <summary>
        /// Set only when the remote feature is enabled; SetRemoteStatus dereferences it, so it must
        /// not run otherwise.
        /// </summary>
        TbrHelper tbr;
        /// <summary>
        /// Together with fixOnRestoreAfterThemeChange, passed by ref to the MainWindow helpers,
        /// which read and update them across calls.
        /// </summary>
        private DateTime lastFix = DateTimeUtility.GetMinUtcDateTime();
        private bool fixOnRestoreAfterThemeChange;
        /// <summary>
        /// Latch: once a message is recognised as shutdown, WndProc stops checking further
        /// messages, so the exit action is issued once.
        /// </summary>
        private bool bIsLogoComplianceShutdown;
        /// <summary>
        /// Created lazily on first ApplyDarkLayer and reused afterwards; its Parent shows whether
        /// it is currently attached.
        /// </summary>
        private Border darkLayerBorder;

        /// <summary>
        /// Explicit interface members forward to the window's own properties, so code holding only
        /// an IMainWindow can drive this window.
        /// </summary>
        System.Windows.Threading.Dispatcher IMainWindow.Dispatcher => Dispatcher;

        System.Windows.Input.Cursor IMainWindow.Cursor { set => Cursor = value; }
        double IMainWindow.Top { get => Top; set => Top = value; }
        double IMainWindow.Left { get => Left; set => Left = value; }
        WindowState IMainWindow.WindowState { get => WindowState; set => WindowState = value; }
        /// <summary>
        /// Subscribing through the interface attaches directly to the window's routed Loaded event.
        /// </summary>
        event RoutedEventHandler IMainWindow.Loaded { add => base.Loaded += value; remove => base.Loaded -= value; }

       public InceptionWindow()
        {
            // Clock stamps are taken here but only logged after construction finishes, so logging
            // itself does not skew the measured times.
            double time1 = StopWatchLogger.Clock();
            this.InitializeComponent();
            double time2 = StopWatchLogger.Clock();

            // For one customer value every merged resource dictionary is dropped and replaced by a
            // single alternate theme, so styles from the XAML-declared dictionaries no longer
            // apply.
            if (MainController.Instance.Core.Configuration.Customer == "veldarex")
            {
                this.Resources.MergedDictionaries.Clear();
                this.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri("/wpfview;component/views/CustomControls/Themes/NeonInception.xaml", UriKind.Relative) });
            }

            SetThirdpartyApplicationIcon();

            if (AppSetting.TOOLBOXREMOTE_ENABLED.BoolValue)
            {
                RemoteIcon.Visibility = System.Windows.Visibility.Visible;
                RemoteStatusLabel.Text = MeldanixLocalization.GetString("ui.toolboxremote.status");
                // The helper is a shared singleton. Its dialog-trigger event reuses the button
                // handler with null arguments, which that handler never reads.
                tbr = TbrHelper.Instance;
                tbr.SystemId = Core.Instance.Application.MachineGuid;
                tbr.OnTriggerTbrDialog += () =>
                {
                    this.RemoteButton_Click(null, null);
                };
                SetRemoteStatus();
                // Polls the connection status every 20 seconds after the immediate first query
                // above.
                DispatcherTimer remoteStatusRefreshTimer = new DispatcherTimer { Interval = new TimeSpan(0, 0, 0, 20, 0) };
                remoteStatusRefreshTimer.Tick += this.RefreshRemoteStatus;
                remoteStatusRefreshTimer.Start();
            }
            else
            {
                RemoteIcon.Visibility = System.Windows.Visibility.Collapsed;
                RemoteStatusLabel.Visibility = System.Windows.Visibility.Collapsed;
                RemoteStatusLink.Visibility = System.Windows.Visibility.Collapsed;
            }


            Loaded += this.OnLoaded;
            // The window region is recomputed after every layout pass, so the shaped border
            // follows any size change.
            this.LayoutUpdated += delegate
            {
                WindowHelper.UpdateWindowRegion(this, WindowBorder);
            };
            double time3 = StopWatchLogger.Clock();
            StopWatchLogger.NoteClock("Main window construction start", time1);
            StopWatchLogger.NoteClock("Main window construction XAML loaded", time2);
            StopWatchLogger.NoteClock(StopWatchLogger.noteMainWindowConstructed, time3);

            CloseButton.ToolTip = MeldanixLocalization.GetString("close.button.tooltip");
            MinimizeButton.ToolTip = MeldanixLocalization.GetString("minimize.button.tooltip");
            MaximizeButton.ToolTip = MeldanixLocalization.GetString("maximize.button.tooltip");
            RestoreButton.ToolTip = MeldanixLocalization.GetString("restore.button.tooltip");

            // Each caption button gets a tag wrapping an action. The click handlers and OnClosing
            // later execute these through ElementTagHelper, so changing a button's behaviour means
            // changing its tag here.
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.Dominant);
            CloseButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new ExitAction(false, MeldanixExitCode.Success, true)), CloseButton);
            MinimizeButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Minimize", SubpageUpdates.NoWindowNoUpdate, "")), MinimizeButton);
            MaximizeButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Maximize", SubpageUpdates.NoWindowNoUpdate, "")), MaximizeButton);
            RestoreButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Restore", SubpageUpdates.NoWindowNoUpdate, "")), RestoreButton);
        }

        public System.Windows.FrameworkElement Layout
        {
            set
            {
                MainWindow.SetLayout(LayoutGrid, value);
            }
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The helper receives WndProc, the button-update callback and both margin-fix fields
            // by ref, so it can update this window's state directly.
            MainWindow.OnWindowLoaded(this, WndProc,
                                      (IntPtr hwnd) => this.UpdateWindowButtons(hwnd),
                                      WindowBorder, ref this.fixOnRestoreAfterThemeChange,
                                      ref this.lastFix);
        }

        /// <summary>
        /// Message hook: first checks for a shutdown message, then adjusts maximise limits or
        /// window margins. It always returns zero.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            Message m = new Message();
            m.Msg = msg;
            m.WParam = wParam;
            m.LParam = lParam;

            // While not latched, handled is overwritten with the shutdown result, so ordinary
            // messages are marked unhandled and reach WPF.
            if (!this.bIsLogoComplianceShutdown)
            {
                this.bIsLogoComplianceShutdown = LogoComplianceManager.IsShutdown(m);
                if (this.bIsLogoComplianceShutdown)
                {
                    MainController.Instance.ActionManager.Execute(new ExitAction(true));
                }

                handled = this.bIsLogoComplianceShutdown;
            }

            switch (msg)
            {
                // https://support.microsoft.com/en-us/kb/243763
                // WM_GETMINMAXINFO
                case 36:
                    WmGetMinMaxInfo(lParam);
                    break;
                // https://support.microsoft.com/en-us/kb/197616
                // WM_SYSCOLORCHANGE
                // WM_THEMECHANGED
                case 0x0015:
                // Both system colour and theme changes can leave the border margins wrong. The
                // helper either fixes them now or defers the fix through the by-ref flag until the
                // next state change.
                case 0x031a:
                    MainWindow.FixWindowMargins(this, WindowBorder, ref this.fixOnRestoreAfterThemeChange, ref this.lastFix);
                    break;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Rewrites the MINMAXINFO the system passes in so that maximising fills the working area
        /// of the window's monitor. Positions are relative to that monitor's top-left corner.
        /// </summary>
        private void WmGetMinMaxInfo(IntPtr lParam)
        {
            // The monitor is chosen from the window's current rectangle, and the result is written
            // back into the caller's structure at lParam.
            Screen screen = Screen.FromRectangle(new System.Drawing.Rectangle((int)this.Left, (int)this.Top, (int)this.Width, (int)this.Height));
            Screen primaryScreen = Screen.PrimaryScreen;
            Win32Interop.MINMAXINFO minmax = (Win32Interop.MINMAXINFO)Marshal.PtrToStructure(lParam, typeof(Win32Interop.MINMAXINFO));
            // Example: bounds at (1920,0) sized 1920x1080, working area at (1920,0) sized
            // 1920x1040 gives position (0,0) and size 1920x1040.
            minmax.ptMaxPosition.x = screen.WorkingArea.X - screen.Bounds.X;
            minmax.ptMaxPosition.y = screen.WorkingArea.Y - screen.Bounds.Y;
            minmax.ptMaxSize.x = screen.WorkingArea.Width;
            minmax.ptMaxSize.y = screen.WorkingArea.Height;

            // When the working area equals the full bounds, the maximised window is inset one
            // pixel on every side. For a 1920x1080 monitor that gives position (1,1) and size
            // 1918x1078.
            if (screen.WorkingArea == screen.Bounds)
            {
                minmax.ptMaxPosition.x++;
                minmax.ptMaxPosition.y++;
                minmax.ptMaxSize.x -= 2;
                minmax.ptMaxSize.y -= 2;
            }

            // Refer to this URL for the scenario where this would matter:
            // https://support.microsoft.com/en-us/kb/556621
            if (screen.Bounds.Height > primaryScreen.Bounds.Height ||
                screen.Bounds.Width > primaryScreen.Bounds.Width)
            {
                // Overrides both earlier adjustments: the maximised size becomes the primary
                // monitor's full bounds at position (0,0).
                minmax.ptMaxPosition.x = 0;
                minmax.ptMaxPosition.y = 0;
                minmax.ptMaxSize.x = primaryScreen.Bounds.Width;
                minmax.ptMaxSize.y = primaryScreen.Bounds.Height;
            }

            Marshal.StructureToPtr(minmax, lParam, true);
        }

        /// <summary>
        /// The hwnd argument is ignored; callers pass IntPtr.Zero. Exactly one of Maximize and
        /// Restore is visible, matching the current state.
        /// </summary>
        private void UpdateWindowButtons(IntPtr hwnd)
        {
            if (this.WindowState == WindowState.Maximized)
            {
                MaximizeButton.Visibility = Visibility.Collapsed;
                RestoreButton.Visibility = Visibility.Visible;
            }
            else
            {
                MaximizeButton.Visibility = Visibility.Visible;
                RestoreButton.Visibility = Visibility.Collapsed;
            }

            WindowHelper.UpdateWindowRegion(this, WindowBorder);
        }

        protected override void OnStateChanged(EventArgs e)
        {
            base.OnStateChanged(e);
            // NaN is WPF's unset value for Top and Left, so an off-screen negative coordinate is
            // dropped rather than kept.
            if (this.Top < 0)
            {
                this.Top = Double.NaN;
            }
            if (this.Left < 0)
            {
                this.Left = Double.NaN;
            }
            this.UpdateWindowButtons(IntPtr.Zero);

            // Applies a margin fix that WndProc deferred after a theme change, now that the window
            // state has changed.
            if (this.fixOnRestoreAfterThemeChange)
            {
                MainWindow.FixWindowMargins(this, WindowBorder, ref this.fixOnRestoreAfterThemeChange, ref this.lastFix);
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Closing is cancelled on every path. Shutdown happens through the exit action
            // instead, and nothing new starts once an exit is already under way.
            e.Cancel = true;
            if (MainController.Instance.ExitInitiated)
            {
                return;
            }

            // During scripted test runs the exit goes straight through the action factory instead
            // of the close button's tagged action.
            if(zalnono.ScriptRunner.instance().areTestsRunning())
            {
                MainController.Instance.ActionManager.Execute(MainController.Instance.Core.ActionFactory.CreateExitAction(true));
            }
            else
            {
                ElementTagHelper.ExecuteActionOfTaggedElement(CloseButton);
            }
        }

        private void RemoteButton_Click(object sender, RoutedEventArgs e)
        {
            // The dimming targets the application's main window, which is skipped when that is not
            // an InceptionWindow.
            InceptionWindow w = System.Windows.Application.Current.MainWindow as InceptionWindow;

            w?.ApplyDarkLayer();

            IncRemoteDialog rDialog = new IncRemoteDialog();
            // ShowDialog blocks until the dialog closes, so the layer stays on exactly for the
            // dialog's lifetime.
            rDialog.ShowDialog();

            if (w != null)
            {
                w.RemoveDarkLayer();
            }
        }

        private void MinimizeButton_Click(object sender, RoutedEventArgs e)
        {
            // Each caption button changes the state first, refreshes the visible buttons, and then
            // runs the action stored in its tag.
            WindowState = WindowState.Minimized;
            this.UpdateWindowButtons(IntPtr.Zero);
            ElementTagHelper.ExecuteActionOfTaggedElement(MinimizeButton);
        }

        private void MaximizeButton_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Maximized;
            this.UpdateWindowButtons(IntPtr.Zero);
            ElementTagHelper.ExecuteActionOfTaggedElement(MaximizeButton);
        }

        private void RestoreButton_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Normal;
            this.UpdateWindowButtons(IntPtr.Zero);
            ElementTagHelper.ExecuteActionOfTaggedElement(RestoreButton);
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // Close leads into OnClosing, which cancels it and runs the tagged exit action.
            if (MainController.Instance.ExitInitiated == false)
            {
                this.Close();
            }
        }

        private void Window_StateChanged(object sender, System.EventArgs e)
        {
            // Background system information is gathered only while the window is not minimised.
            if (this.WindowState == WindowState.Minimized)
            {
                MainController.Instance.EnumerationManager.PauseBackgroundSystemInformation();
            }
            else
            {
                MainController.Instance.EnumerationManager.ResumeSystemInformation();
            }
        }

        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.F1)
            {
                // F1 is ignored until machine enumeration has succeeded.
                if (MainController.Instance.EnumerationManager.MachineEnumeratedState != EnumerationState.Succeeded)
                {
                    return;
                }

                // The keyboard dispatcher takes Windows Forms key arguments, so the WPF key is
                // rewrapped as Keys.F1.
                System.Windows.Forms.KeyEventArgs customArgs = new System.Windows.Forms.KeyEventArgs(Keys.F1); ;

                KeyboardActionDispatcher.HandleKeys(sender, customArgs);
            }
        }

        /// <summary>
        /// Three configuration variants each replace the retail title icon with their own image and
        /// size. Any other variant shows the retail icon. The image source arrives later through
        /// the ImageManager callback.
        /// </summary>
        private void SetThirdpartyApplicationIcon()
        {
            if (MainController.Instance.Core.Configuration.Variant == "corsair")
            {
                ImageManager.GetImage(@"INC\corsair_diagnostics_title_bar",
                (System.Windows.Media.ImageSource source) =>
                {
                    ThirdpartyApplicationIcon.Source = source;
                });
                ThirdpartyApplicationIcon.Width = 24;
                ThirdpartyApplicationIcon.Height = 20;
                RetailApplicationIcon.Visibility = Visibility.Collapsed;
                ThirdpartyApplicationIcon.Visibility = Visibility.Visible;
            }
            else if (MainController.Instance.Core.Configuration.Variant == "tobii")
            {
                ImageManager.GetImage(@"INC\tobii_title_bar",
                (System.Windows.Media.ImageSource source) =>
                {
                    ThirdpartyApplicationIcon.Source = source;
                });
                ThirdpartyApplicationIcon.Width = 24;
                ThirdpartyApplicationIcon.Height = 24;
                RetailApplicationIcon.Visibility = Visibility.Collapsed;
                ThirdpartyApplicationIcon.Visibility = Visibility.Visible;
            }
            else if (MainController.Instance.Core.Configuration.Variant == "staplespt")
            {
                ImageManager.GetImage(@"INC\staples_portugal_title_bar",
                (System.Windows.Media.ImageSource source) =>
                {
                    ThirdpartyApplicationIcon.Source = source;
                });
                ThirdpartyApplicationIcon.Width = 24;
                ThirdpartyApplicationIcon.Height = 24;
                RetailApplicationIcon.Visibility = Visibility.Collapsed;
                ThirdpartyApplicationIcon.Visibility = Visibility.Visible;
            }
            else
            {
                RetailApplicationIcon.Visibility = Visibility.Visible;
                ThirdpartyApplicationIcon.Visibility = Visibility.Collapsed;
            }
        }

        // Refresh the remote status icon (in case there was a status change) in every 20s
        private void RefreshRemoteStatus(object sender, Object e)
        {
            this.SetRemoteStatus();
        }

        /// <summary>
        /// Colour strings use hex form, which BrushConverter parses into a SolidColorBrush.
        /// linkEnabled decides whether the status text stays clickable.
        /// </summary>
        private void SetStatusColorAndIcon(string imageName, string key, string hexColorCode, bool linkEnabled)
        {
            ImageManager.GetImage(imageName,
                (System.Windows.Media.ImageSource i) =>
                {
                    RemoteIcon.Source = i;
                });
            RemoteStatusLink.Content = MeldanixLocalization.GetString(key);
            RemoteStatusLink.Foreground = new BrushConverter().ConvertFromString(hexColorCode) as SolidColorBrush;
            RemoteStatusLink.IsEnabled = linkEnabled;
        }

        /// <summary>
        /// Runs on the UI thread and awaits the current status before updating the icon. Only
        /// Connected shows green. NotConnected and BelongsToSomeoneElse keep the link clickable;
        /// the other states disable it.
        /// </summary>
        private void SetRemoteStatus()
        {
            this.Dispatcher.Invoke(async () =>
            {
                switch (await tbr.GetConnectionStatus())
                {
                    case TbrConnectionStatus.Connected:
                        SetStatusColorAndIcon("inc\\tbr_connected", "ui.toolboxremote.connectedstatus", "#00bf00", true);
                        break;
                    case TbrConnectionStatus.NotConnected:
                        SetStatusColorAndIcon("inc\\tbr_no_connection", "ui.toolboxremote.notconnectedstatus", "#ff9900", true);
                        break;
                    case TbrConnectionStatus.LogoComplianceSuspended:
                        SetStatusColorAndIcon("inc\\tbr_no_connection", "ui.toolboxremote.unknownstatus", "#ff9900", false);
                        break;
                    case TbrConnectionStatus.NoInternetConnection:
                        SetStatusColorAndIcon("inc\\tbr_no_connection", "ui.toolboxremote.nointernetstatus", "#ff9900", false);
                        break;
                    case TbrConnectionStatus.BelongsToSomeoneElse:
                        SetStatusColorAndIcon("inc\\tbr_no_connection", "ui.toolboxremote.unknownstatus", "#ff9900", true);
                        break;
                    default:
                        SetStatusColorAndIcon("inc\\tbr_no_connection", "ui.toolboxremote.unknownstatus", "#ff9900", false);
                        break;
                }
            });
        }

        /// <summary>
        /// Apply a dark layer and render the main window in a gray color so that the focus is on the dialog boxes
        /// </summary>
        public void ApplyDarkLayer()
        {
            // The border is built once and reused on later calls.
            if (darkLayerBorder == null)
            {
                darkLayerBorder = new Border
                {
                    Background = Brushes.Black,
                    Opacity = 0.6
                };
            }

            // A parent means the layer is already shown, so repeated calls do not add it twice or
            // stack effects.
            if (darkLayerBorder.Parent != null)
            {
                return;
            }

            // Placed in row 0, column 0 of the content grid, where it draws over that cell's
            // content.
            contentGrid.Children.Add(darkLayerBorder);
            Grid.SetRow(darkLayerBorder, 0);
            Grid.SetColumn(darkLayerBorder, 0);

            // Blurs the whole window and greys its background while the layer is attached.
            BlurEffect blurEffect = new BlurEffect();
            blurEffect.Radius = 5;
            this.Background = new SolidColorBrush(System.Windows.Media.Colors.DarkGray);
            this.Effect = blurEffect;
        }

        public void RemoveDarkLayer()
        {
            // Does nothing if the layer was never created. Clearing Effect and Background to null
            // undoes what ApplyDarkLayer set.
            if (darkLayerBorder != null)
            {
                this.Effect = null;
                this.Background = null;
                contentGrid.Children.Remove(darkLayerBorder);
            }
        }

    }
}
