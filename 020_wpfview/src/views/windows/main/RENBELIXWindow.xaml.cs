/*
 * Code-behind for the application's main window: the constructor builds the header, tooltips,
 * language box and the actions tagged onto the title bar buttons, which click handlers and
 * OnClosing later run through ElementTagHelper. Once loaded, the window hands its WndProc hook and
 * UpdateWindowButtons callback to MainWindow.OnWindowLoaded. From then on WndProc watches each
 * Win32 message for a logo compliance shutdown, remote control input and theme changes. The
 * fixOnRestoreAfterThemeChange flag and lastFix time are passed by ref to the MainWindow helpers,
 * which read and update them. Display and orientation changes resize and recenter the window on
 * the UI thread.
 */
using appupdatercommon.ui.controls;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.controllers.actions.utility;
using meldanix.controllers.keyboard;
using meldanix.controllers.logocompliance;
using meldanix.helpers.Utilities;
using meldanix.interfaces;
using meldanix.models.properties;
using PelviMex;
using PelviMex.Actions;
using PelviMex.CustomControls;
using PelviMex.Utilities.Controllers;
using PelviMex.Utilities.Numeric;
using PelviMex.Utilities.Ui;
using PelviMex.View;
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using wpfview.controllers;
using wpfview.controllers.actions;
using wpfview.controllers.actions.utility;
using wpfview.controllers.Koala;
using wpfview.helpers.Utilities;
using wpfview.views.CustomControls;
using System.Windows.Media;
using System.Windows.Resources;
using Forms = System.Windows.Forms;
using System.Reflection;

namespace wpfview.views.windows.main
{
    public partial class RENBELIXWindow : IMainWindow
    {
        /// <summary>
        /// Win32 message ids compared in WndProc.
        /// </summary>
        private const int WM_INPUT = 0x00FF;
        private const int WM_SYSCOLORCHANGE = 0x0015;
        private const int WM_THEMECHANGED = 0x031A;
        private const int WM_GETMINMAXINFO = 0x0024;

        /// <summary>
        /// Its OrientationChanged event is routed to UpdateWindowBasedOnWorkingArea by the
        /// constructor.
        /// </summary>
        readonly ScreenOrientationUtility _orientationUtility = new ScreenOrientationUtility();
        /// <summary>
        /// Built lazily by ApplyDarkLayer and kept after removal, so the same overlay instance is
        /// reused each time.
        /// </summary>
        private Border darkLayerBorder;
        /// <summary>
        /// Shared by ref with MainWindow.OnWindowLoaded and MainWindow.FixWindowMargins, together
        /// with fixOnRestoreAfterThemeChange below.
        /// </summary>
        DateTime lastFix = DateTimeUtility.GetMinUtcDateTime();
        /// <summary>
        /// When set, OnStateChanged reruns the margin fix the next time the window state changes.
        /// </summary>
        private bool fixOnRestoreAfterThemeChange = false;
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(RENBELIXWindow));

        /// <summary>
        /// Once true, WndProc stops asking LogoComplianceManager about messages, so the shutdown
        /// exit action is queued only once.
        /// </summary>
        private bool bIsLogoComplianceShutdown = false;

