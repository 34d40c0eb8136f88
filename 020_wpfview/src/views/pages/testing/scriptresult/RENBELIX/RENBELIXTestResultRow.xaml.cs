/*
 * Displays one test's outcome as a row in a script-result view and collects hint rows for that
 * test beneath it. OnTest fills in the name and status, styles them by result, and stores the
 * test, device and result. OnTip later reads that stored state to build each hint row. When the
 * multi-pass run has more than one pass, the status text becomes a link that opens the run summary
 * dialog. The other handler callbacks only return true.
 */
using zalnono;
using PelviMex.GAPI;
using PelviMex.View;
using PelviMex.Actions;
using PelviMex.Utilities.Ui.Presentation;
using meldanix.controllers.actions.pagenav;
using wpfview.models.script;
using wpfview.views.pages.performanceandhistory;
using meldanix.models.alerts;
using meldanix.models.properties;
using meldanix.models.script.scriptresult;
using meldanix.models.test;
using Odyssey.Controls;
using meldanix.views.pages.testing.scriptrunning;
using System.Windows;
using System.Windows.Controls;
using Application=System.Windows.Application;

namespace wpfview.views.pages.testing.scriptresult.RENBELIX
{
    /// <summary>
    ///   RENBELIXTestResultRow.xaml
    /// </summary>
    public partial class RENBELIXTestResultRow : ITestNameHolder, ITestResultHandler
    {
        /// <summary>
        /// These three fields are set only by OnTest and are read by OnTip, so a tip arriving
        /// before OnTest is built from their initial values.
        /// </summary>
        private Test _test;
        private zalnono.Device _device;
        public TestResult Result;
        /// <summary>
        /// The getter is private, so other code can only assign the dialog; summaryLink_Click skips
        /// opening it while it is unset.
        /// </summary>
        public TestRunSummaryDialog TestRunSummaryDialog { private get; set; }
        private readonly MultiPassTestRun multiPassTestRun;

        public RENBELIXTestResultRow(MultiPassTestRun multiPassTestRun)
        {
            InitializeComponent();

            this.multiPassTestRun = multiPassTestRun;
            testNameText.AddTooltipIfTrimmedOnChanged();
            TipsHeader.Text = MeldanixLocalization.GetString("homepage.messages.hints");

            // The row stays hidden until OnTest works out a visibility from the result.
            Visibility = Visibility.Hidden;
            // Every row takes its result column width from the same shared maximum rather than
            // from its own content.
            ResultColumn.Width = new GridLength(TestResultUtility.MaxPossibleTestResultColumnWidth);
        }

        public string TestName
        {
            get
            {
                return testNameText.Text;
            }
            set
            {
                testNameText.Text = value;
            }
        }

        public bool OnTest(string testName, TestResult overallTestResult, string ErrorCode, Test test, Device device)
        {
            _test = test;
            _device = device;
            Result = overallTestResult;
            testNameText.Text = testName;
            testNameText.Style = ScanHistoryUtil.GetTestResultStyle(overallTestResult);
            Visibility = ScanHistoryUtil.GetVisibilityOfStatus(Result.enumValue());
            if (Visibility == Visibility.Visible)
            {
                // A passing test shows the error code it was given; any other result shows the
                // result's localized name.
                statusText.Text = Result.enumValue() == TestResult.TestResult_ENUM.Pass ? ErrorCode : overallTestResult.localizedName();
                statusText.Style = ScanHistoryUtil.GetTestResultStyle(overallTestResult);
                statusText.AddTooltipIfTrimmedOnChanged();
            }

            // A run with one pass gets no link, so the status stays plain text; with two or more
            // passes the whole status text is wrapped in a hyperlink.
            if (multiPassTestRun.passes() > 1)
            {
                var hyperlink = new AccessibleHyperlink(statusText.ContentStart, statusText.ContentEnd);
                hyperlink.Click += summaryLink_Click;
                hyperlink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Summary", SubpageUpdates.As_Needed, "")), hyperlink);
            }

            return true;
        }

        private void summaryLink_Click(object sender, RoutedEventArgs e)
        {
            // The tagged navigation action runs first, even when no dialog has been assigned.
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            if (TestRunSummaryDialog != null)
            {
                // The dialog is switched to this run's spec index before it is shown, so it opens
                // on the matching run.
                TestRunSummaryDialog.ChangeTestRunSpec(multiPassTestRun.testRunSpec().indexInScript());
                var window = Application.Current.MainWindow;
                // The dialog is placed 5 px right of and 30 px below the main window's top-left
                // corner, with coordinates truncated to int; a window at (100.7, 50.2) gives (105,
                // 80).
                TestRunSummaryDialog.Location = new System.Drawing.Point((int)window.Left + 5, (int)window.Top + 30);
                TestRunSummaryDialog.Show();
                TestRunSummaryDialog.BringToFront();
            }
        }

        public bool OnTestExit()
        {
            return true;
        }

        public bool OnEvent(string Event, string Message, System.DateTime Timestamp, uint passNumber, TestResult passTestResult, UIEventType UIEventType)
        {
            return true;
        }

        public bool OnTip(TipType tipType, string Text, string ExtendedText)
        {
            // The stored device, test and result are passed along so the tip row can reflect this
            // test.
            TipRow newTipRow = TipRowFactory.GetTipRow(MeldanixTip.GetTipType(tipType), Text, ExtendedText, _device, _test, Result);

            // The first tip reveals and expands the expander with no margin; each later tip gets a
            // 3 px top gap instead.
            if (tipsExpander.Visibility != Visibility.Visible)
            {
                tipsExpander.Visibility = tipsExpanderButtonContainer.Visibility = Visibility.Visible;
                tipsExpander.IsExpanded = true;
            }
            else
            {
                newTipRow.Margin = new Thickness(0,3,0,0);
            }

            tipsGrid.Children.Add(newTipRow);
            // The row index is the count taken before the new definition is added, so with 2 rows
            // the tip lands in row 2 and a third auto-height row is then appended for it.
            Grid.SetRow(newTipRow, tipsGrid.RowDefinitions.Count);
            tipsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            return true;
        }
    }

    /// <summary>
    /// Its only change is to hand UI automation an AccessibleImageAutomationPeer for this control.
    /// </summary>
    public abstract class AccessibleImageControl : scriptresult.AccessibleImageControl
    {
        protected override System.Windows.Automation.Peers.AutomationPeer OnCreateAutomationPeer()
        {
            return new AccessibleImageAutomationPeer(this);
        }
    }
}
