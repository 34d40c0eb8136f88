/*
 * Shows one test of a script run as a row with its name, help icon, status, percent, progress bar
 * and, for several passes, a pass counter. The constructor sets the queued state and registers a
 * TestRunObserverWrapper with the test spec. Its OnTestStateChanged events reach HandleTestChange,
 * which maps start, update and finish events onto the ThreadSafeUpdate methods. Each of those
 * methods forwards itself to the row's Dispatcher when called from another thread. currentPass
 * counts start events across the passes.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using meldanix.controllers.actions.pagenav;
using meldanix.controllers.actions.utility;
using meldanix.interfaces;
using meldanix.models.device;
using meldanix.models.engine;
using meldanix.models.properties;
using meldanix.models.test;
using meldanix.views.pages.testing.scriptrunning;
using PelviMex;
using PelviMex.Actions;
using PelviMex.Utilities.Ui;
using PelviMex.View;
using wpfview.models.properties;
using wpfview.models.script;
using wpfview.views.pages.performanceandhistory;
using Rectangle = System.Windows.Shapes.Rectangle;

namespace wpfview.views.pages.testing.scriptrunning {
    /// <summary>
    /// Interaction logic for TestRunRow.xaml
    /// </summary>
    public partial class TestRunRow : ITestNameHolder {
        private static readonly MeldanixLog LOG = meldanix.interfaces.MeldanixLog.GetLogger(typeof(TestRunRow));

        readonly zalnono.TestRunSpec testRunSpec;

        private readonly TestRunObserverWrapper testRunObserverWrapper;

        /// <summary>
        /// Number of times the test runs; above 1, the pass counter is shown and each start event
        /// advances currentPass.
        /// </summary>
        private readonly uint passes;

        private uint currentPass;

        /// <summary>
        /// Set from outside and read only by summaryInfoText_Click; while it is null, clicking the
        /// link shows no dialog.
        /// </summary>
        public meldanix.views.pages.testing.scriptrunning.TestRunSummaryDialog TestRunSummaryDialog { private get; set; }

        public TestRunRow(zalnono.TestRunSpec testRunSpec, bool alt, uint passes) {
            LOG.Debug("Entering: TestRunRow");
            InitializeComponent();
            this.testRunSpec = testRunSpec;
            this.passes = passes;

            // Rows with alt false take the TestRowBorder style, while alt rows keep the XAML
            // default, so the rows alternate in look.
            if (alt == false) {
                this.border.SetResourceReference(FrameworkElement.StyleProperty, "TestRowBorder");
            }

            this.helpImage.Fill = new ImageBrush(AppSetting.IMAGES_TESTROW_HELP.WpfImage24Value());

            this.testName.Text = testRunSpec.test().localizedName();
            this.helpImage.ToolTip = testRunSpec.test().localizedDescription() + "\r\n" +
                                     MeldanixLocalization.GetString("TestResultsPage.nextStepToolTip");

            this.statusImage.Fill = new ImageBrush(AppSetting.IMAGES_TESTRESULT_NA.WpfImage16Value());
            this.statusText.Text = MeldanixLocalization.GetString("TestRunningPage.queued");
            this.ThreadSafeUpdateProgressPercentage(0);

            // The name combines the test name and the device's identifier and passes through
            // NameUtility, so the same test on another device gets another name; the TestName
            // setter builds it the same way.
            this.helpImage.Name = NameUtility.GetValidName("helpImage_" + this.TestName + "_Device_" +
                                                           testRunSpec.device().GetUniqueGAPIDeviceIdentifier());
            this.helpImage.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new ShowHelpWindow(testRunSpec.test())), this.helpImage);

            this.summaryInfoText.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Summary")), this.summaryInfoText);

            //register observer to handle changes in test
            this.testRunObserverWrapper = new TestRunObserverWrapper();
            this.testRunObserverWrapper.OnTestStateChanged += this.HandleTestChange;

            //test spec reference this, so we can track state changed
            testRunSpec.registerTestRunObserver(this.testRunObserverWrapper);

            if (passes > 1) {
                // Starts the counter at pass 0 of the total before any start event arrives.
                this.ThreadSafeUpdatePassCount(0);
                this.summaryInfoText.Inlines.Clear();
                this.summaryInfoText.Inlines.Add(MeldanixLocalization.GetString("TestResultsPage.summaryInformation"));
                this.multiPassGrid.Visibility = Visibility.Visible;
            }

            LOG.Debug("Exiting: TestRunRow");
        }

        private void HandleTestChange(object source, ITestStateArgs args) {
            LOG.Debug("Entering: HandleTestChange");
            zalnono.TestRunInfo info = args.TestRunInfo;
            // Each start resets the percent and shows the running message; with passes = 3, three
            // start events show passes 1, 2 and 3.
            if (args.Type == TestRunEventType.RE_TEST_RUN_START) {
                this.ThreadSafeUpdateProgressPercentage(0);
                this.ThreadSafeUpdateProgressMessage(MeldanixLocalization.GetString("TestRunningPage.running"), info.result(), true);
                if (passes > 1) {
                    this.ThreadSafeUpdatePassCount(++currentPass);
                }
            }

            // A finished test shows the result's localized name, and passing false hides the
            // percent and the progress bar.
            if (args.Type == TestRunEventType.RE_TEST_RUN_PASSED ||
                args.Type == TestRunEventType.RE_TEST_RUN_FAILED ||
                args.Type == TestRunEventType.RE_TEST_RUN_INCOMPLETE) {
                this.ThreadSafeUpdateProgressMessage(info.result().localizedName(), info.result(), false);
            }

            if (args.Type == TestRunEventType.RE_TEST_RUN_UPDATE) {
                this.ThreadSafeUpdateProgressPercentage(info.percentComplete());
            }

            LOG.Debug("Exiting: HandleTestChange");
        }

        private void ThreadSafeUpdatePassCount(uint pass) {
            LOG.Debug("Entering: ThreadSafeUpdatePassCount");
            if (this.Dispatcher.CheckAccess() == false) {
                // BeginInvoke queues the update without waiting, unlike the Invoke calls below,
                // and pass has already been evaluated and is handed over as its value.
                this.Dispatcher.BeginInvoke((Action<uint>)this.ThreadSafeUpdatePassCount, pass);
                return;
            }

            this.passesLabel.Content = string.Format(MeldanixLocalization.GetString("TestRunningPage.loopCount"), pass, this.passes);

            LOG.Debug("Exiting: ThreadSafeUpdatePassCount");
        }

        private void ThreadSafeUpdateProgressPercentage(uint percent) {
            LOG.Debug("Entering: ThreadSafeUpdateProgressPercentage");
            if (this.Dispatcher.CheckAccess() == false) {
                // Invoke blocks the calling thread until the UI thread has applied the percent.
                this.Dispatcher.Invoke((Action<uint>)this.ThreadSafeUpdateProgressPercentage, percent);
                return;
            }

            this.percentComplete.Content = string.Format("{0}%", percent);
            this.percentProgress.Value = percent;

            LOG.Debug("Exiting: ThreadSafeUpdateProgressPercentage");
        }

        private void ThreadSafeUpdateProgressMessage(string message, zalnono.TestResult tr, bool testIsActive) {
            LOG.Debug("Entering: ThreadSafeUpdateProgressMessage");
            if (this.Dispatcher.CheckAccess() == false) {
                this.Dispatcher.Invoke(
                    (Action<string, zalnono.TestResult, bool>) this.ThreadSafeUpdateProgressMessage, message, tr, testIsActive);
                return;
            }

            // The icon and the text style both come from the result, so the colour matches the
            // outcome.
            ImageSource img = TestResultUtility.GetImage16FromTestResult(tr);
            this.statusImage.Fill = new ImageBrush(img);
            this.statusText.Text = message;
            this.statusText.Style = ScanHistoryUtil.GetTestResultStyle(tr);
            this.statusText.FontWeight = FontWeights.Bold;
            // Percent and progress stay visible only while the test is active.
            if (!testIsActive) {
                this.percentComplete.Visibility = System.Windows.Visibility.Collapsed;
                this.percentProgress.Visibility = System.Windows.Visibility.Collapsed;
            } else {
                this.percentComplete.Visibility = System.Windows.Visibility.Visible;
                this.percentProgress.Visibility = System.Windows.Visibility.Visible;
            }
            LOG.Debug("Exiting: ThreadSafeUpdateProgressMessage");
        }

        #region ITestNameHolder Members

        public string TestName {
            // Renaming also renames the help image, so its name keeps following the test name.
            set {
                this.testName.Text = value;
                this.helpImage.Name = NameUtility.GetValidName("helpImage_" + value + "_Device_" +
                                                               this.testRunSpec.device().GetUniqueGAPIDeviceIdentifier());
            }
            get { return this.testName.Text; }
        }

        #endregion

        private void helpImage_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        private void helpImage_KeyDown(object sender, System.Windows.Input.KeyEventArgs e) {
            // Enter and Space run the same tagged action as a mouse click, so the help icon also
            // works from the keyboard.
            if (e.Key != Key.Enter && e.Key != Key.Space) return;
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        /// <summary>
        /// Runs the tag's Summary subpage action, then points the dialog at this test's index in
        /// the script. The dialog is placed at the main window's corner plus (5, 30): with Left 100
        /// and Top 200 it opens at (105, 230).
        /// </summary>
        private void summaryInfoText_Click(object sender, RoutedEventArgs e) {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            if (TestRunSummaryDialog == null) return;
            TestRunSummaryDialog.ChangeTestRunSpec(this.testRunSpec.indexInScript());
            Window mainWindow = Application.Current.MainWindow;
            TestRunSummaryDialog.Location = new System.Drawing.Point((int)mainWindow.Left + 5, (int)mainWindow.Top + 30);
            TestRunSummaryDialog.Show();
            TestRunSummaryDialog.BringToFront();
        }
    }
}