        public RENBELIXWindow()
        {
            KoalaManager.Initialize();
            DataContext = new MainWindowViewModel();

            // The window starts hidden; nothing in this constructor makes it visible.
            Visibility = Visibility.Hidden;


            // Clock values are taken around InitializeComponent and the end of setup, then all
            // three are noted together below.
            double clockStart1 = meldanix.controllers.StopWatchLogger.Clock();

            InitializeComponent();

            Title = MeldanixLocalization.GetString("title");

            double clockXamlDone = meldanix.controllers.StopWatchLogger.Clock();
            
            Loaded += OnLoaded;

            // This is a static system event and may fire off the UI thread;
            // UpdateWindowBasedOnWorkingArea requeues itself onto the UI thread in that case.
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += SystemEvents_DisplaySettingsChanged;

            double clockStop2 = meldanix.controllers.StopWatchLogger.Clock();

            meldanix.controllers.StopWatchLogger.NoteClock("Main window construction start", clockStart1);
            meldanix.controllers.StopWatchLogger.NoteClock("Main window construction XAML loaded", clockXamlDone);
            meldanix.controllers.StopWatchLogger.NoteClock(meldanix.controllers.StopWatchLogger.noteMainWindowConstructed, clockStop2);

            // The title is split on '|': "A|B" puts "A" in ProductName and "B" in ProductName2 and
            // shows the bar between them, while "A" alone shows only ProductName. If the split or
            // adding throws, the whole raw title goes into ProductName instead.
            if (Core.Instance.Configuration.Customer == "torritix")
            {
                string rawTitle = Core.Instance.Localization.GetString("title");
                try
                {
                    string[] titlePieces = rawTitle.Split('|');
                    ProductName.Inlines.Add(titlePieces[0]);
                    ProductName.Visibility = Visibility.Visible;

                    if (titlePieces.Length > 1)
                    {
                        ProductName2.Inlines.Add(titlePieces[1]);
                        ProductName2.Visibility = Visibility.Visible;
                        ProductNameBar.Visibility = Visibility.Visible;
                    }
                }
                catch
                {
                    ProductName.Inlines.Add(rawTitle);
                    ProductName.Visibility = Visibility.Visible;
                }
            }

            SetupHeaderIcons();
            SetupLanguageSelectionBox();
            

            CloseButton.ToolTip = new StyledToolTip(CloseButton) { Content = MeldanixLocalization.GetString("close.button.tooltip") };
            MinimizeButton.ToolTip = new StyledToolTip(MinimizeButton) { Content = MeldanixLocalization.GetString("minimize.button.tooltip") };
            SettingsButton.ToolTip = new StyledToolTip(SettingsButton) { Content = MeldanixLocalization.GetString("CUIWindow.tablink.settings") };
            RefreshButton.ToolTip = new StyledToolTip(RefreshButton) { Content = MeldanixLocalization.GetString("refresh") };

            
            // Names the window and tags it as a required static element for ElementTagHelper.
            Name = "MainUI";
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.RequiredStatic);

