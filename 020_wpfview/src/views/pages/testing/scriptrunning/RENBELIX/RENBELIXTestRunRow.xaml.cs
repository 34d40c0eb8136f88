/*
 * Shows one test of a script run as a row with its name, a status line, a pass counter for
 * multi-pass runs and a link to a summary dialog. The constructor registers an observer on the
 * test run spec, and HandleTestChange turns its state events into UI updates. Those updates are
 * handed to the row's dispatcher or to MainController when they arrive off the UI thread. A failed
 * finish also adds a failure summary to the core's failure notifier. The row stays collapsed until
 * its first progress update, and the static script must be assigned before an update reaches the
 * visible branch.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Drawing;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.interfaces;
using meldanix.models.engine;
using meldanix.models.properties;
using meldanix.models.test;
using meldanix.views.pages.testing.scriptrunning;
using PelviMex;
using PelviMex.AddOn;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.View;
using wpfview.models.script;
using wpfview.views.pages.performanceandhistory;
using zalnono;
using PelviMex.Data;
using DateTime = System.DateTime;

namespace wpfview.views.pages.testing.scriptrunning.RENBELIX
{
    public partial class RENBELIXTestRunRow : UserControl, ITestNameHolder
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof (TestRunRow));
        private readonly TestRunSpec testRunSpec;
        private readonly TestRunObserverWrapper testRunObserverWrapper;
        private TestRunSummaryDialog testRunSummaryDialog;
        public static Script script;
        private readonly uint _testIndexInScript;

        /// <summary>
        /// passes is the total number of passes for the test, and testIndexInScript is the position
        /// used later to look up this test's multi-pass run in the static script.
        /// </summary>
        public RENBELIXTestRunRow(TestRunSpec testRunSpec, uint passes, uint testIndexInScript)
        {
            LOG.Debug("Entering: TestRunRow");

            this.InitializeComponent();

            this.testRunSpec = testRunSpec;
            this.passes = passes;
            _testIndexInScript = testIndexInScript;

            testName.Text = testRunSpec.test().localizedName();
            statusText.Text = MeldanixLocalization.GetString("TestRunningPage.queued");
            // The tag holds a navigation action to the "Summary" subpage, which
            // summaryInfoText_Click runs before it opens the dialog.
            summaryInfoText.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Summary")), summaryInfoText);

            testRunObserverWrapper = new TestRunObserverWrapper();
            testRunObserverWrapper.OnTestStateChanged += HandleTestChange;
            // From here on, HandleTestChange gets every state change of this test run, possibly on
            // a worker thread.
            testRunSpec.registerTestRunObserver(testRunObserverWrapper);

            TextBlockUtility.AddTooltipIfTrimmedOnChanged(testName);
            TextBlockUtility.AddTooltipIfTrimmedOnChanged(statusText);

            // Only multi-pass tests show the pass counter, and it reads pass 0 until the first
            // Running event.
            if (passes > 1)
            {
                //initialize the pass count
                ThreadSafeUpdatePassCount(0);

                summaryInfoText.Inlines.Clear();
                summaryInfoText.Inlines.Add(MeldanixLocalization.GetString("TestResultsPage.summaryInformation"));

                multiPassGrid.Visibility = Visibility.Visible;
            }

            // The row is hidden until ThreadSafeUpdateProgressMessage sets its visibility from the
            // first result status.
            this.Visibility = Visibility.Collapsed;

            // Every row uses the same maximum width, so the result column has one width whatever
            // the localized result text is.
            ResultColumn.Width = new GridLength(TestResultUtility.MaxPossibleTestResultColumnWidth);

            LOG.Debug("Exiting: TestRunRow");
        }

        /// <summary>
        /// Running events show the running text and advance the pass counter, while Finish, Timeout
        /// and Killed show the final result name; any other event type changes nothing.
        /// </summary>
        private void HandleTestChange(object source, ITestStateArgs args)
        {
            LOG.Debug("Entering: HandleTestChange");
            TestRunInfo info = args.TestRunInfo;

            if (args.Type == TestRunEventType.Running)
            {
                ThreadSafeUpdateProgressMessage(MeldanixLocalization.GetString("TestRunningPage.running"), info.result(), true);
                if (passes > 1)
                {
                    //Repetitions start at 1 not 0
                    ThreadSafeUpdatePassCount(++currentPass);
                }
                // Only sequential runs scroll the row into view; parallel tests would otherwise
                // pull the view between rows.
                if(!this.testRunSpec.isParallel())
                {
                    this.ThreadSafeScrollToRow();
                }
            }

            if (args.Type == TestRunEventType.Finish ||
                args.Type == TestRunEventType.Timeout ||
                args.Type == TestRunEventType.Killed)
            {
                if (args.Type == TestRunEventType.Finish)
                {
                    // A failure summary is only recorded for a normal finish; Timeout and Killed
                    // results skip it.
                    if (info.result().operatorEquals(TestResult.FAIL()))
                    {
                        XmlCollectionNotifier upstreamNotifier = MainController.Instance.Core.TestFailureNotifier as XmlCollectionNotifier;
                        if (upstreamNotifier != null)
                        {
                            SelfDispatchMetadata metadata = upstreamNotifier.Metadata as SelfDispatchMetadata;
                            if (metadata != null)
                            {
                                // The script log appender is attached to the notifier's metadata
                                // before the failure entry is added.
                                metadata.ScriptRunXmlAppender = MainController.Instance.Core.ScriptLogAppender;
                            }
                        }
                        LOG.Debug("Test failed: " + info.test().guid());
                        TestFailureSummary failureSummary = new TestFailureSummary(DateTime.UtcNow,
                                                                                   info.device().guid(),
                                                                                   info.test().guid());
                        // The entry is keyed by the summary's test name, with the summary itself
                        // as the value.
                        MainController.Instance.Core.TestFailureNotifier.Add(new KeyValuePair<string, object>(failureSummary.TestName,
                                                                                                              failureSummary));
                    }
                }
                ThreadSafeUpdateProgressMessage(info.result().localizedName(), info.result(), false);
            }
            LOG.Debug("Exiting: HandleTestChange");
        }

        /// <summary>
        /// Off the UI thread, the method queues itself through MainController and returns; the
        /// queued call then does the scroll.
        /// </summary>
        private void ThreadSafeScrollToRow()
        {
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.QueueAsynchronousProcess(ThreadSafeScrollToRow);
                return;
            }
            this.BringIntoView();
        }

        private void ThreadSafeUpdatePassCount(uint pass)
        {
            LOG.Debug("Entering: ThreadSafeUpdatePassCount");
            if (!this.Dispatcher.CheckAccess())
            {
                // BeginInvoke does not wait, so the label may update after the event handler has
                // returned.
                this.Dispatcher.BeginInvoke(new Action<uint>(ThreadSafeUpdatePassCount), pass);
                return;
            }
            else
            {
                passesLabel.Text = string.Format(MeldanixLocalization.GetString("TestRunningPage.loopCount"), pass, passes);
            }
            LOG.Debug("Exiting: ThreadSafeUpdatePassCount");
        }

        /// <summary>
        /// Invoke is synchronous here, so the event thread waits until the result, message,
        /// visibility and styles are applied and OnUpdateStatus has run.
        /// </summary>
        private void ThreadSafeUpdateProgressMessage(string message, TestResult tr, bool testIsActive)
        {
            LOG.Debug("Entering: ThreadSafeUpdateProgressMessage");
            if (!this.Dispatcher.CheckAccess())
            {
                this.Dispatcher.Invoke(new Action<string, TestResult, bool>(ThreadSafeUpdateProgressMessage), message, tr, testIsActive);
                return;
            }
            else
            {
                RENBELIXTestResult = tr.enumValue();

                Message = message;
                // ScanHistoryUtil decides from the result status whether the row is shown at all.
                this.Visibility = ScanHistoryUtil.GetVisibilityOfStatus(RENBELIXTestResult);
                if(Visibility == Visibility.Visible)
                {
                    // The status text comes from the static script rather than the message
                    // argument: the error code for TR_INVALID, otherwise the localized overall
                    // result across passes.
                    statusText.Text = RENBELIXTestResult == TestResult.TestResult_ENUM.TR_INVALID ? script.multiPassTestRunAtIndex(_testIndexInScript).getErrorCode() : script.multiPassTestRunAtIndex(_testIndexInScript).overallResult().localizedName();
                    statusText.Style = testName.Style = ScanHistoryUtil.GetTestResultStyle(tr);
                }

                // Listeners read Message and RENBELIXTestResult after this; the event is invoked
                // directly, so a handler has to be attached before the first update arrives.
                OnUpdateStatus(this, null);
            }
            LOG.Debug("Exiting: ThreadSafeUpdateProgressMessage");
        }

        private readonly uint passes;
        /// <summary>
        /// Counts Running events; it is only advanced when passes &gt; 1.
        /// </summary>
        private uint currentPass;
        public string TestName
        {
            get { return testName.Text; }
            set { testName.Text = value; }
        }

        public delegate void StatusUpdateHandler(object sender, EventArgs e);

        public event StatusUpdateHandler OnUpdateStatus;

        public string Message { get; private set; }

        public TestRunSummaryDialog TestRunSummaryDialog
        {
            private get { return testRunSummaryDialog; }
            set { this.testRunSummaryDialog = value; }
        }
        /// <summary>
        /// Stays TR_PENDING until the first progress update replaces it with the reported result.
        /// </summary>
        public TestResult.TestResult_ENUM RENBELIXTestResult = TestResult.TestResult_ENUM.TR_PENDING;

        /// <summary>
        /// The dialog is moved 5 px right of and 30 px below the main window's top-left corner; a
        /// window at (100, 200) puts it at (105, 230).
        /// </summary>
        private void summaryInfoText_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);

            // Without an assigned dialog, only the tagged navigation action runs.
            if (TestRunSummaryDialog == null)
            {
                return;
            }
            TestRunSummaryDialog.ChangeTestRunSpec(this.testRunSpec.indexInScript());

            Window window = Application.Current.MainWindow;
            TestRunSummaryDialog.Location = new System.Drawing.Point((int) window.Left + 5, (int) window.Top + 30);
            TestRunSummaryDialog.Show();
            this.testRunSummaryDialog.BringToFront();
        }

    }
}
