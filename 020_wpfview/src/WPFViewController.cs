using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using meldanix.controllers;
using meldanix.controllers.actions;
using meldanix.interfaces;
using meldanix.models.properties;
using PelviMex;
using PelviMex.Actions;
using PelviMex.View;
using wpfview.controllers.actions;
using wpfview.views.footers;
using wpfview.views.headers;
using wpfview.views.layouts;
using wpfview.views.linkpanels;
using wpfview.views.windows.main;

namespace wpfview
{
    /// <summary>
    /// The WPF user interface: the application, the action factory, the page and navigation managers, and the main
    /// window of the page style that the MAIN_PAGE_STYLE setting chooses.
    /// </summary>
    public class WPFViewController : IViewController, IUIFrameworkPresentation, IUIFrameworkType
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(WPFViewController));

        private Application _application;
        private IMainWindow _mainWindow;
        private ILayout _layout;
        // Only the RENBELIX and Inception layouts are given link panels or a footer; the other layouts' slots for them stay empty.
        private bool _hasPanels;

        public IActionFactory ActionFactory { get; private set; }
        public INavigationManager NavigationManager { get; private set; }
        public IPageManager PageManager { get; private set; }

        public WPFViewController()
        {
            _application = new Application { ShutdownMode = ShutdownMode.OnMainWindowClose };
            CoreImplementation core = (CoreImplementation)MainController.Instance.Core;
            core.UISynchronization = new UISynchronization(new DispatcherSynchronizationContext(_application.Dispatcher));
            ActionFactory = new WpfActionFactory();
            core.ActionFactory = ActionFactory;
            core.UIFramework = this;
            PageManager = new WPFPageManager();
        }

        public void Start()
        {
            PageStyle style = AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>();
            LOG.Debug("Main page style: " + style);
            SettingsInformationInitialized.Instance.OnComplete();
            Window window;
            switch (style)
            {
                case PageStyle.RENBELIX:
                    window = new RENBELIXWindow();
                    _layout = new RENBELIXLayout();
                    _layout.LinkPanelControl = new RENBELIXTabPanel();
                    _layout.SubLinkPanelControl = new RENBELIXSubLinkPanel();
                    _layout.FooterPanelControl = new RENBELIXFooter();
                    _hasPanels = true;
                    MainController.Instance.ActionManager.OnPageActionExecuted += (sender, e) =>
                    {
                        if (e.PageAction.ActionLayoutRequirement != null)
                        {
                            SetLayoutRequirement(e.PageAction.ActionLayoutRequirement);
                        }
                    };
                    break;
                case PageStyle.Inception:
                    window = new InceptionWindow();
                    _layout = new InceptionLayout();
                    _layout.HeaderPanelControl = new InceptionHeader();
                    _layout.FooterPanelControl = new InceptionFooter();
                    _hasPanels = true;
                    break;
                case PageStyle.PAGE_STYLE_MODERN:
                    window = new ChromelessWindow();
                    _layout = new PageOnlyLayout();
                    break;
                default:
                    window = new MainWindow();
                    _layout = new GenericLayout();
                    break;
            }
            _mainWindow = (IMainWindow)window;
            window.SizeChanged += OnMainWindowSizeChanged;
            window.IsVisibleChanged += (sender, e) => OnWindowVisibilityChanged?.Invoke((bool)e.NewValue);
            window.ContentRendered += (sender, e) => GUIDisplayed.Instance.OnComplete();
            _mainWindow.Layout = (FrameworkElement)_layout;
            NavigationManager = new WPFNavigationManager(_layout);

            window.Visibility = Visibility.Visible;
            _application.Run(window);
        }

        public bool InvokeRequired
        {
            get { return Dispatcher.CheckAccess() == false; }
        }

        public void QueueAsynchronousProcess(ExecuteOperationDelegate process)
        {
            Dispatcher.BeginInvoke(process);
        }

        public void Invoke(ExecuteOperationDelegate process)
        {
            Dispatcher.Invoke(process);
        }

        public void SetPage(object page)
        {
            _layout.PagePanelControl = (FrameworkElement)page;
        }

        public void SetLayoutRequirement(ILayoutRequirement requirement)
        {
            _layout.HeaderVisible = !requirement.NeedsHeaderHidden;
            if (!_hasPanels)
            {
                return;
            }
            _layout.LinkPanelVisible = !requirement.NeedsLinkPanelHidden;
            _layout.SubLinkPanelVisible = !requirement.NeedsSubLinkPanelHidden;
            _layout.FooterVisible = !requirement.NeedsFooterHidden;
            RENBELIXSubLinkPanel subLinkPanel = _layout.SubLinkPanelControl as RENBELIXSubLinkPanel;
            if (subLinkPanel != null)
            {
                subLinkPanel.SetSubLinkPanel(requirement.SubLinkPanelId);
            }
        }

        public FormFactor CurrentFormFactor { get; private set; } = new FormFactor(FormFactorUnit.Normal, FormFactorUnit.Normal);

        public event EventHandler<FormFactorChangedEventArgs> FormFactorChanged;

        private static FormFactorUnit UnitOf(double length, double small, double normal)
        {
            return length < small ? FormFactorUnit.Small : length < normal ? FormFactorUnit.Normal : FormFactorUnit.Double;
        }

        private void OnMainWindowSizeChanged(object sender, SizeChangedEventArgs e)
        {
            FormFactor previous = CurrentFormFactor;
            FormFactor current = new FormFactor(UnitOf(e.NewSize.Width, 800, 1280), UnitOf(e.NewSize.Height, 500, 800));
            if (current.HorizontalFormFactor == previous.HorizontalFormFactor && current.VerticalFormFactor == previous.VerticalFormFactor)
            {
                return;
            }
            CurrentFormFactor = current;
            FormFactorChanged?.Invoke(this, new FormFactorChangedEventArgs(current, previous));
        }

        public void SetEnabledStateOfSublinkPanel(bool enabled)
        {
            if (_layout.SubLinkPanelControl != null)
            {
                _layout.SubLinkPanelControl.IsEnabled = enabled;
            }
        }

        public void SetEnabledStateOfHeaderBar(bool enabled)
        {
            if (_layout.HeaderPanelControl != null)
            {
                _layout.HeaderPanelControl.IsEnabled = enabled;
            }
        }

        public void OnStartPageShown()
        {
            StopWatchLogger.NoteClock(StopWatchLogger.noteStartPageShown, StopWatchLogger.Clock());
        }

        public void SetCursor(CursorTypes cursor)
        {
            _mainWindow.Cursor = cursor == CursorTypes.Wait ? System.Windows.Input.Cursors.Wait : cursor == CursorTypes.hand ? System.Windows.Input.Cursors.Hand : null;
        }

        public System.Drawing.Point MainWindowLocation()
        {
            return new System.Drawing.Point((int)_mainWindow.Left, (int)_mainWindow.Top);
        }

        public System.Drawing.Size MainWindowSize()
        {
            Window window = (Window)_mainWindow;
            return new System.Drawing.Size((int)window.ActualWidth, (int)window.ActualHeight);
        }

        public void HideMainWindow()
        {
            ((Window)_mainWindow).Hide();
        }

        public void BringMainWindowToFront()
        {
            Window window = (Window)_mainWindow;
            window.Show();
            if (window.WindowState == WindowState.Minimized)
            {
                window.WindowState = WindowState.Normal;
            }
            window.Activate();
        }

        public void SetFocusOnMainWindow()
        {
            ((Window)_mainWindow).Focus();
        }

        /// <summary>The pages another program (KOALA) may ask for by name, and the actions that show them.</summary>
        private static readonly Dictionary<string, Func<IActionFactory, IAction>> DesignatedPages =
            new Dictionary<string, Func<IActionFactory, IAction>>(StringComparer.OrdinalIgnoreCase)
            {
                { "home", factory => factory.CreateShowHomePage() },
                { "support", factory => factory.CreateShowSupportPage() },
                { "settings", factory => factory.CreateShowApplicationSettingsPage() },
                { "systeminformation", factory => factory.CreateShowSystemInformationPage() },
                { "history", factory => factory.CreateShowPerformanceAndConfigurationHistoryPage() },
                { "pccheckup", factory => factory.CreateShowPCCheckupPage() }
            };

        public bool PageExists(string pageName)
        {
            return DesignatedPages.ContainsKey(pageName);
        }

        public void LoadDesignatedPage(string pageName)
        {
            MainController.Instance.ActionManager.Execute(DesignatedPages[pageName](ActionFactory));
        }

        public MELDANIXMessageBoxReturn ShowMessageBox(string message)
        {
            return ShowMessageBox(message, MeldanixLocalization.GetString("title"));
        }

        public MELDANIXMessageBoxReturn ShowMessageBox(string message, string title)
        {
            return ShowMessageBox(message, title, MELDANIXMessageBoxOption.OK);
        }

        public MELDANIXMessageBoxReturn ShowMessageBox(string message, string title, MELDANIXMessageBoxOption option)
        {
            return ShowMessageBox(message, title, option, MELDANIXMessageBoxLook.PLAIN, MELDANIXMessageBoxType.CONFIRM);
        }

        public MELDANIXMessageBoxReturn ShowMessageBox(string message, string title, MELDANIXMessageBoxOption option,
            MELDANIXMessageBoxLook look, MELDANIXMessageBoxType type)
        {
            MessageBoxButton buttons;
            switch (option)
            {
                case MELDANIXMessageBoxOption.OK_CANCEL:
                case MELDANIXMessageBoxOption.OkCancel:
                case MELDANIXMessageBoxOption.MELDANIXMessageBoxButtons_OKCancel:
                case MELDANIXMessageBoxOption.OKCancelMELDANIXMessageBox:
                    buttons = MessageBoxButton.OKCancel;
                    break;
                case MELDANIXMessageBoxOption.YES_NO:
                case MELDANIXMessageBoxOption.MELDANIXMessageBoxButtons_YesNo:
                case MELDANIXMessageBoxOption.YesNoMELDANIXMessageBox:
                    buttons = MessageBoxButton.YesNo;
                    break;
                case MELDANIXMessageBoxOption.YES_NO_CANCEL:
                case MELDANIXMessageBoxOption.YesNoCancel:
                case MELDANIXMessageBoxOption.MELDANIXMessageBoxButtons_YesNoCancel:
                case MELDANIXMessageBoxOption.YesNoCancelMELDANIXMessageBox:
                    buttons = MessageBoxButton.YesNoCancel;
                    break;
                default:
                    buttons = MessageBoxButton.OK;
                    break;
            }
            MessageBoxImage image;
            switch (look)
            {
                case MELDANIXMessageBoxLook.ERROR:
                case MELDANIXMessageBoxLook.ICON_XMARK:
                    image = MessageBoxImage.Error;
                    break;
                case MELDANIXMessageBoxLook.WARNING:
                    image = MessageBoxImage.Warning;
                    break;
                case MELDANIXMessageBoxLook.QUESTION:
                    image = MessageBoxImage.Question;
                    break;
                case MELDANIXMessageBoxLook.INFO:
                case MELDANIXMessageBoxLook.Info:
                    image = MessageBoxImage.Information;
                    break;
                default:
                    image = MessageBoxImage.None;
                    break;
            }
            Window owner = _mainWindow as Window;
            MessageBoxResult result = owner != null && owner.IsVisible
                ? MessageBox.Show(owner, message, title, buttons, image)
                : MessageBox.Show(message, title, buttons, image);
            switch (result)
            {
                case MessageBoxResult.OK: return MELDANIXMessageBoxReturn.OK;
                case MessageBoxResult.Cancel: return MELDANIXMessageBoxReturn.CANCEL;
                case MessageBoxResult.Yes: return MELDANIXMessageBoxReturn.YES;
                case MessageBoxResult.No: return MELDANIXMessageBoxReturn.NO;
                default: return MELDANIXMessageBoxReturn.CLOSE;
            }
        }

        private Dispatcher Dispatcher
        {
            get { return _application != null ? _application.Dispatcher : Dispatcher.CurrentDispatcher; }
        }

        /* The framework's view of the user interface (Core.UIFramework). */

        public IUIFrameworkType UIFrameworkType
        {
            get { return this; }
        }

        public MELDANIXMessageBoxReturn ShowMessageBox(string message, string title, MELDANIXMessageBoxOption option, MELDANIXMessageBoxLook look)
        {
            return ShowMessageBox(message, title, option, look, MELDANIXMessageBoxType.CONFIRM);
        }

        public IImageManagerPresentation ImageManager { get; } = new wpfview.models.properties.ImageManagerPresentation();

        /// <summary>No header of this program shows an overlay image.</summary>
        public void SetHeaderOverlayImage(object image)
        {
        }

        /// <summary>Puts the content into the header, when the layout's header takes content (Inception's).</summary>
        public void SetHeaderContent(object content, bool hideButtons)
        {
            var header = _layout == null ? null : _layout.HeaderPanelControl as IContentHeader;
            if (header != null)
            {
                header.SetContent(content, hideButtons);
            }
        }

        /// <summary>
        /// Calls back with the Tag of the element's nearest ancestor whose Tag is a TTagType, once the element is loaded;
        /// without such an ancestor, does not call back.
        /// </summary>
        public void GetNextTaggedParent<TTagType>(object element, Action<TTagType> onElementLoaded) where TTagType : class
        {
            var start = element as DependencyObject;
            var framework = element as FrameworkElement;
            var content = element as FrameworkContentElement;
            if (start == null)
            {
                return;
            }
            if ((framework != null && !framework.IsLoaded) || (content != null && !content.IsLoaded))
            {
                RoutedEventHandler loaded = null;
                loaded = (sender, e) =>
                {
                    if (framework != null) framework.Loaded -= loaded; else content.Loaded -= loaded;
                    GetNextTaggedParent(element, onElementLoaded);
                };
                if (framework != null) framework.Loaded += loaded; else content.Loaded += loaded;
                return;
            }
            for (DependencyObject parent = ParentOf(start); parent != null; parent = ParentOf(parent))
            {
                var tag = (parent is FrameworkElement ? ((FrameworkElement)parent).Tag : (parent as FrameworkContentElement)?.Tag) as TTagType;
                if (tag != null)
                {
                    onElementLoaded(tag);
                    return;
                }
            }
        }

        private static DependencyObject ParentOf(DependencyObject child)
        {
            DependencyObject parent = child is System.Windows.Media.Visual ? System.Windows.Media.VisualTreeHelper.GetParent(child) : null;
            return parent ?? LogicalTreeHelper.GetParent(child);
        }

        /// <summary>The program has no notification-area icon.</summary>
        public ITrayIcon TrayIcon
        {
            get { return null; }
        }

        /// <summary>No toast window of this program builds yet (RenbelixToastWindow is still out).</summary>
        public IToastWindow GetTypedToastWindow()
        {
            return null;
        }

        public event Action<bool> OnWindowVisibilityChanged;
    }
}
