/*
 * Builds one history entry for a software scan category, showing its name and a localized overall
 * result. For the two ODE warning results it lists each issue as a category entry inside the
 * expander. For every other result it moves the header out of the expander and collapses the
 * expander, so no issues are shown.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PelviMex.AddOn;
using PelviMex.DataStore;
using PelviMex.Utilities.Ui.Presentation;
using meldanix.models.properties;

using System.Collections.Generic;
using PelviMex.Utilities.Tracking;
using wpfview.models.script;

namespace wpfview.views.pages.performanceandhistory.RENBELIX
{
    public partial class RENBELIXHistorySoftwareEntry
    {
        /// <summary>
        /// Set in the constructor before AddIssue runs, because each issue entry takes its style
        /// from it.
        /// </summary>
        private SoftwareDiagResult overallResult;

        public RENBELIXHistorySoftwareEntry()
        {
            InitializeComponent();
        }

        public RENBELIXHistorySoftwareEntry(IDiagnostic softwareScan)
            : this()
        {
            overallResult = SoftwareDiagResultUtility.ToSoftwareDiagResult(softwareScan.Result);
            CategoryName.Text = softwareScan.Name;
            CategoryOverallResult.Style = ScanHistoryUtil.GetTestResultStyle(overallResult);

            if ((overallResult == SoftwareDiagResult.OdeRunBelowVersion4) ||
                (overallResult == SoftwareDiagResult.OdeAborted))
            {
                CategoryOverallResult.Text = MeldanixLocalization.GetString(ScanHistoryUtil.GetOdeRunBelowVersion4WarningString());
                var issues = softwareScan.GetIssues().ToList();

                foreach (var issue in issues)
                {
                    AddIssue(issue);
                }
                // Returning here keeps the expander and skips both the header move and the result
                // column width below.
                return;
            }

            // Results other than Success and Canceled leave the result text unchanged here.
            if (overallResult == SoftwareDiagResult.Success)
            {
                CategoryOverallResult.Text = MeldanixLocalization.GetString("scanlabel.passed");
            }
            else if (overallResult == SoftwareDiagResult.Canceled)
            {
                CategoryOverallResult.Text = MeldanixLocalization.GetString("scanlabel.canceled");
            }

            // A WPF element can have only one parent, so the header must leave the expander before
            // it is added to SoftwareEntryGrid.
            ExpanderHeader.Children.Remove(CategoryHeaderGrid);
            SoftwareEntryGrid.Children.Add(CategoryHeaderGrid); // Add the grid back after removal.
            CategoryHeaderGrid.Margin = new Thickness(20, 5, 0 ,0);
            CategoryExpander.Visibility = Visibility.Collapsed;

            ResultColumn.Width = new GridLength(TestResultUtility.MaxPossibleTestResultColumnWidth);
        }

        private void AddIssue(ISWIssue issue)
        {
            // Read before adding the row, so it is the new row's index.
            int rowIndex = IssuesGrid.RowDefinitions.Count;
            IssuesGrid.RowDefinitions.Add(new RowDefinition());
            var issuesExpander = new RENBELIXHistorySoftwareCategoryEntry(issue, overallResult);
            issuesExpander.AddTooltipIfTrimmedOnChanged(true);
            RENBELIXHistoryHardwareEntry.AddItemToGridTable(IssuesGrid, issuesExpander, rowIndex, 0);
        }
    }
}
