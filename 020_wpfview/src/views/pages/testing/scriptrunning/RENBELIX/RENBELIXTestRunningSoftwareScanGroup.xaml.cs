/*
 * Shows the live state of one software diagnostic: its label, a status text, a result icon and the
 * descriptions of the issues it triggered. The constructor sets a queued state with the NA style
 * and a transparent icon, then subscribes to the diagnostic's RunStateChanged event. Each state
 * change that has a result rebuilds the display on the UI thread through Core's UISynchronization,
 * which also refreshes the style, the icon and the issue list.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;
using meldanix.models.properties;
using PelviMex;
using PelviMex.AddOn;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.View;
using wpfview.models.script;
using wpfview.views.pages.performanceandhistory;

namespace wpfview.views.pages.testing.scriptrunning.RENBELIX
{
    public partial class RENBELIXTestRunningSoftwareScanGroup : UserControl
    {
        /// <summary>
        /// The diagnostic whose label, result and issues this group displays.
        /// </summary>
        private readonly ISoftwareDiag _softwareDiag;


        public RENBELIXTestRunningSoftwareScanGroup( ISoftwareDiag softwareDiag )
        {
            InitializeComponent();
            _softwareDiag = softwareDiag;

            ScanStatusText.Text = MeldanixLocalization.GetString("TestRunningPage.queued");
            ScanCategoryName.Text = _softwareDiag.Label;
            ScanCategoryName.Style = 
                ScanStatusText.Style = ScanHistoryUtil.GetSoftwareScanCategoryStyle(SoftwareDiagResult.NA);

            ScanStatusImage.Fill = Brushes.Transparent;

            _softwareDiag.RunStateChanged += SoftwareDiagOnRunStateChanged;
        }

        private void SoftwareDiagOnRunStateChanged(RunEventType runEventType)
        {
            // Events that arrive before a result exists are dropped, so the group keeps showing
            // queued.
            if(_softwareDiag.Result == null)
            {
                return;
            }
            AddIssuesToPanel(runEventType);
        }

        private void AddIssuesToPanel(RunEventType runEventType)
        {
            // Called off the UI thread, the method queues itself with the same event type and
            // returns, so the controls are only touched on the UI thread.
            if(Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(() =>
                AddIssuesToPanel(runEventType));
                return;
            }

            if(runEventType == RunEventType.Start || runEventType == RunEventType.Running)
            {
                ScanStatusText.Text = MeldanixLocalization.GetString("TestRunningPage.running");
            }
            else if (runEventType == RunEventType.Canceled)
            {
                ScanStatusText.Text = MeldanixLocalization.GetString("AbstractTestRunningPage.canceled");
            }
            else if (runEventType == RunEventType.Finish)
            {
                // On finish, any triggered issue switches the text to the warning string from
                // ScanHistoryUtil; with none it shows the passed label.
                ScanStatusText.Text = MeldanixLocalization.GetString(_softwareDiag.Result.GetIssues().Any(x => x.Triggers()) ? ScanHistoryUtil.GetOdeRunBelowVersion4WarningString()
                    : "scanlabel.passed");
            }


            // Other event types leave the text as it was, but the style, icon and issue list below
            // are still refreshed from the current result.
            ScanCategoryName.Style = 
                ScanStatusText.Style = ScanHistoryUtil.GetSoftwareScanCategoryStyle(_softwareDiag.Result.Result);

            if (_softwareDiag.Result.Result != SoftwareDiagResult.NA)
            {
                //if testresult is NA, we just transparent color (remove the rectangle)
                ImageSource img = TestResultUtility.GetImage16FromTestResult(_softwareDiag.Result.Result);
                ScanStatusImage.Fill = new ImageBrush(img);
            }

            Style issueFixStyle = ScanHistoryUtil.GetTestResultStyle(_softwareDiag.Result.Result);
            // The panel is cleared first, so repeated events rebuild the list instead of adding
            // the same issues again.
            IssueFixStackPanel.Children.Clear();
            // Only issues whose Triggers() is true are listed, each styled for the overall result.
            foreach (IIssue issue in _softwareDiag.Result.GetIssues().Where(x => x.Triggers()))
            {
                AccessibleTextBlock fixText = new AccessibleTextBlock()
                    {
                        Text = issue.Description,
                        Margin = new Thickness(0, 10, 0, 5),
                        Style = issueFixStyle
                    };
                IssueFixStackPanel.Children.Add(fixText);
            }
        }
    }
}
