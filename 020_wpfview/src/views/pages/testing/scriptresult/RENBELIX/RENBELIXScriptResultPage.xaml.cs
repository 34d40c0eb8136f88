/*
 * Displays the results of a finished diagnostic script as a WPF page. It shows an overall result,
 * test rows grouped by device, an optional hardware-failure notice, a button that starts the full
 * script, and a link to more resources. The constructor builds every static part from the
 * UIScriptContainer. A caller then fills the list through AddDeviceToPanel,
 * AddMultiPassTestRunToPanel and AddTestDataComplete, and must add a device group before that
 * device's runs, or the runs are dropped. Several buttons keep their action in their Tag and run
 * it through one shared click handler. OnApplyTemplate reshapes the surrounding page template and
 * its scrolling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using zalnono;
using meldanix.controllers;
using meldanix.controllers.actions;
using meldanix.controllers.actions.pagenav;
using meldanix.interfaces;
using meldanix.models.properties;
using meldanix.models.script;
using wpfview.models.script;
using meldanix.models.script.scriptresult;
using meldanix.models.test;
using meldanix.views.pages.testing.scriptrunning;
using PelviMex;
using PelviMex.AddOn;
using PelviMex.Actions;
using PelviMex.SystemInformation;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn.Messages;
using PelviMex.Utilities.Tracking;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;
using wpfview.controllers.actions;
using wpfview.controllers.actions.utility;
using wpfview.views.pages.pccheckup;
using wpfview.views.windows.main;
using AppRefreshManager = PelviMex.Utilities.SystemInformation.AppRefreshManager;
using Application = System.Windows.Application;
using Color = PelviMex.View.Color;
using XmlCollectionNotifier = PelviMex.Data.XmlCollectionNotifier;

namespace wpfview.views.pages.testing.scriptresult.RENBELIX {
    public partial class RENBELIXScriptResultPage : UserControl, IScriptResultsPage {
        /// <summary>
        /// Used in two places: the constructor counts visible messages from this add-on, and the
        /// notifications page opened by the Learn More button uses it as the item to select.
        /// </summary>
        private const string HARDWARE_FAILURE_ADDON_ID =
            "PelviMex.AddOns.Renbelix.Categories.Hardware.HardwareFailureNotificationAlert";

        private static readonly ILog LOG = MeldanixLog.GetLogger(typeof (RENBELIXScriptResultPage));
        /// <summary>
        /// When false, the extended scan asks for software scans as well (runSoftwareScans is its
        /// negation).
        /// </summary>
        private readonly bool _softwareDiagnosticsRan;

        /// <summary>
        /// A single instance, so the view record submitted at build time and the click record both
        /// describe the same element.
        /// </summary>
        private readonly AccessibleHyperlink linkToTorritix = new AccessibleHyperlink {
            Name = "LinkToTorritix"
        };

        private readonly Device _device;

        private readonly Script script;
        /// <summary>
        /// Keyed by device guid, so AddMultiPassTestRunToPanel can find the group for a run and a
        /// device is never grouped twice.
        /// </summary>
        private readonly Dictionary<string, RENBELIXTestResultDeviceGroup> renbelixTestResultDeviceGroup =
            new Dictionary<string, RENBELIXTestResultDeviceGroup>();

        /// <summary>
        /// Rows added since the last dedup batch; AddDeviceToPanel and AddTestDataComplete fix
        /// duplicate names in this batch and then clear it.
        /// </summary>
        private readonly List<ITestNameHolder> testNameHolders = new List<ITestNameHolder>();

        public RENBELIXScriptResultPage(UIScriptContainer container, bool softwareDiagnosticsRan) {
            InitializeComponent();
            _softwareDiagnosticsRan = softwareDiagnosticsRan;

            Name = "ScriptResultsPage";
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.NotApplicable);

            InitDetailsButton();

            // With no container, script and _device stay null and the overall result text is never
            // filled in.
            if (container == null)
                LOG.Error("container is null!");
            else {
                script = container.Script;
                _device = container.Device;
                if (container.Script == null)
                    LOG.Error("container.Script is null!");
                InitOverallResult(container.Script);
            }

            InitFailureViews();

            InitExtendedScanButton();
            InitMoreResourcesLink();

            // The subscription starts at once so refresh changes before loading still set the
            // buttons. Loaded removes and re-adds the handler so it is attached exactly once, even
            // after an unload and reload.
            AppRefreshManager.RefreshStateChanged += AppRefreshManager_RefreshStateChanged;
            Loaded += (s, e) => {
                AppRefreshManager.RefreshStateChanged -= AppRefreshManager_RefreshStateChanged;
                AppRefreshManager.RefreshStateChanged += AppRefreshManager_RefreshStateChanged;
                // A disabled button may be stale, because notifications were missed while
                // unloaded, so the current state is re-read.
                if (!ExtendedScanButton.IsEnabled) AppRefreshManager_RefreshStateChanged();
            };
            // The event is reached through the type, so a static event would keep this page alive
            // as long as the handler stays attached.
            Unloaded += (s, e) => AppRefreshManager.RefreshStateChanged -= AppRefreshManager_RefreshStateChanged;


            int numberOfTestsFold =
                MainController.Instance.Core.TestFailureNotifier.CollectionData.Count;
            int numberOfMessagesWithSpecificCategory =
                MessageManager.Get.VisibleMessages.Count(
                    x => x.AddOnId.Id == HARDWARE_FAILURE_ADDON_ID);

            // Both counts must be positive for the failure notice to show. For example, 2 failed
            // tests with 0 matching messages keeps the grid hidden and only logs the two counts;
            // when it is shown, a view record is submitted first.
            if (numberOfTestsFold > 0 && numberOfMessagesWithSpecificCategory > 0) {
                var viewSait = new ViewTrack(FailureNotificationButtonOnScriptResultPage);
                Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(viewSait.ToXml("view").ToString()));
                FailureGrid.Visibility = Visibility.Visible;
            }
            else {
                LOG.Debug("Will not display \"Learn More\" button.");
                LOG.Debug("TestFailureNotifier.CollectionData contains" + numberOfTestsFold +
                          " failed tests' data.");
                LOG.Debug(numberOfMessagesWithSpecificCategory +
                          " visible addons' Id matches \"HARDWARE_FAILURE_ADDON_ID\"");
            }


            var failedTestNotifierLog =
                MainController.Instance.Core.TestFailureNotifier as XmlCollectionNotifier;
            // The update-complete event fires only when the notifier is an XmlCollectionNotifier;
            // any other notifier type is skipped.
            if (failedTestNotifierLog != null) failedTestNotifierLog.FireOnUpdatesComplete();

            // Forwards mouse moves to the enclosing scroll viewer, so the nested scroller does not
            // swallow them.
            RENBELIXScriptResultPageScroller.MouseMove +=
                ScrollUtility.PropagateMouseMoveToParentScrollViewer;

            RENBELIXScriptResultPageScroller.Loaded += RenbelixScriptResultPageScrollerOnLoaded;
        }

        /// <summary>
        /// Once the inner scroller is loaded, the nearest enclosing scroll viewer is reset to its
        /// left edge, if there is one.
        /// </summary>
        private void RenbelixScriptResultPageScrollerOnLoaded(object sender, RoutedEventArgs routedEventArgs) {
            var scrollViewer = ScrollUtility.GetParentScrollViewer(RENBELIXScriptResultPageScroller);
            if (scrollViewer != null) scrollViewer.ScrollToLeftEnd();
        }

        /// <summary>
        /// The tag carries a "Details" subpage action. detailsButton_Click runs that action and
        /// then opens the detailed log dialog.
        /// </summary>
        private void InitDetailsButton() {
            detailsButton.Inlines.Clear();
            detailsButton.Inlines.Add(MeldanixLocalization.GetString("ScriptResult.view.report"));
            detailsButton.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(
                    new SubpageSimple("Details",
                        SubpageUpdates.BEFORE_GOING_THERE, "")),
                detailsButton);

            detailsButton.Click += detailsButton_Click;
        }

        private void InitOverallResult(Script ranScript) {
            OverallResult.Text = MeldanixLocalization.GetString("overallResult") + ": ";
            OverallResultValue.Text = ranScript.result().localizedName();
            // The System.Drawing colour is rebuilt from its R, G and B channels only, so any alpha
            // value is dropped.
            System.Drawing.Color color = TestResultUtility.GetColorFromTestResult(ranScript.result());
            OverallResultSpan.Style =
                DocumentHelper.GetStyleForColorSpan(new Color(color.R, color.G, color.B));
        }

        /// <summary>
        /// The Learn More button opens the notifications subpage with its link panel and preselects
        /// the hardware-failure item. The action sits in the Tag and runs through
        /// ExecuteTaggedElementAction.
        /// </summary>
        private void InitFailureViews() {
            FailureDescription.Text = MeldanixLocalization.GetString("ui.test.failure.message");
            FailureNotificationButtonText.Text = MeldanixLocalization.GetString("PrivacyNotice.learnmore");
            FailureNotificationButtonOnScriptResultPage.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(
                    ActionForUIElementWrapper.Create(Core.Instance.ActionFactory.CreateShowSubPageWithLinkPanel(
                        new StringToIProcessUniqueIdentification(
                            "PelviMex.AddOns.Renbelix.Pages.Notifications.NotificationsPageAddOn"),
                        new StringToIProcessUniqueIdentification(
                            "PelviMex.AddOns.Renbelix.LinkPanels.NotificationsSubLinkPanelAddOn"),
                        "Notifications", "AllNotificationsItem",
                        new StringToIProcessUniqueIdentification(HARDWARE_FAILURE_ADDON_ID))))
                , FailureNotificationButtonOnScriptResultPage);
            FailureNotificationButtonOnScriptResultPage.Click += ExecuteTaggedElementAction;
        }

        private void InitExtendedScanButton() {
            // These parameters go to the script-running page. They select the full script and
            // record this page as the source.
            var test = new Dictionary<string, object> {
                {"scriptName", @"scripts\full.xml"},
                {"scriptDescription", ""},
                {"scriptSourcePage", "RENBELIXScriptResultPage"},
                {"runSoftwareScans", !_softwareDiagnosticsRan}
            };

            ExtendedScanButton.Content = MeldanixLocalization.GetString("extendedscan.button.label");
            ExtendedScanButton.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(
                    WpfActionFactory.Get.CreateShowScriptRunningPage(test)), ExtendedScanButton);
            ExtendedScanButton.Click += ExecuteTaggedElementAction;

            var results = Core.Instance.SystemInformation.Hardware.LastDiagnosticResult();
            // If the last diagnostic already ran the full script, the button is hidden. Hidden,
            // unlike Collapsed, keeps its layout space.
            if (results != null && results.ScanName == "fullScriptKey") {
                ExtendedScanButton.Visibility = Visibility.Hidden;
            }
        }

        private void AppRefreshManager_RefreshStateChanged() {
            // When called off the UI thread, the call queues itself and returns; the queued call
            // then passes this check and updates the buttons.
            if (MainController.Instance.InvokeRequired) {
                MainController.Instance.QueueAsynchronousProcess(AppRefreshManager_RefreshStateChanged);
                return;
            }
            // Both buttons are enabled only while the refresh state is COMPLETE; in any other
            // state both are disabled.
            ExtendedScanButton.IsEnabled = AppRefreshManager.State == AppRefreshManager.UpdateState.COMPLETE;
            detailsButton.IsEnabled = ExtendedScanButton.IsEnabled;
        }

        /// <summary>
        /// Builds one line: localized text, a space, then the hyperlink. A view record for the link
        /// is submitted once, here.
        /// </summary>
        private void InitMoreResourcesLink() {
            moreResources.Inlines.Add(MeldanixLocalization.GetString("more.issues.not.found.by.scan"));
            moreResources.Inlines.Add(" ");

            linkToTorritix.Inlines.Add(MeldanixLocalization.GetString("visit.torritix.com.resources"));
            linkToTorritix.Click += ExecuteLinkToTorritixAction;
            moreResources.Inlines.Add(linkToTorritix);

            Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(new ViewTrack(linkToTorritix).ToXml("view").ToString()));
        }

        private void ExecuteLinkToTorritixAction(object sender, RoutedEventArgs e) {
            // The click record is submitted by hand. The web page then opens through
            // ExecuteWithoutTracking, and the URL comes from configuration.
            Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(new ClickTrack(linkToTorritix).ToXml("click").ToString()));

            IAction action = Core.Instance.ActionFactory.CreateLaunchWebPage(Core.Instance.Configuration.GetSetting("torritix.moreresources.url"));
            Core.Instance.ActionManager.ExecuteWithoutTracking(action);
        }

        public override void OnApplyTemplate() {
            base.OnApplyTemplate();

            string titleText = MeldanixLocalization.GetString("pccheckup.tests.failed");
            // The "passed" title is used only for PASS or COMPLETED; every other result keeps the
            // "failed" title.
            if (script.result().operatorEquals(TestResult.PASS()) ||
                script.result().operatorEquals(TestResult.COMPLETED()))
                titleText = MeldanixLocalization.GetString("pccheckup.tests.passed");
            PCCheckupUserControlStyleUtility.UpdateTemplateElements(this, titleText,
                MeldanixLocalization.GetString("ErrorReport.waitForProfiler"));

            UseLocalScroller();

            // Template parts can be found only after base.OnApplyTemplate. The header moves only
            // while it still sits in its StackPanel, so a repeated template pass does not move it
            // a second time.
            var layoutGrid = Template.FindName("PCCLayoutGrid", this) as Grid;
            if (layoutGrid != null) {
                var headerGridPanel = headerGrid.Parent as StackPanel;
                if (headerGridPanel != null) {
                    headerGridPanel.Children.Remove(headerGrid);
                    layoutGrid.Children.Add(headerGrid);
                    Grid.SetRow(headerGrid, 1);
                    Grid.SetColumn(headerGrid, 0);
                }
            }
            // The template's own Description block is removed from its Grid parent, and so is not
            // shown on this page.
            var description = Template.FindName("Description", this) as AccessibleTextBlock;
            if (description != null) {
                var layoutParent = description.Parent as Grid;
                if (layoutParent != null) layoutParent.Children.Remove(description);
            }
        }

        /// <summary>
        /// The outer layout viewer scrolls horizontally only and the inner scroller never scrolls
        /// horizontally. The parent Grid's width becomes NaN, meaning automatic sizing.
        /// </summary>
        private void UseLocalScroller() {
            var scrollViewer = GetLayoutScrollViewer();
            if (scrollViewer == null) return;

            scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
            scrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            RENBELIXScriptResultPageScroller.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;

            DependencyObject logicalParent = LogicalTreeHelper.GetParent(this);
            if (logicalParent is Grid) {
                (logicalParent as Grid).Width = double.NaN;
            }
        }

        private void detailsButton_Click(object sender, RoutedEventArgs e) {
            // In "service" mode the whole click is ignored: no navigation, no dark layer and no
            // dialog.
            if (Core.Instance.Configuration.HasCommandLineOption("service")) {
                LOG.Debug("Suppressing click of Details button because the UI is running in service mode");
                return;
            }
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            var parentwindow = Application.Current.MainWindow as RENBELIXWindow;
            if (parentwindow != null)
                parentwindow.ApplyDarkLayer();
            var logform = new RENBELIXDetailedTestLogDialog(script, _device);
            logform.Loaded += (a, b) => logform.Focus();
            // ShowDialog blocks until the dialog closes, so the dark layer stays until then and is
            // removed afterwards.
            logform.ShowDialog();
            if (parentwindow != null)
                parentwindow.RemoveDarkLayer();
        }

        /// <summary>
        /// The heading goes in first, so the caller's panel appears directly under its title.
        /// </summary>
        public void AddSoftwareScansSection(string title, StackPanel softwareScansStackPanel) {
            AddDescriptionToPanel(title);
            testPanel.Children.Add(softwareScansStackPanel);
        }

        /// <summary>
        /// A device that already has a group is ignored. Starting a new group deduplicates names in
        /// the previous batch. For example, two "Memory" rows under device A are fixed when device
        /// B is added, so each device's rows are deduplicated apart from the others.
        /// </summary>
        public void AddDeviceToPanel(Device device) {
            if (renbelixTestResultDeviceGroup.ContainsKey(device.guid())) return;
            RENBELIXTestResultDeviceGroup panel =
                new RENBELIXTestResultDeviceGroup(device.deviceType().localizedDescription() + " - " + device.name());
            renbelixTestResultDeviceGroup.Add(device.guid(), panel);
            testPanel.Children.Add(panel);

            TestUtility.FixTestNamesWhenDuplicates(testNameHolders);
            testNameHolders.Clear();
        }

        public void AddDescriptionToPanel(string description) {
            var descriptionTextBlock = new AccessibleTextBlock {
                Text = description,
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Left,
                FontWeight = FontWeights.Regular,
                TextTrimming = TextTrimming.CharacterEllipsis,
                Style = UIElementHelper.FindResource("HeaderText") as Style,
                Margin = new Thickness(0.0, 12.0, 0.0, 2.0)
            };
            testPanel.Children.Add(descriptionTextBlock);
        }

        public void AddMultiPassTestRunToPanel(MultiPassTestRun multiPassTestRun, bool alt,
            TestRunSummaryDialog testRunSummaryDialog) {
            // A run whose device has no group yet is dropped without any message.
            if (!renbelixTestResultDeviceGroup.ContainsKey(multiPassTestRun.testRunSpec().device().guid())) return;
            RENBELIXTestResultDeviceGroup panel = renbelixTestResultDeviceGroup[multiPassTestRun.testRunSpec().device().guid()];

            RENBELIXTestResultRow panelTest = new RENBELIXTestResultRow(multiPassTestRun);
            panelTest.TestRunSummaryDialog = testRunSummaryDialog;
            // The iterator is started with the row before the row is added to its device group.
            new TestResultIterator(multiPassTestRun, script, panelTest).Start();
            panelTest.Margin = new Thickness(0.0, 2.0, 0.0, 2.0);
            panel.AddTest(panelTest);
            testNameHolders.Add(panelTest);
        }

        /// <summary>
        /// Deduplicates the final batch, which no later AddDeviceToPanel call would cover.
        /// </summary>
        public void AddTestDataComplete() {
            TestUtility.FixTestNamesWhenDuplicates(testNameHolders);
            testNameHolders.Clear();
        }

        /// <summary>
        /// Climbs the logical tree until it finds a TouchCapableScrollViewer. It returns null if
        /// the root is reached without one.
        /// </summary>
        private TouchCapableScrollViewer GetLayoutScrollViewer() {
            TouchCapableScrollViewer scrollViewer = null;
            DependencyObject parent, child;
            child = this;
            do {
                parent = LogicalTreeHelper.GetParent(child);
                child = parent;
                if (parent != null) {
                    scrollViewer = parent as TouchCapableScrollViewer;
                }
            } while (parent != null && scrollViewer == null);
            return scrollViewer;
        }

        /// <summary>
        /// One static handler shared by the Learn More and extended-scan buttons; it runs the
        /// action stored in the sender's Tag.
        /// </summary>
        private static void ExecuteTaggedElementAction(object sender, RoutedEventArgs e) {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        private void RENBELIXScriptResultPage_OnLoaded(object sender, RoutedEventArgs e) {
            // Gives the page a fixed width of 658 device-independent units every time this handler
            // runs.
            Width = 658;
        }
    }
}
