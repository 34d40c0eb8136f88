/*
 * Shows the results of a finished script run as a WPF page and is filled in from outside through
 * the IScriptResultsPage methods. ScriptResultPageBase.Init drives it: AddDeviceToPanel runs
 * whenever the device changes, AddMultiPassTestRunToPanel runs once per multi-pass test run, and
 * AddTestDataComplete runs last. Rows added between two of those boundary calls are gathered in
 * testNameHolders, so duplicate test names are resolved within each device group. The back and
 * details buttons run the actions stored in their element tags, and the details button also opens
 * a modal HTML log dialog unless the app runs in service mode.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using zalnono;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.interfaces;
using meldanix.models.device;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.script.scriptresult;
using meldanix.models.sysinfo.page;
using meldanix.models.test;
using meldanix.models.version;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.views.pages.sysinfo;
using meldanix.views.pages.testing.scriptresult;
using meldanix.views.pages.testing.scriptrunning;
using PelviMex;
using PelviMex.Actions;
using PelviMex.Utilities.AddOn.SoftwareDiagnostics;
using PelviMex.Utilities.Ui;
using PelviMex.View;
using wpfview.models.properties;
using wpfview.views.pages.testing.scriptconfirmation;

namespace wpfview.views.pages.testing.scriptresult
{
    /// <summary>
    /// Interaction logic for ScriptResultPage.xaml
    /// </summary>
    public partial class ScriptResultPage : UserControl, IScriptResultsPage
    {
        /// <summary>
        /// Used only to record that the details dialog was suppressed in service mode.
        /// </summary>
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ScriptResultPage));

        private readonly Script script;
        private readonly Device _device;
        /// <summary>
        /// Rows added since the last device header or completion call;
        /// TestUtility.FixTestNamesWhenDuplicates compares names only within this batch before it
        /// is cleared.
        /// </summary>
        private readonly List<ITestNameHolder> testNameHolders = new List<ITestNameHolder>();

        /// <summary>
        /// Takes the script and device from the container for later use by the details dialog, then
        /// localizes the captions and attaches element tags. The back button's tag carries a
        /// GoBackInHistoryAction and the details button's tag a "Details" subpage with
        /// SubpageUpdates.NONE; the click handlers pass these to ExecuteActionOfTaggedElement.
        /// </summary>
        public ScriptResultPage(UIScriptContainer container)
        {
            this.InitializeComponent();
            this.script = container.Script;
            this._device = container.Device;
            this.resultsLabel.Content = MeldanixLocalization.GetString("AbstractTestConfirmationPage.testresults");
            this.backButton.Content = MeldanixLocalization.GetString("back");
            this.detailsButton.Content = MeldanixLocalization.GetString("NetworkConnections.Details");

            this.Name = "ScriptResultsPage";
            this.Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.HIGH);
            this.backButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new GoBackInHistoryAction()), this.backButton);
            this.detailsButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Details", SubpageUpdates.NONE, "")), this.detailsButton);
        }

        private void detailsButton_Click(object sender, RoutedEventArgs e)
        {
            //Suppress details dialog if UI is being run in service mode
            if (Core.Instance.Configuration.HasCommandLineOption("service"))
            {
                // The early return skips both the tagged action and the dialog, so in service mode
                // clicking the button has no effect beyond this log line.
                LOG.Debug("Suppressing action to show details dialog because the UI is running in service mode");
                return;
            }

            ((System.Windows.Controls.Control)sender).ExecuteActionOfTaggedElement();
            // The tagged action runs first, then the dialog opens. The dialog is a Windows Forms
            // form, so its bounds are fitted to the working area of the monitor that holds this
            // page's WPF window, found through that window's native handle.
            var detailsDialog = new DetailedHTMLTestLogForm(this.script, this._device);
            detailsDialog.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            detailsDialog.Bounds = FormCenterSize.FitFormToScreen(detailsDialog.Bounds, detailsDialog.Margin, System.Windows.Forms.Screen.FromHandle(new System.Windows.Interop.WindowInteropHelper(Window.GetWindow(this)).Handle).WorkingArea);
            detailsDialog.ShowDialog();
            // ShowDialog blocks until the dialog closes, so the form is disposed only after the
            // user dismisses it.
            detailsDialog.Dispose();
        }

        private void backButton_Click(object sender, RoutedEventArgs e)
        {
            ((System.Windows.Controls.Control)sender).ExecuteActionOfTaggedElement();
        }

        /// <summary>
        /// Add device title to panel
        /// </summary>
        /// <param name="device">Device to use to create title</param>
        public void AddDeviceToPanel(Device device)
        {
            //Does not size to content appropriately unless Grid is inside StackPanel, not directly inside UserControl.

            //Create a grid to hold the icon image and the text side by side
            var grid = new Grid();
            // The Auto column takes the width of the 32-pixel icon, and the star column gives the
            // title all the remaining width.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            //Create the icon
            var icon = new Image
            {
                Source = ImageManagerFactory.GetImage32(device.deviceType().iconName()),
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Left,
                Margin = new Thickness(3),
                Height = 32,
                Width = 32
            };

            Grid.SetRow(icon, 0);
            Grid.SetColumn(icon, 0);
            grid.Children.Add(icon);

            //Create the title
            var title = new Label
            {
                Content = device.deviceType().localizedDescription() + " - " + device.name(),
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Left,
                FontSize = 13,
            };

            Grid.SetRow(title, 0);
            Grid.SetColumn(title, 1);
            grid.Children.Add(title);

            // The header goes straight into testPanel, above the rows that
            // AddMultiPassTestRunToPanel appends for this device.
            testPanel.Children.Add(grid);

            // A new device header closes the previous device's group: names of rows added since
            // the last clear are made distinct, then the list is emptied. On the first device the
            // list is empty.
            TestUtility.FixTestNamesWhenDuplicates(testNameHolders);
            testNameHolders.Clear();
        }

        /// <summary>
        /// Add description to panel
        /// </summary>
        /// <param name="description">Description to add to panel</param>
        public void AddDescriptionToPanel(string description)
        {
            // We no longer show this header.
        }

        /// <summary>
        /// Add test result data to panel
        /// </summary>
        /// <param name="alt">Whether to use alternating test run color</param>
        public void AddMultiPassTestRunToPanel(MultiPassTestRun multiPassTestRun, bool alt, TestRunSummaryDialog testRunSummaryDialog)
        {
            // testRunSummaryDialog is null for single-pass scripts, because
            // ScriptResultPageBase.Init creates it only when there is more than one pass. The
            // iterator is started on the row before the row is put into the panel.
            TestResultRow row = new TestResultRow(multiPassTestRun, alt) { TestRunSummaryDialog = testRunSummaryDialog };
            new TestResultIterator(multiPassTestRun, script, row).Start();
            row.Margin = new Thickness(20, 0, 20, 0);
            testPanel.Children.Add(row);
            // Remembered so the next AddDeviceToPanel or AddTestDataComplete can fix duplicate
            // names within this device group.
            testNameHolders.Add(row);
        }

        /// <summary>
        /// Finish adding multipass test runs
        /// </summary>
        public void AddTestDataComplete()
        {
            // Closes the last device group, which no later device header would otherwise close.
            TestUtility.FixTestNamesWhenDuplicates(testNameHolders);
            testNameHolders.Clear();
        }
    }
}
