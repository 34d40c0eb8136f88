/*
 * Shows one software diagnostic as a row with its label, a status text and a status image, and
 * keeps them current as the diagnostic reports run-state changes. The constructor fills in the
 * label and a queued status, then subscribes to the diagnostic's RunStateChanged event. The
 * handler turns each event into a localized status message and, for cancelled or finished runs, a
 * result icon. Both update helpers move themselves onto the UI thread through the Dispatcher
 * before touching controls. TestName exposes the label text through ITestNameHolder, so the
 * running page can adjust duplicate names.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using PelviMex.AddOn;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.View;
using meldanix.interfaces;
using meldanix.models.properties;
using meldanix.models.test;
using wpfview.models.script;
using wpfview.views.pages.performanceandhistory;

namespace wpfview.views.pages.testing.scriptrunning.RENBELIX
{
    public partial class DSCSWDiagRow : UserControl, ITestNameHolder
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(DSCSWDiagRow));
        private readonly ISoftwareDiag swDiag;
        public DSCSWDiagRow(ISoftwareDiag diag)
        {
            LOG.Debug("Entering: DSCSWDiagRow");
            InitializeComponent();
            this.swDiag = diag;
            testName.Text = swDiag.Label;
            // A transparent fill keeps the icon slot empty until a cancelled or finished event
            // sets a result image.
            statusImage.Fill = Brushes.Transparent;
            statusText.Text = MeldanixLocalization.GetString("TestRunningPage.queued");
            // Run-state events can arrive on a thread other than the UI thread, which is why the
            // update helpers below check dispatcher access first.
            swDiag.RunStateChanged += new Action<RunEventType>(swDiag_RunStateChanged);
            testName.AddTooltipIfTrimmedOnChanged();
            statusText.AddTooltipIfTrimmedOnChanged();
            LOG.Debug("Exiting: DSCSWDiagRow");
            // Every row takes the same shared maximum width for the result column, so the columns
            // line up from row to row.
            ResultColumn.Width = new System.Windows.GridLength(TestResultUtility.MaxPossibleTestResultColumnWidth);
        }

        private void swDiag_RunStateChanged(RunEventType obj)
        {
            LOG.Debug("Entering: swDiag_RunStateChanged");
            // RUNNING changes only the text and style and leaves the icon transparent. Any event
            // value not listed here changes nothing.
            switch(obj)
            {
                case RunEventType.RUNNING:
                    ThreadSafeUpdateProgressMessage(MeldanixLocalization.GetString("TestRunningPage.running"), swDiag.Result.Result, true);
                    break;
                case RunEventType.CANCELLED:
                    ThreadSafeUpdateProgressMessage(MeldanixLocalization.GetString("AbstractTestRunningPage.canceled"), swDiag.Result.Result, false);
                    ThreadSafeUpdateResultImage(swDiag.Result.Result);
                    break;
                case RunEventType.FINISHED:
                    ThreadSafeUpdateProgressMessage(MeldanixLocalization.GetString("AbstractTestRunningPage.complete"), swDiag.Result.Result, false);
                    ThreadSafeUpdateResultImage(swDiag.Result.Result);
                    break;
            }


            LOG.Debug("Exiting: swDiag_RunStateChanged");
        }

        /// <summary>
        /// Thread safe function to update the progress label and result image.
        /// </summary>
        /// <param name="message">The message to display next to the test icon and name.</param>
        /// <param name="testResult">The test result to update the icon with.</param>
        /// <param name="testIsActive">True if test is still running. False otherwise.</param>
        private void ThreadSafeUpdateProgressMessage(string message, SoftwareDiagResult testResult, bool testIsActive)
        {
            LOG.Debug("Entering: ThreadSafeUpdateProgressMessage");
            // Off the UI thread, the method calls itself again through a blocking
            // Dispatcher.Invoke with the same arguments. It then returns, so the body below runs
            // only on the UI thread.
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(new Action<string, SoftwareDiagResult, bool>(ThreadSafeUpdateProgressMessage), message, testResult, testIsActive);
                return;
            }

            statusText.Text = message;
            // The name and the status share one result-based style, so both change appearance
            // together whenever the result changes.
            statusText.Style = testName.Style = ScanHistoryUtil.GetTestResultStyle(testResult);
            LOG.Debug("Exiting: ThreadSafeUpdateProgressMessage");
        }
        /// <summary>
        /// Thread safe function to update the test status image
        /// </summary>
        /// <param name="testResult">The test result to update the icon with.</param>
        private void ThreadSafeUpdateResultImage(SoftwareDiagResult testResult)
        {
            LOG.Debug("Entering: ThreadSafeUpdateResultImage");
            // Uses the same dispatcher pattern as the progress update: re-invoke on the UI thread,
            // then return.
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(new Action<SoftwareDiagResult>(ThreadSafeUpdateResultImage), testResult);
                return;
            }
          
            var img = TestResultUtility.GetImage16FromTestResult(testResult);
            // statusImage is filled with a brush, so the result image is wrapped in an ImageBrush
            // instead of being set as an image source.
            statusImage.Fill = new ImageBrush(img);
            LOG.Debug("Exiting: ThreadSafeUpdateResultImage");
        }

        /// <summary>
        /// Gets or sets the name of the test.
        /// </summary>
        /// <value>
        /// The name of the test.
        /// </value>
        public string TestName
        {
            get { return testName.Text; }
            set { testName.Text = value; }
        }


    }
}
