/*
 * Shows a navigation strip of five page buttons, each drawn as a large and a small variant, and
 * switches between a tall and a short layout depending on the main window height. The constructor
 * chooses image keys by configuration variant, builds the buttons and subscribes to app-wide
 * events. When enumeration is about to start, add-on categories are loaded and their action item
 * statuses colour the matching buttons. When enumeration finishes, the diagnostics category and
 * the alert add-ons load, and the desktop health images may be swapped for notebook ones. A click
 * clears all ten buttons, selects the clicked pair and runs that pair's page action, and the
 * selection can also be read or set by name through CurrentNavigation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using meldanix.interfaces;
using meldanix.controllers;
using meldanix.models.messages;
using PelviMex.Loader;
using meldanix.models.alerts;
using PelviMex.AddOn;
using PelviMex.GAPI;
using PelviMex.GAPI.Presentation;
using PelviMex.Utilities;
using PelviMex.View;
using wpfview.models.properties;
using wpfview.controllers.actions.pagenav;
using PelviMex.Actions;
using PelviMex.Loader;
using PelviMex;
using meldanix.models.alerts;
using System.Security.Principal;

namespace wpfview.views.linkpanels
{
    /// <summary>
    /// Interaction logic for JALDALIXLinkPanel.xaml
    /// </summary>
    public partial class JALDALIXLinkPanel : UserControl, PelviMex.View.INavigable
    {
        /// <summary>
        /// Written to only by GetCurrentButton, when no button pair is selected.
        /// </summary>
        static meldanix.interfaces.MeldanixLog LOG = meldanix.interfaces.MeldanixLog.GetLogger(typeof(JALDALIXLinkPanel));
        /// <summary>
        /// Starts false and is set to true only by InitButtons, when the enabled-buttons setting is
        /// null or empty.
        /// </summary>
        public static readonly DependencyProperty AllButtonsDisabledProperty = DependencyProperty.Register("AllButtonsDisabled", typeof(bool), typeof(JALDALIXLinkPanel), new UIPropertyMetadata(false));
        /// <summary>
        /// Static, so it is shared by every instance of this panel: the first click on any of them
        /// runs the deferred startup, and later clicks skip it.
        /// </summary>
        static bool veryFirstButtonClick = true;

        /// <summary>
        /// Main window height at which the layout flips. At or above this value the big buttons
        /// show; below it the small buttons show.
        /// </summary>
        private const double minBigHeight = 624.0;

        /// <summary>
        /// Image keys passed to ImageManager.GetImage. They are filled in by the constructor before
        /// InitButtons reads them, and the Selected keys differ by configuration variant.
        /// </summary>
        private string healthNormal;
        private string healthSelected;
        private string healthSmall;
        /// <summary>
        /// The two notebook keys, and the notebook selected key, are applied only after
        /// enumeration, and only when the chassis is reported as "Laptop".
        /// </summary>
        private string healthNoteBookNormal;
        private string healthNotebookSmall;
        private string healthNotebookSelected;
        private string securityNormal;
        private string securitySelected;
        private string securitySmall;
        private string homeNormal;
        private string homeSelected;
        private string homeAlert;
        private string homeSmall;
        private string diagsNormal;
        private string diagsSelected;
        private string diagsSmall;
        private string newsNormal;
        private string newsSelected;
        private string newsSmall;
        /// <summary>
        /// Records whether the small buttons are anything other than Visible, so Hidden counts as
        /// big. InitializeElementInfos reads it to decide which button set to describe.
        /// </summary>
        private bool bigButtons;

        /// <summary>
        /// Maps each category id to the per-add-on status dictionary that BeginLoadingCategory
        /// built for it. Loading the same id again replaces the entry, and every access locks on
        /// this outer dictionary.
        /// </summary>
        private Dictionary<string, Dictionary<PelviMex.ITypeProvider, PelviMex.AddOn.ActionItemStatus>> actionItemStatusByActionItemByCategoryId = new Dictionary<string, Dictionary<PelviMex.ITypeProvider, PelviMex.AddOn.ActionItemStatus>>();

        public JALDALIXLinkPanel()
        {
            // Has to run first, because every named element used below (BackRect, the buttons,
            // RadialBackColorStop) comes from the XAML.
            InitializeComponent();

            this.Background = new SolidColorBrush(meldanix.models.properties.AppSetting.COLOR_BACKCOLOR.WpfColorValue());

            healthNormal = "jaldalix\\desktop_system_health";
            healthSmall = "jaldalix\\system_health_desktop_small";
            healthNoteBookNormal = "jaldalix\\notebook_system_health";
            healthNotebookSmall = "jaldalix\\system_health_notebook_small";

            securityNormal = "jaldalix\\security_networking";
            securitySmall = "jaldalix\\security_networking_small";

            diagsNormal = "jaldalix\\diagnostics";
            diagsSmall = "jaldalix\\diagnostics_small";

            newsNormal = "jaldalix\\news_information";
            newsSmall = "jaldalix\\news_information_small";

            // The "idea" variant also repaints BackRect and uses its own selected and home images.
            // For any other variant BackRect's Fill is left as it is here.
            if (MainController.Instance.Core.Configuration.Variant == "idea")
            {
                BackRect.Fill = new SolidColorBrush(meldanix.models.properties.AppSetting.COLOR_BACKCOLOR.WpfColorValue());
                healthSelected = "jaldalix\\idea_desktop_system_health_selected";
                healthNotebookSelected = "jaldalix\\idea_notebook_system_health_selected";

                securitySelected = "jaldalix\\idea_security_networking_selected";

                homeNormal = "jaldalix\\my_idea";
                homeSelected = "jaldalix\\my_idea_selected";
                homeAlert = "jaldalix\\my_idea_alert";
                homeSmall = "jaldalix\\my_idea_small";

                diagsSelected = "jaldalix\\idea_diagnostics_selected";

                newsSelected = "jaldalix\\idea_news_information_selected";
            }
            else
            {
                healthSelected = "jaldalix\\desktop_system_health_selected";
                healthNotebookSelected = "jaldalix\\notebook_system_health_selected";

                securitySelected = "jaldalix\\security_networking_selected";

                homeNormal = "jaldalix\\evritra_value";
                homeSelected = "jaldalix\\evritra_value_selected";
                homeAlert = "jaldalix\\evritra_value_alert";
                homeSmall = "jaldalix\\evritra_value_small";

                diagsSelected = "jaldalix\\diagnostics_selected";

                newsSelected = "jaldalix\\news_information_selected";
            }

            // Needs the image key fields assigned above, because it passes them straight to
            // ImageManager.
            InitButtons();
            RadialBackColorStop.Color = meldanix.models.properties.AppSetting.COLOR_BACKCOLOR.WpfColorValue();

            this.IsVisibleChanged += JALDALIXLinkPanel_IsVisibleChanged;

            // These app-wide subscriptions drive the status colours. Pre-start loads the Security,
            // Health and News categories, and the finished event loads Diagnostics and the alert
            // categories.
            MainController.Instance.ActionManager.OnPageActionExecuted += ActionManager_OnPageActionExecuted;
            this.Loaded += JALDALIXLinkPanel_Loaded;
            this.IsEnabledChanged += JALDALIXLinkPanel_IsEnabledChanged;

            MainController.Instance.EnumerationManager.OnPreStartEnumeration += EnumerationManager_OnPreStartEnumeration;
            MainController.Instance.EnumerationManager.OnEnumerationFinished += EnumerationManager_OnEnumerationFinished;
        }

        private void JALDALIXLinkPanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        private void JALDALIXLinkPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // The first layout is applied directly, with no animation. Later threshold crossings
            // go through MainWindow_SizeChanged and the Grow and Shrink storyboards.
            SetSize(Application.Current.MainWindow.Height);

            // Home is the default selection. A startup page chosen in
            // EnumerationManager_OnPreStartEnumeration can replace it.
            valueButton.Selected = true;
            smallValueButton.Selected = true;

            Application.Current.MainWindow.SizeChanged += MainWindow_SizeChanged;

            // GAPIProvider.IsEnabled is checked only once, at load. If it is off at that moment,
            // window moves never update the element infos.
            if (PelviMex.GAPI.GAPIProvider.IsEnabled)
            {
                Application.Current.MainWindow.LocationChanged += delegate
                {
                    this.UpdateElementInfos();
                };
            }

            double loadedClock = StopWatchLogger.Clock();
            StopWatchLogger.NoteClock(StopWatchLogger.noteLinkPanelLoaded, loadedClock);
        }

        public bool AllButtonsDisabled
        {
            get { return (bool)GetValue(AllButtonsDisabledProperty); }
            set { SetValue(AllButtonsDisabledProperty, value); }
        }

        /// <summary>
        /// Refreshes the home alert state, queues the chassis check, starts the Diagnostics
        /// category and then loads both alert categories. The timing notes record only the
        /// synchronous part of this handler, not the queued delegate.
        /// </summary>
        private void EnumerationManager_OnEnumerationFinished(object source, meldanix.interfaces.EnumerationFinishedEventArgs args)
        {
            OnAlertStatusChanged();

            double enteredClock = StopWatchLogger.Clock();

            // Queued at Background priority, so the device property lookup runs after
            // higher-priority dispatcher work. If the property is null or its value is anything
            // other than "Laptop", the desktop images set in InitButtons stay.
            this.Dispatcher.BeginInvoke(
                System.Windows.Threading.DispatcherPriority.Background,
                (Action<object>)delegate
                {
                    double delegateEnteredClock = StopWatchLogger.Clock();
                    zalnono.DeviceProperty chassisType = zalnono.asapicsharp.findDeviceProperty(zalnono.DeviceCapability.Chassis(), "ChassisType");
                    double chassisFoundClock = StopWatchLogger.Clock();
                    if (chassisType != null && chassisType.value().toString() == "Laptop")
                    {
                        // Only the big button's default and hover images and the small button's
                        // default image change. The small buttons have no hover image assigned
                        // anywhere in this class.
                        healthButton.DefaultImage = ImageManager.GetImage(healthNoteBookNormal);
                        smallHealthButton.DefaultImage = ImageManager.GetImage(healthNotebookSmall);
                        healthButton.HoverImage = ImageManager.GetImage(healthNotebookSelected);
                    }
                    double delegateExitedClock = StopWatchLogger.Clock();
                    StopWatchLogger.NoteClock("JALDALIXLinkPanel.EnumerationManager_OnEnumerationFinished.delegate entered", delegateEnteredClock);
                    StopWatchLogger.NoteClock("JALDALIXLinkPanel.EnumerationManager_OnEnumerationFinished.delegate ChassisType found", chassisFoundClock);
                    StopWatchLogger.NoteClock("JALDALIXLinkPanel.EnumerationManager_OnEnumerationFinished.delegate exited", delegateExitedClock);
                },
                null);

            // Diagnostics is loaded here, after enumeration, unlike the other three categories,
            // which start in the pre-start handler.
            BeginLoadingCategory("PelviMex.AddOns.Jaldalix.Diagnostics", diagnosticsButton, smallDiagnosticsButton);

            double exitedClock = StopWatchLogger.Clock();
            StopWatchLogger.NoteClock("JALDALIXLinkPanel.EnumerationManager_OnEnumerationFinished entered", enteredClock);
            StopWatchLogger.NoteClock("JALDALIXLinkPanel.EnumerationManager_OnEnumerationFinished exited", exitedClock);

            // Alert wizards!
            ViewCategoryLoader.LoadAddOnsInCategory("PelviMex.AddOns.Jaldalix.CriticalAlert", delegate(ITypeProvider addOn)
            {
                // Each alert add-on is identified by the Id from its IProcessUniqueIdentification.
                // That Id is the key used for the dismiss and remind-later checks.
                string name = addOn.ProvideType<IProcessUniqueIdentification>().Id;
                HandleCriticalAlertLoaded(name, true);
            }, true);
            ViewCategoryLoader.LoadAddOnsInCategory("PelviMex.AddOns.Jaldalix.NonCriticalAlert", delegate(ITypeProvider addOn)
            {
                string name = addOn.ProvideType<IProcessUniqueIdentification>().Id;
                HandleCriticalAlertLoaded(name, false);
            }, true);
        }

        /// <summary>
        /// Does nothing if the alert named by name was dismissed or set to remind later. Otherwise
        /// it queues a UI update of both home buttons. A critical alert always sets WarningAlert
        /// and Red. A non-critical one sets Announcement and Blue only when the big button is not
        /// already at WarningAlert. For example, critical then non-critical leaves Red, while
        /// non-critical then critical ends at Red too. OnAlertStatusChanged can overwrite these
        /// values later.
        /// </summary>
        private void HandleCriticalAlertLoaded(string name, bool critical)
        {
            if (!DismissFlag.Get(name) && !DismissFlag.IsRemindMeLater(name))
            {
                MainController.Instance.ViewController.QueueAsynchronousProcess(delegate
                {
                    if (critical)
                    {
                        valueButton.AlertStatus = smallValueButton.AlertStatus = MessageAlertType.WarningAlert;
                        valueButton.StatusIconColor = smallValueButton.StatusIconColor = IconColor.Red;
                    }
                    else if (valueButton.AlertStatus != MessageAlertType.WarningAlert)
                    {
                        valueButton.AlertStatus = smallValueButton.AlertStatus = MessageAlertType.Announcement;
                        valueButton.StatusIconColor = smallValueButton.StatusIconColor = IconColor.Blue;
                    }
                });
            }
        }

        /// <summary>
        /// Reduces a whole category's statuses to one colour through
        /// ScriptletCategoryResultManager, then gives both buttons of the pair that same colour.
        /// </summary>
        private void UpdateButtonImages(IEnumerable<ActionItemStatus> actionItemStatuses, ILinkPanelButton bigButton, ILinkPanelButton smallButton)
        {
            ScriptletCategoryResultManager.ScriptletCategoryColor color = ScriptletCategoryResultManager.CategoryColorFromActionItemStatuses(actionItemStatuses);
            UpdateButtonImage(bigButton, color);
            UpdateButtonImage(smallButton, color);
        }

        /// <summary>
        /// The dictionary below is local to one call and captured by both closures, so each
        /// category tracks its own add-ons. Status changes recompute the colour from every stored
        /// value, not just the one that changed.
        /// </summary>
        private void BeginLoadingCategory(string categoryId, ILinkPanelButton bigButton, ILinkPanelButton smallButton)
        {
            // We keep track of the status of all the action items we add, so we can let the colors "flip"
            // by changing the action item's status.
            Dictionary<PelviMex.ITypeProvider, PelviMex.AddOn.ActionItemStatus> actionItemStatusByActionItem = new Dictionary<PelviMex.ITypeProvider, PelviMex.AddOn.ActionItemStatus>();

            // The status argument is ignored. The handler reads actionItem.Status when it runs, so
            // an update queued to the UI thread records the value current at that time.
            ActionItemStatusChangedEventHandler actionItemStatusChangedHandler = delegate(ITypeProvider typeProvider, ActionItemStatus status)
            {
                ExecuteOperationDelegate handler = delegate
                {
                    IActionItem actionItem = typeProvider.ProvideType<IActionItem>();

                    lock (actionItemStatusByActionItem)
                    {
                        // The indexer adds or overwrites, so repeated events for one add-on keep a
                        // single entry.
                        actionItemStatusByActionItem[typeProvider] = actionItem.Status;
                        UpdateButtonImages(actionItemStatusByActionItem.Values, bigButton, smallButton);
                    }
                };

                // Off the UI thread the work is queued through the view controller. On the UI
                // thread it runs immediately, still under the lock.
                if (MainController.Instance.InvokeRequired)
                {
                    MainController.Instance.ViewController.QueueAsynchronousProcess(handler);
                }
                else
                {
                    handler();
                }
            };

            // Add-ons that provide no IActionItem are skipped. They get no handler and have no
            // effect on the category colour.
            ViewCategoryLoader.LoadAddOnsInCategory(categoryId, delegate(ITypeProvider addOn)
            {
                IActionItem actionItem = addOn.ProvideType<IActionItem>();
                if (actionItem != null)
                {
                    // The handler is attached before the initial status is stored. An event that
                    // fires in between still goes through the lock and the indexer, so it leaves
                    // one consistent entry.
                    actionItem.StatusChanged += actionItemStatusChangedHandler;

                    lock (actionItemStatusByActionItem)
                    {
                        actionItemStatusByActionItem[addOn] = actionItem.Status;
                    }
                }
            });
            // The first colour is painted once the loader call has returned, on the UI thread,
            // holding the same lock the status handler uses.
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.Invoke(delegate
                {
                    lock (actionItemStatusByActionItem)
                    {
                        UpdateButtonImages(actionItemStatusByActionItem.Values, bigButton, smallButton);
                    }
                });
            }
            else
            {
                UpdateButtonImages(actionItemStatusByActionItem.Values, bigButton, smallButton);
            }

            // Save the actionItemStatusByActionItemByCategoryId for later
            lock (actionItemStatusByActionItemByCategoryId)
            {
                actionItemStatusByActionItemByCategoryId[categoryId] = actionItemStatusByActionItem;
            }
        }

        /// <summary>
        /// Starts three of the category loads, then queues the startup page choice at Background
        /// priority. A null page name leaves the current selection alone. A name that matches none
        /// of the four checks falls back to home.
        /// </summary>
        private void EnumerationManager_OnPreStartEnumeration(object source, EventArgs args)
        {
            BeginLoadingCategory("PelviMex.AddOns.Jaldalix.Security", securityButton, smallSecurityButton);
            BeginLoadingCategory("PelviMex.AddOns.Jaldalix.Health", healthButton, smallHealthButton);
            BeginLoadingCategory("PelviMex.AddOns.Jaldalix.NewsAndInformation", newsButton, smallNewsButton);

            this.Dispatcher.BeginInvoke(
                System.Windows.Threading.DispatcherPriority.Background,
                (Action<object>)delegate
                {
                    // Choose the startup page from the settings, overridden by the command line
                    string startupPage = MainController.Instance.StartPageName();
                    if (startupPage != null)
                    {
                        // Home is cleared first, so that exactly one pair ends up selected
                        // whichever branch runs.
                        valueButton.Selected = false;
                        smallValueButton.Selected = false;

                        if (startupPage == "newsandinformation")
                        {
                            newsButton.Selected = true;
                            smallNewsButton.Selected = true;
                        }
                        else if (startupPage == "diagntools")
                        {
                            diagnosticsButton.Selected = true;
                            smallDiagnosticsButton.Selected = true;
                        }
                        else if (startupPage == "security")
                        {
                            securityButton.Selected = true;
                            smallSecurityButton.Selected = true;
                        }
                        else if (startupPage == "health")
                        {
                            healthButton.Selected = true;
                            smallHealthButton.Selected = true;
                        }
                        else
                        {
                            valueButton.Selected = true;
                            smallValueButton.Selected = true;
                        }
                    }
                },
                null);
        }

        #region Event Handlers
        /// <summary>
        /// While the executed page action is a diagnostics test run, the panel and the five big
        /// buttons are disabled. Disabling the panel itself also disables the small buttons it
        /// contains, because WPF propagates IsEnabled to children.
        /// </summary>
        private void ActionManager_OnPageActionExecuted(object sender, meldanix.controllers.PageActionExecutedEvtArgs e)
        {
            this.IsEnabled = healthButton.IsEnabled = securityButton.IsEnabled = valueButton.IsEnabled = diagnosticsButton.IsEnabled = newsButton.IsEnabled = !e.PageAction.DiagnosticsTestRun;
        }

        /// <summary>
        /// Fades to half opacity when disabled and back to full when enabled. Starting a new
        /// animation on OpacityProperty replaces any fade already running.
        /// </summary>
        private void JALDALIXLinkPanel_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            double opacityTarget = this.IsEnabled ? 1 : 0.5;

            DoubleAnimation opacityAnimation = new DoubleAnimation(opacityTarget, Duration.Automatic);
            this.BeginAnimation(OpacityProperty, opacityAnimation);
        }
        #endregion Event Handlers

        #region Utilities
        /// <summary>
        /// Sets up all five pairs in the same way. Each pair gets text from the big button's tag,
        /// its images, an initial Indeterminate colour (except home), a shared click handler, and
        /// is collapsed when the enabled-buttons setting lacks its keyword.
        /// </summary>
        private void InitButtons()
        {
            // Create elementTags for use with voice control
            smallHealthButton.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new ElementTagWithActionAndStringKey(new ShowSystemHealthPage(), "Homebutton.systemhealth.title"), smallHealthButton);
            healthButton.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new ElementTagWithActionAndStringKey(new ShowSystemHealthPage(), "Homebutton.systemhealth.title"), healthButton);

            smallSecurityButton.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new ElementTagWithActionAndStringKey(new ShowSystemSecurityPage(), "Homebutton.systemsecurity.title"), smallSecurityButton);
            securityButton.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new ElementTagWithActionAndStringKey(new ShowSystemSecurityPage(), "Homebutton.systemsecurity.title"), securityButton);

            smallValueButton.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new ElementTagWithActionAndStringKey(new ShowHomePage(), "Homebutton.home.title"), smallValueButton);
            valueButton.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new ElementTagWithActionAndStringKey(new ShowHomePage(), "Homebutton.home.title"), valueButton);

            smallDiagnosticsButton.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new ElementTagWithActionAndStringKey(new ShowDevicePage(), "Homebutton.diagntools.title"), smallDiagnosticsButton);
            diagnosticsButton.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new ElementTagWithActionAndStringKey(new ShowDevicePage(), "Homebutton.diagntools.title"), diagnosticsButton);

            smallNewsButton.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new ElementTagWithActionAndStringKey(new ShowNewsPage(), "Homebutton.newsinformation.title"), smallNewsButton);
            newsButton.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new ElementTagWithActionAndStringKey(new ShowNewsPage(), "Homebutton.newsinformation.title"), newsButton);

            // Holds all ten buttons. Every click handler clears the Selected flag on each of them
            // before marking its own pair.
            List<ILinkPanelButton> linkPanelButtons = new List<ILinkPanelButton>();
            linkPanelButtons.Add(healthButton);
            linkPanelButtons.Add(securityButton);
            linkPanelButtons.Add(valueButton);
            linkPanelButtons.Add(diagnosticsButton);
            linkPanelButtons.Add(newsButton);
            linkPanelButtons.Add(smallHealthButton);
            linkPanelButtons.Add(smallDiagnosticsButton);
            linkPanelButtons.Add(smallValueButton);
            linkPanelButtons.Add(smallSecurityButton);
            linkPanelButtons.Add(smallNewsButton);

            healthButton.TextContent = PelviMex.View.ElementTagHelper.GetLocalizedStringOfTaggedElement(healthButton);
            smallHealthButton.TextContent = healthButton.TextContent;
            healthButton.DefaultImage = ImageManager.GetImage(healthNormal);
            smallHealthButton.DefaultImage = ImageManager.GetImage(healthSmall);
            healthButton.HoverImage = ImageManager.GetImage(healthSelected);
            UpdateButtonImage(healthButton, ScriptletCategoryResultManager.ScriptletCategoryColor.Indeterminate);
            UpdateButtonImage(smallHealthButton, ScriptletCategoryResultManager.ScriptletCategoryColor.Indeterminate);
            // The action comes from the Tag set above, so a tag has to be assigned before its
            // pair's handler is added.
            AddButtonClickHandler(healthButton, smallHealthButton, linkPanelButtons, PelviMex.View.ElementTagHelper.IActionFromTaggedElement(healthButton));

            // A comma list such as "health,security" keeps those two pairs and collapses home,
            // diagntools and newsandinformation. The test is a substring match, so a keyword
            // inside a longer word also counts.
            string buttonStatusLine = meldanix.models.properties.AppSetting.LINKPANEL_ENABLED_BUTTONS.StringValue;
            if (buttonStatusLine != null && !buttonStatusLine.Contains("health"))
            {
                healthButton.Visibility = smallHealthButton.Visibility = Visibility.Collapsed;
            }

            securityButton.TextContent = PelviMex.View.ElementTagHelper.GetLocalizedStringOfTaggedElement(securityButton);
            smallSecurityButton.TextContent = securityButton.TextContent;
            securityButton.DefaultImage = ImageManager.GetImage(securityNormal);
            smallSecurityButton.DefaultImage = ImageManager.GetImage(securitySmall);
            securityButton.HoverImage = ImageManager.GetImage(securitySelected);
            UpdateButtonImage(securityButton, ScriptletCategoryResultManager.ScriptletCategoryColor.Indeterminate);
            UpdateButtonImage(smallSecurityButton, ScriptletCategoryResultManager.ScriptletCategoryColor.Indeterminate);
            AddButtonClickHandler(securityButton, smallSecurityButton, linkPanelButtons, PelviMex.View.ElementTagHelper.IActionFromTaggedElement(securityButton));
            if (buttonStatusLine != null && !buttonStatusLine.Contains("security"))
            {
                securityButton.Visibility = smallSecurityButton.Visibility = Visibility.Collapsed;
            }

            // Home gets an AlertImage and no initial status colour. Its colour comes from the
            // alert handlers instead of a category.
            valueButton.TextContent = PelviMex.View.ElementTagHelper.GetLocalizedStringOfTaggedElement(valueButton);
            smallValueButton.TextContent = valueButton.TextContent;
            valueButton.DefaultImage = ImageManager.GetImage(homeNormal);
            smallValueButton.DefaultImage = ImageManager.GetImage(homeSmall);
            valueButton.HoverImage = ImageManager.GetImage(homeSelected);
            valueButton.AlertImage = ImageManager.GetImage(homeAlert);
            AddButtonClickHandler(valueButton, smallValueButton, linkPanelButtons, PelviMex.View.ElementTagHelper.IActionFromTaggedElement(valueButton));
            if (buttonStatusLine != null && !buttonStatusLine.Contains("home"))
            {
                valueButton.Visibility = smallValueButton.Visibility = Visibility.Collapsed;
            }

            diagnosticsButton.TextContent = PelviMex.View.ElementTagHelper.GetLocalizedStringOfTaggedElement(diagnosticsButton);
            smallDiagnosticsButton.TextContent = diagnosticsButton.TextContent;
            diagnosticsButton.DefaultImage = ImageManager.GetImage(diagsNormal);
            smallDiagnosticsButton.DefaultImage = ImageManager.GetImage(diagsSmall);
            diagnosticsButton.HoverImage = ImageManager.GetImage(diagsSelected);
            UpdateButtonImage(diagnosticsButton, ScriptletCategoryResultManager.ScriptletCategoryColor.Indeterminate);
            UpdateButtonImage(smallDiagnosticsButton, ScriptletCategoryResultManager.ScriptletCategoryColor.Indeterminate);
            AddButtonClickHandler(diagnosticsButton, smallDiagnosticsButton, linkPanelButtons, PelviMex.View.ElementTagHelper.IActionFromTaggedElement(diagnosticsButton));
            if (buttonStatusLine != null && !buttonStatusLine.Contains("diagntools"))
            {
                diagnosticsButton.Visibility = smallDiagnosticsButton.Visibility = Visibility.Collapsed;
            }

            newsButton.TextContent = PelviMex.View.ElementTagHelper.GetLocalizedStringOfTaggedElement(newsButton);
            smallNewsButton.TextContent = newsButton.TextContent;
            newsButton.DefaultImage = ImageManager.GetImage(newsNormal);
            smallNewsButton.DefaultImage = ImageManager.GetImage(newsSmall);
            newsButton.HoverImage = ImageManager.GetImage(newsSelected);
            UpdateButtonImage(newsButton, ScriptletCategoryResultManager.ScriptletCategoryColor.Indeterminate);
            UpdateButtonImage(smallNewsButton, ScriptletCategoryResultManager.ScriptletCategoryColor.Indeterminate);
            AddButtonClickHandler(newsButton, smallNewsButton, linkPanelButtons, PelviMex.View.ElementTagHelper.IActionFromTaggedElement(newsButton));
            if (buttonStatusLine != null && !buttonStatusLine.Contains("newsandinformation"))
            {
                newsButton.Visibility = smallNewsButton.Visibility = Visibility.Collapsed;
            }

            // A null setting hides no single pair in the checks above, but it reaches this check.
            // Here it and an empty string both disable the buttons and collapse the whole panel.
            if (string.IsNullOrEmpty(buttonStatusLine))
            {
                AllButtonsDisabled = true;
                this.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// One delegate is shared by both buttons of a pair, so clicking either one has the same
        /// effect. On the very first click anywhere, deferred startup and post-launch processes run
        /// before the page action. The flag is cleared only after both calls return.
        /// </summary>
        private void AddButtonClickHandler(ILinkPanelButton button1, ILinkPanelButton button2, List<ILinkPanelButton> buttons, PelviMex.Actions.IAction action)
        {
            EventHandler handler = delegate(object sender, EventArgs args)
            {
                if (veryFirstButtonClick)
                {
                    MainController.Instance.StartDeferred();
                    MainController.Instance.PostUILaunchProcesses();
                    veryFirstButtonClick = false;
                }

                // Clearing all ten buttons and then selecting the pair keeps exactly one pair
                // selected after each click.
                buttons.ForEach(b => b.Selected = false);
                button1.Selected = true;
                button2.Selected = true;

                MainController.Instance.ActionManager.Execute(action);
            };

            button1.AddClickHandler(handler);
            button2.AddClickHandler(handler);
        }

        /// <summary>
        /// Despite its name, this sets only StatusIconColor and never an image. Each category
        /// colour maps to the IconColor of the same name. None, and any value not listed, maps to
        /// IconColor.None.
        /// </summary>
        private void UpdateButtonImage(ILinkPanelButton button, ScriptletCategoryResultManager.ScriptletCategoryColor color)
        {
            switch (color)
            {
                case ScriptletCategoryResultManager.ScriptletCategoryColor.Red:
                    button.StatusIconColor = IconColor.Red;
                    break;
                case ScriptletCategoryResultManager.ScriptletCategoryColor.Indeterminate:
                    button.StatusIconColor = IconColor.Indeterminate;
                    break;
                case ScriptletCategoryResultManager.ScriptletCategoryColor.Blue:
                    button.StatusIconColor = IconColor.Blue;
                    break;
                case ScriptletCategoryResultManager.ScriptletCategoryColor.Yellow:
                    button.StatusIconColor = IconColor.Yellow;
                    break;
                case ScriptletCategoryResultManager.ScriptletCategoryColor.Green:
                    button.StatusIconColor = IconColor.Green;
                    break;
                case ScriptletCategoryResultManager.ScriptletCategoryColor.Gray:
                    button.StatusIconColor = IconColor.Gray;
                    break;
                case ScriptletCategoryResultManager.ScriptletCategoryColor.None:
                default:
                    button.StatusIconColor = IconColor.None;
                    break;
            }
        }

        /// <summary>
        /// Animates only when the height crosses minBigHeight. A change from 700 to 600 runs
        /// Shrink, 600 to 700 runs Grow, and 700 to 650 does nothing. GAPI element infos refresh
        /// only when the width changes and no crossing happened in the same event.
        /// </summary>
        private void MainWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            bool changedSize = false;
            if (e.HeightChanged)
            {
                if ((e.NewSize.Height >= minBigHeight && e.PreviousSize.Height < minBigHeight) ||
                    (e.NewSize.Height < minBigHeight && e.PreviousSize.Height >= minBigHeight))
                {
                    ChangeSize(e.NewSize.Height);
                    changedSize = true;
                }
            }

            if (PelviMex.GAPI.GAPIProvider.IsEnabled && !changedSize && e.WidthChanged)
            {
                this.UpdateElementInfos();
            }
        }

        /// <summary>
        /// Applies a layout at once, without animation. In the big layout the small buttons are
        /// Hidden rather than Collapsed. The grid is 180 tall in the big layout and 55 in the small
        /// one. The bigButtons flag is refreshed afterwards when GAPI is enabled.
        /// </summary>
        private void SetSize(double height)
        {
            if (height >= minBigHeight)
            {
                SmallButtons.Visibility = Visibility.Hidden;
                HorizonRect.Visibility = Visibility.Visible;
                BackRect.Visibility = Visibility.Visible;
                BigButtons.Visibility = Visibility.Visible;
                Grid.Height = 180;
            }
            else
            {
                HorizonRect.Visibility = Visibility.Collapsed;
                BackRect.Visibility = Visibility.Collapsed;
                BigButtons.Visibility = Visibility.Collapsed;
                SmallButtons.Visibility = Visibility.Visible;
                Grid.Height = 55;
            }

            if (PelviMex.GAPI.GAPIProvider.IsEnabled)
            {
                this.RegisterElementInfos();
            }
        }

        /// <summary>
        /// Picks the Grow or Shrink storyboard from resources and starts it. FindResource throws if
        /// the key is missing, so anim is null only when the resource is not a Storyboard. This
        /// path does not call SetSize, so bigButtons is not refreshed here.
        /// </summary>
        private void ChangeSize(double height)
        {
            Storyboard anim;
            if (height >= minBigHeight)
            {
                anim = this.FindResource("Grow") as Storyboard;
            }
            else
            {
                anim = this.FindResource("Shrink") as Storyboard;
            }

            if (anim != null)
            {
                anim.Begin();
            }
        }

        #region GAPI
        /// <summary>
        /// Reads bigButtons to decide whether to walk the big or the small button container. Each
        /// child is cast directly, so a child of any other type would throw InvalidCastException.
        /// </summary>
        private void InitializeElementInfos()
        {
            List<PelviMex.View.IUIElementInfo2> elementInfos = new List<PelviMex.View.IUIElementInfo2>();
            if (bigButtons)
            {
                foreach (UIElement element in this.BigButtons.Children)
                {
                    JALDALIXLinkPanelButton button = (JALDALIXLinkPanelButton)element;
                    elementInfos.Add(GAPIProviderHelper.CreateUIElementInfo(button, button.TextContent));
                }
            }
            else
            {
                foreach (UIElement element in this.SmallButtons.Children)
                {
                    JALDALIXSmallLinkPanelButton button = (JALDALIXSmallLinkPanelButton)element;
                    elementInfos.Add(GAPIProviderHelper.CreateUIElementInfo(button, button.TextContent));
                }
            }
        }

        /// <summary>
        /// Sets the same flag as UpdateElementInfos, from the visibility of the small buttons.
        /// </summary>
        private void RegisterElementInfos()
        {
            this.bigButtons = this.SmallButtons.Visibility != Visibility.Visible;
        }

        private void UpdateElementInfos()
        {
            this.bigButtons = this.SmallButtons.Visibility != Visibility.Visible;
        }
        #endregion
        #endregion

        #region INavigable Members

        /// <summary>
        /// Returns early when the named pair is already selected. Otherwise it clears all ten
        /// buttons and selects the named pair. An unknown name such as "other" clears everything
        /// and selects nothing, after which GetCurrentButton logs an error and returns null.
        /// </summary>
        void SetCurrentButton(string buttonName)
        {
            if (buttonName == "health")
            {
                if (healthButton.Selected == true || smallHealthButton.Selected == true) return;
            }
            else if (buttonName == "security")
            {
                if (securityButton.Selected == true || smallSecurityButton.Selected == true) return;
            }
            else if (buttonName == "home")
            {
                if (valueButton.Selected == true || smallValueButton.Selected == true) return;
            }
            else if (buttonName == "diagntools")
            {
                if (diagnosticsButton.Selected == true || smallDiagnosticsButton.Selected == true) return;
            }
            else if (buttonName == "newsandinformation")
            {
                if (newsButton.Selected == true || smallNewsButton.Selected == true) return;
            }

            List<ILinkPanelButton> linkPanelButtons = new List<ILinkPanelButton>() { healthButton, securityButton, valueButton, diagnosticsButton, newsButton, smallHealthButton, smallDiagnosticsButton, smallValueButton, smallSecurityButton, smallNewsButton };
            linkPanelButtons.ForEach(b => b.Selected = false);
            switch (buttonName)
            {
                case "health":
                    healthButton.Selected = true;
                    smallHealthButton.Selected = true;
                    break;
                case "security":
                    securityButton.Selected = true;
                    smallSecurityButton.Selected = true;
                    break;
                case "home":
                    valueButton.Selected = true;
                    smallValueButton.Selected = true;
                    break;
                case "diagntools":
                    diagnosticsButton.Selected = true;
                    smallDiagnosticsButton.Selected = true;
                    break;
                case "newsandinformation":
                    newsButton.Selected = true;
                    smallNewsButton.Selected = true;
                    break;
            }
        }

        /// <summary>
        /// Checks the pairs in a fixed order (health, security, home, diagntools,
        /// newsandinformation), and the first selected pair wins.
        /// </summary>
        string GetCurrentButton()
        {
            if (healthButton.Selected == true || smallHealthButton.Selected == true) return "health";
            if (securityButton.Selected == true || smallSecurityButton.Selected == true) return "security";
            if (valueButton.Selected == true || smallValueButton.Selected == true) return "home";
            if (diagnosticsButton.Selected == true || smallDiagnosticsButton.Selected == true) return "diagntools";
            if (newsButton.Selected == true || smallNewsButton.Selected == true) return "newsandinformation";

            LOG.Error("no button selected");
            return null;
        }

        /// <summary>
        /// Uses the same name strings as the startup page setting and the enabled-buttons setting.
        /// </summary>
        public string CurrentNavigation
        {
            get
            {
                return GetCurrentButton();
            }
            set
            {
                SetCurrentButton(value);
            }
        }
        #endregion

        /// <summary>
        /// Passes itself to AlertStatus.Get along with the read. WarningAlert maps to Red,
        /// Announcement to Blue, and any other status to None. The result is applied to both home
        /// buttons through MainController.Instance.Invoke, overwriting whatever
        /// HandleCriticalAlertLoaded set.
        /// </summary>
        private void OnAlertStatusChanged()
        {
            MessageAlertType currentStatus = AlertStatus.Get(OnAlertStatusChanged);
            IconColor color = IconColor.None;
            if (currentStatus == MessageAlertType.WarningAlert)
            {
                color = IconColor.Red;
            }
            else if (currentStatus == MessageAlertType.Announcement)
            {
                color = IconColor.Blue;
            }
            MainController.Instance.Invoke((ExecuteOperationDelegate)delegate
            {
                valueButton.AlertStatus = smallValueButton.AlertStatus = currentStatus;
                valueButton.StatusIconColor = smallValueButton.StatusIconColor = color;
            });
        }
	}
}