            // Each button tag carries the action run later through
            // ElementTagHelper.ExecuteActionOfTaggedElement; the close button's ExitAction is also
            // what OnClosing runs on a normal close.
            CloseButton.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(new ExitAction(false, MeldanixExitCode.UserInitiatedExit, true)), CloseButton);

            MinimizeButton.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(new SubpageSimple("Minimize", SubpageUpdates.SubpageEvent, "")), MinimizeButton);

            SettingsButton.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(new ShowSettingsDialog()), SettingsButton);

            _orientationUtility.OrientationChanged += OnOrientationChanged;
        }

        /// <summary>
        /// Fills the header icon brushes from canvas resources. For variant "aa" (same
        /// case-insensitive test as MainWindowViewModel) it uses another logo, a fixed 28 by 40
        /// size, its own margin and a font from the theme assembly. TryFindResource returns null
        /// for a missing key rather than throwing.
        /// </summary>
        private void SetupHeaderIcons()
        {
            if (Core.Instance.Configuration.Variant.ToLowerInvariant() == "aa")
            {
                TorritixHeaderIcon.NormalBrush = new VisualBrush((TryFindResource("CyberelLogoCanvas") as Canvas));
                TorritixHeaderIcon.Height = 40;
                TorritixHeaderIcon.Width = 28;
                TorritixHeaderIcon.Margin = new Thickness(33, 8, 19, 8);
                ProductName.FontFamily = new FontFamily(new Uri("pack://application:,,,/PelviMex.Themes.Renbelix;component/Fonts/"), "./#Pill Gothic 600mg Light");
            }
            else
            {
                TorritixHeaderIcon.NormalBrush = new VisualBrush((TryFindResource("TorritixLogoCanvas") as Canvas));
            }
            SettingsButton.NormalBrush = new VisualBrush((TryFindResource("SettingsIconNormalCanvas") as Canvas));
            SettingsButton.HoverBrush = new VisualBrush((TryFindResource("SettingsIconHoverCanvas") as Canvas));
            MinimizeButton.NormalBrush = new VisualBrush((TryFindResource("MinimizeIconNormalCanvas") as Canvas));
            MinimizeButton.HoverBrush = new VisualBrush((TryFindResource("MinimizeIconHoverCanvas") as Canvas));
            CloseButton.NormalBrush = new VisualBrush((TryFindResource("CloseIconNormalCanvas") as Canvas));
            CloseButton.HoverBrush = new VisualBrush((TryFindResource("CloseIconHoverCanvas") as Canvas));
        }

        /// <summary>
        /// Adds one combo item per language id, its text taken from the localization key
        /// "Language." plus the id, e.g. "Language.fr", and its value the id itself.
        /// </summary>
        private void SetupLanguageSelectionBox()
        {
            string[] idsOfAllLanguages = new string[]
            {
                "en",
                "ar",
                "cs",
                "da",
                "nl",
                "fi",
                "fr",
                "de",
                "el",
                "he",
                "hu",
                "it",
                "ja",
                "ko",
                "nb",
                "pl",
                "pt",
                "pt-pt",
                "ru",
                "zh-cn",
                "es",
                "sv",
                "zh-tw",
                "tr"
            };
            LanguageSelectionBox.SelectedIndex = 0;
          
            foreach (var language in idsOfAllLanguages)
            {
                MeldanixComboBoxItem meldanixComboBoxItem = new MeldanixComboBoxItem()
                {
                    Text = MeldanixLocalization.GetString("Language." + language),
                    Value = language,
                };
                LanguageSelectionBox.Items.Add(meldanixComboBoxItem);

            }

            // Selects the item whose value equals the active user language; if none matches, the
            // selection set above stays.
            var activeLanguage = LanguageUtility.GetActiveUserLanguage();

            foreach (MeldanixComboBoxItem item in LanguageSelectionBox.Items.OfType<MeldanixComboBoxItem>())
            {
                if (item.Value.ToString() == activeLanguage)
                {
                    LanguageSelectionBox.SelectedItem = item;
                    break;
                }
            }


            // White text that turns a light blue while the pointer is over the box and back to
            // white when it leaves.
            LanguageSelectionBox.Foreground = System.Windows.Media.Brushes.White;
            LanguageSelectionBox.MouseEnter += delegate (object a, MouseEventArgs b)
            {
                LanguageSelectionBox.Foreground = new System.Windows.Media.SolidColorBrush(
                    System.Windows.Media.Color.FromArgb(255, 204, 229, 241));
            };
            LanguageSelectionBox.MouseLeave += delegate (object a, MouseEventArgs b)
            {
                LanguageSelectionBox.Foreground = System.Windows.Media.Brushes.White;
            };

            // Attached only after the initial selection, so filling the box and picking the active
            // language does not start a language change.
            LanguageSelectionBox.SelectionChanged += LanguageSelectionChanged;

            // The box gets its own data context, separate from the window's MainWindowViewModel.
            LanguageSelectionBox.DataContext = new ApplicationRefreshViewModel();
        }

        /// <summary>
        /// Only a switch from one item to another runs a change; an event with no added or no
        /// removed item, such as a selection made from an empty state, returns early.
        /// </summary>
        private void LanguageSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count == 0 || e.RemovedItems.Count == 0)
            {
                return;
            }

            var chooseItem = e.AddedItems[0] as MeldanixComboBoxItem;
            var previousItem = e.RemovedItems[0] as MeldanixComboBoxItem;

            if (chooseItem == null || previousItem == null)
            {
                return;
            }

            var languageChangeAction = new LanguageChangeAction(chooseItem.Value.ToString());
            // If the action reports ChangeCanceled, the box goes back to the language that was
            // selected before.
            languageChangeAction.ChangeCanceled += delegate
            {
                LanguageSelectionBox.SelectedItem = previousItem;
            };
            
            Core.Instance.ActionManager.ExecuteWithoutTracking(
                languageChangeAction
                );
        }

        /// <summary>
        /// May be called from any thread: off the UI thread it queues itself onto the UI thread and
        /// returns, then enables the Settings button. The goal argument is not read.
        /// </summary>
        void OnSettingsInitialized(IGoal goal)
        {
            
            if (PelviMex.Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                PelviMex.Core.Instance.UISynchronization.QueueTask(() => OnSettingsInitialized(goal));
                return;
            }
            SettingsButton.IsEnabled = true;
            
        }

        private void OnOrientationChanged(object sender, ScreenOrientationEventArgs e)
        {
            UpdateWindowBasedOnWorkingArea();
        }

        /// <summary>
        /// Lays a white 0.7 opacity border over the whole contentGrid. A border that already has a
        /// parent is left as is, so repeated calls add nothing.
        /// </summary>
        public void ApplyDarkLayer()
        {
            if (darkLayerBorder == null)
            {
                darkLayerBorder = new Border()
                                      {
                                          Background = System.Windows.Media.Brushes.White,
                                          Opacity = 0.7
                                      };
            }

            if (darkLayerBorder.Parent != null)
            {
                return;
            }

            contentGrid.Children.Add(darkLayerBorder);
            Grid.SetRow(darkLayerBorder, 0);
            Grid.SetColumn(darkLayerBorder, 0);
            // Spans are set only when definitions exist; a grid without definitions has a single
            // implicit row and column, and a span of zero would be rejected.
            if (contentGrid.RowDefinitions.Count > 0)
            {
                Grid.SetRowSpan(darkLayerBorder, contentGrid.RowDefinitions.Count);
            }
            if (contentGrid.ColumnDefinitions.Count > 0)
            {
                Grid.SetColumnSpan(darkLayerBorder, contentGrid.ColumnDefinitions.Count);
            }
        }

        /// <summary>
        /// Only detaches the border; darkLayerBorder keeps the instance for the next
        /// ApplyDarkLayer.
        /// </summary>
        public void RemoveDarkLayer()
        {
            if (darkLayerBorder != null)
            {
                contentGrid.Children.Remove(darkLayerBorder);
            }
        }

        /// <summary>
        /// Write-only; the given element is placed through MainWindow.SetLayout into LayoutGrid.
        /// </summary>
        public FrameworkElement Layout
        {
            set
            {
                MainWindow.SetLayout(LayoutGrid, value);
            }
        }

        /// <summary>
        /// Hands MainWindow the message hook, the callback that receives the window handle, the
        /// border rectangle and the two margin-fix fields by ref.
        /// </summary>
        void OnLoaded(object sender, RoutedEventArgs e)
        {
            MainWindow.OnWindowLoaded(
                this,
                new HwndSourceHook(WndProc),
                UpdateWindowButtons,
                RectangleBorderWhite,
                ref fixOnRestoreAfterThemeChange,
                ref lastFix);
        }

        /// <summary>
        /// Receives the window handle; registers it for remote control input when
        /// DETECT_REMOTE_CONTROL is on, pairing with the WM_INPUT case in WndProc.
        /// </summary>
        void UpdateWindowButtons(IntPtr hwnd)
        {
            if (AppSetting.DETECT_REMOTE_CONTROL.BoolValue)
            {
                RemoteControlUtil.RegisterRemote(hwnd);
            }
            // When this returns true, OnSettingsInitialized runs immediately with a null goal.
            if (SettingsInformationInitialized.Instance.IfNotCompleteSubscribe(OnSettingsInitialized))
            {
                OnSettingsInitialized(null);
            }
        }

        /// <summary>
        /// Wraps each message as a WinForms Message for LogoComplianceManager. Until a shutdown is
        /// detected, handled is set to false; on the message that signals one, an ExitAction(true)
        /// is executed and handled becomes true. After that the check is skipped and handled is
        /// left alone. Every message still reaches the switch, and the result is always
        /// IntPtr.Zero.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            Forms.Message hookMessage = new Forms.Message()
            {
                Msg = msg,
                WParam = wParam,
                LParam = lParam
            };

            if (!bIsLogoComplianceShutdown)
            {
                bIsLogoComplianceShutdown = LogoComplianceManager.IsShutdown(hookMessage);
                if (bIsLogoComplianceShutdown)
                {
                    MainController.Instance.ActionManager.Execute(new ExitAction(true));
                }
                handled = bIsLogoComplianceShutdown;
            }

            switch (msg)
            {
                case WM_INPUT:
                    // Raw input is forwarded only while DETECT_REMOTE_CONTROL is on.
                    if (AppSetting.DETECT_REMOTE_CONTROL.BoolValue)
                    {
                        RemoteControlUtil.ProcessInputCommand(lParam);
                    }
                    
                    break;
                // System color and theme changes both rerun the margin fix, which can also set
                // fixOnRestoreAfterThemeChange for OnStateChanged.
                case WM_SYSCOLORCHANGE:
                case WM_THEMECHANGED:
                    MainWindow.FixWindowMargins(
                        this,
                        RectangleBorderWhite,
                        ref fixOnRestoreAfterThemeChange,
                        ref lastFix);
                    break;
                case WM_GETMINMAXINFO:
                    // Matched with no action, so it falls through to the common return.
                    break;
            }
            return IntPtr.Zero;
        }
        
        /// <summary>
        /// A negative Top or Left, e.g. after restoring a window placed partly off the top or left
        /// of the screen, is set to NaN so the system chooses the position. Then any pending margin
        /// fix after a theme change is applied.
        /// </summary>
        protected override void OnStateChanged(EventArgs e)
        {
            base.OnStateChanged(e);
            if (Top < 0) { Top = Double.NaN; }
            if (Left < 0) { Left = Double.NaN; }
            if (fixOnRestoreAfterThemeChange)
            {
                MainWindow.FixWindowMargins(
                        this,
                        RectangleBorderWhite,
                        ref fixOnRestoreAfterThemeChange,
                        ref lastFix);
            }
        }

        private void MinimizeButton_Click(object sender, RoutedEventArgs e)
        {
            // The window is minimized first, then the tagged SubpageSimple "Minimize" action runs.
            WindowState = WindowState.Minimized;  
            ElementTagHelper.ExecuteActionOfTaggedElement(MinimizeButton);
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // Close leads into OnClosing; it is skipped once an exit is already under way.
            if (!MainController.Instance.ExitInitiated)
            {
                Close();
            }
        }

        private void SettingsButton_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        /// <summary>
        /// Every path sets e.Cancel, so the window is never closed here; the exit goes through the
        /// actions run below. With -lloc koala and the parent still running, the window is only
        /// hidden. If an exit was already started, nothing more happens. Otherwise a running test
        /// script gets a new exit action and a normal close runs the close button's tagged
        /// ExitAction, and in both of these cases KoalaManager.Shutdown follows.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (MainController.Instance.CommandLineManager.HasGivenOption("lloc"))
            {
                var lloc = MainController.Instance.CommandLineManager.GetGivenOptionFromString("lloc");
                LOG.Debug("Main window closed.  -lloc was passed in on the command-line with value:  '" + lloc.Argument.ToLower() + "'"); 
                if (lloc.Argument.ToLower() == "koala" && KoalaManager.KoalaParentRunning)
                {
                    LOG.Debug("Main window closed; KOALA's parent process is still running, so hiding window.");
                    KoalaManager.ToggleVisibility(false);
                    e.Cancel = true;
                    return;
                }
            }
  
            e.Cancel = true; 
            if (MainController.Instance.ExitInitiated)
            {
                LOG.Debug("An exit action has already been initiated, so stopping the form close handler here");
                return;
            }

            if (zalnono.ScriptRunner.instance().areTestsRunning())
            {
                LOG.Debug("Tests are running, so creating an exit action to shut down the CUI");
                MainController.Instance.ActionManager.ExecuteWithoutTracking(MainController.Instance.Core.ActionFactory.CreateExitAction(true));
            }
            else
            {
                LOG.Debug("Running the action tied to the close button");
                ElementTagHelper.ExecuteActionOfTaggedElement(CloseButton);
            }

            KoalaManager.Shutdown();
        }

        void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 is forwarded as a WinForms key event to KeyboardActionDispatcher only while
            // machine enumeration has not started.
            if (e.Key == Key.F1 && MainController.Instance.EnumerationManager.MachineEnumeratedState == EnumerationState.NotStarted)
            {
                Forms.KeyEventArgs control_e = new Forms.KeyEventArgs(Forms.Keys.F1);
                KeyboardActionDispatcher.HandleKeys(sender, control_e);
            }

            // The mask test needs both Control and Shift held; Alt held as well still matches.
            // Only active when ALLOW_RC_TESTING is on.
            if (AppSetting.ALLOW_RC_TESTING.BoolValue &&  e.Key == Key.Z && (Keyboard.Modifiers & (ModifierKeys.Control | ModifierKeys.Shift)) == (ModifierKeys.Control | ModifierKeys.Shift))
            {
                MainController.Instance.ActionManager.Execute(MainController.Instance.Core.ActionFactory.CreateExitAction(false, MeldanixExitCode.UserInitiatedExit));
            }
        }

        /// <summary>
        /// Background system information gathering pauses while minimized and resumes in any other
        /// state.
        /// </summary>
        void Window_StateChanged(object sender, EventArgs e)
        {
            if (WindowState == WindowState.Minimized)
            {
                MainController.Instance.EnumerationManager.PauseBackgroundSystemInformation();
            }
            else
            {
                MainController.Instance.EnumerationManager.ResumeSystemInformation();
            }
        }

        void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            UpdateWindowBasedOnWorkingArea();
        }

        /// <summary>
        /// Grows and centers the window toward a 1060 by 596 pixel size at 96 DPI, scaled by DPI,
        /// then clamps it to the primary screen's working area. Called off the UI thread, it queues
        /// itself and returns.
        /// </summary>
        void UpdateWindowBasedOnWorkingArea()
        {
            if (PelviMex.Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                PelviMex.Core.Instance.UISynchronization.QueueTask(() => UpdateWindowBasedOnWorkingArea());
                return;
            }
            // Twenty pixels are taken off the working width, clamped so it never drops below zero.
            int workingWidth = Math.Max(Forms.Screen.PrimaryScreen.WorkingArea.Width - 20, 0);
            int workingHight = Forms.Screen.PrimaryScreen.WorkingArea.Height;

            // DPI is read through reflection from a non-public static SystemParameters property;
            // scaling turns window units into pixels.
            PropertyInfo dpiProperty = typeof(SystemParameters).GetProperty("Dpi", BindingFlags.NonPublic | BindingFlags.Static);
            int dpi = (int)dpiProperty.GetValue(null, null);
            double scaling = dpi / 96.0;   // Default dpi is 96
            // Example: at 144 DPI scaling is 1.5, so the target is 1590 by 894 pixels.
            double windowWidth = 1060 * scaling;
            double windowHight = 596 * scaling;
            LOG.Debug("UpdateWindowBasedOnWorkingArea:");
            LOG.Debug("  workingArea: " + workingWidth + ", " + workingHight);
            LOG.Debug("  DPI-Y: " + dpiProperty + " (" + dpi + ")");

            // ActualWidth is in window units, so it is multiplied by scaling before comparing with
            // pixels. Example: working width 1900 at scaling 1.5 gives width 1590, so Width
            // becomes 1060 and Left becomes (1900 - 1590) / 3, about 103.3.
            if (ActualWidth *scaling < windowWidth && ActualWidth*scaling < workingWidth)
            {
                int width = Math.Min(workingWidth, (int)windowWidth);
                if (ActualWidth*scaling < width)
                {
                    Width = width / scaling;
                    Left = (workingWidth - Width * scaling) / (2.0 * scaling);
                }
            }

            if (ActualHeight *scaling < windowHight && ActualHeight*scaling < workingHight)
            {
                // Height follows the same rule; the full working height is used, with no margin
                // taken off.
                int height = Math.Min(workingHight, (int)windowHight);
                if (ActualHeight*scaling < height)
                {
                    Height = height / scaling;
                    Top = (workingHight - Height * scaling) / (2.0 * scaling);
                }             
            }

            // A window larger than the working area is shrunk to fit it, in window units.
            if (ActualWidth*scaling > workingWidth)
            {
                Width = workingWidth / scaling;
            }

            if (ActualHeight*scaling > workingHight)
            {
                Height = workingHight / scaling;
            }

            // A window left at a negative position is pulled back to the top left edge.
            if (Top < 0) { Top = 0; }
            if (Left < 0) { Left = 0; }

            this.InvalidateVisual();
        }
    }
}
