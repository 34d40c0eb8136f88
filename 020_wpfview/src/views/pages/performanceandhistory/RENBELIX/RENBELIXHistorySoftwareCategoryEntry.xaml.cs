/*
 * Builds one history row for a software issue: its description, styled by the scan's overall
 * result, and a grid below it. The grid first gets a link to the system fixes page, then one row
 * for each fix action whose recorded result is the Failed status text. Both helpers append rows by
 * reading FixesGrid.RowDefinitions.Count, so call order sets row order. Clicking the link records
 * a click-tracking entry and opens the system fixes page with this issue marked for expansion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using PelviMex;
using PelviMex.AddOn;
using PelviMex.DataStore;
using PelviMex.Utilities.Tracking;
using PelviMex.Utilities.Ui.Presentation;
using meldanix.models.properties;
using wpfview.models.script;

namespace wpfview.views.pages.performanceandhistory.RENBELIX
{
    public partial class RENBELIXHistorySoftwareCategoryEntry
    {
        /// <summary>
        /// Kept so AddMoreFixesAvailableMessage can build the link's element name and deep-link
        /// arguments from the issue name.
        /// </summary>
        private readonly ISWIssue _issue;

        public RENBELIXHistorySoftwareCategoryEntry()
        {
            InitializeComponent();
        }

        public RENBELIXHistorySoftwareCategoryEntry(ISWIssue issue, SoftwareDiagResult overallResult)
            : this()
        {

            _issue = issue;

            IssueDescription.Text = issue.Description;
            IssueDescription.Style = ScanHistoryUtil.GetTestResultStyle(overallResult);

 

            // Result is compared as text against the enum member's name, so only fixes recorded as
            // failed are listed.
            var fixesAvaliable = issue.GetFixActions().Where(x => x.Result == FixActionStatus.Failed.ToString()).ToList();
            // Called before the loop so the link takes row 0 and the fix rows follow it.
            AddMoreFixesAvailableMessage();
            foreach (IFix fix in fixesAvaliable)
            {
                AddFix(fix);
            }

            ResultColumn.Width = new GridLength(TestResultUtility.MaxPossibleTestResultColumnWidth);
        }

        

        void AddMoreFixesAvailableMessage()
        {
            var message = MeldanixLocalization.GetString("FindAdditionalFixes.message");
            var systemFixesString = MeldanixLocalization.GetString("SystemFixesPage.title");
            
            // The localized message may contain a {SystemFixes} marker where the link goes: "See
            // {SystemFixes} for more." gives index 4, so "See " goes before the link and " for
            // more." goes after it. If the marker is missing (index -1), the whole message goes
            // before the link.
            var systemFixesBeginningLocIndex = message.IndexOf("{SystemFixes}", StringComparison.Ordinal);
            var systemFixesLastLocChar = systemFixesBeginningLocIndex + "{SystemFixes}".Length;
            //substrings before and after the loc marker
            var messageBeforeLink = systemFixesBeginningLocIndex == -1 ? message : message.Substring(0, systemFixesBeginningLocIndex);
            var messageAfterLink = systemFixesBeginningLocIndex == -1 ? "" : message.Substring(systemFixesLastLocChar);

            var findAdditonalFixesLink = new AccessibleTextBlock
            {
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center,
                TextWrapping = TextWrapping.WrapWithOverflow,
                TextTrimming = TextTrimming.CharacterEllipsis,
                Name = "systemFixesLink_" + _issue.Name
            };

            // Skipped when empty, for example when the marker starts the message.
            if (!string.IsNullOrEmpty(messageBeforeLink))
            {
                findAdditonalFixesLink.Inlines.Add(new Run(messageBeforeLink));
            }

            var systemFixesPageLink = new AccessibleHyperlink();

            // The category is the text before the first underscore: "Registry_Cleanup" gives
            // category "registry" and issue key "registry_cleanup". The name must contain an
            // underscore, or Substring receives -1 and throws.
            var categoryName = _issue.Name.Substring(0, _issue.Name.IndexOf('_')).ToLowerInvariant();

            //create item/group expansion arguments for system fixes page deep linking
            var expandCategoriesAndIssues = new Dictionary<string, List<string>>
                                                {
                                                    {
                                                        categoryName, new List<string> {_issue.Name.ToLowerInvariant()}
                                                        }
                                                };

            var argsToSystemFixes = new Dictionary<string, object> { { "expandCategoriesAndIssues", expandCategoriesAndIssues } };

            // The lambda captures this entry's own link and arguments, so each link opens the page
            // for its own issue.
            systemFixesPageLink.Click += (sender, args) => SystemFixesPageLinkOnClick(systemFixesPageLink, argsToSystemFixes);
            systemFixesPageLink.Inlines.Add(systemFixesString);

            findAdditonalFixesLink.Inlines.Add(systemFixesPageLink);

            if (!string.IsNullOrEmpty(messageAfterLink))
            {
                findAdditonalFixesLink.Inlines.Add(new Run(messageAfterLink));
            }

            FixesGrid.RowDefinitions.Add(new RowDefinition());
            RENBELIXHistoryHardwareEntry.AddItemToGridTable(FixesGrid, findAdditonalFixesLink, FixesGrid.RowDefinitions.Count - 1, 0);
            // Spanning both columns gives the message the combined width of the checkbox and text
            // columns.
            Grid.SetColumnSpan(findAdditonalFixesLink, 2);
        }

        /// <summary>
        /// Submits the click-tracking XML first, then runs the show-page action with the
        /// category-to-issues map.
        /// </summary>
        void SystemFixesPageLinkOnClick(AccessibleHyperlink systemFixesPageLink, Dictionary<string, object> argsToSystemFixes)
        {
            //track link
            PelviMex.Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(new ClickTrack(systemFixesPageLink).ToXml("click").ToString()));

            //show system fixes page
            PelviMex.Core.Instance.ActionManager.Execute(PelviMex.Core.Instance.ActionFactory.CreateShowSystemFixesPage(argsToSystemFixes));
        }

        private void AddFix(IFix fix)
        {
            // Read before the row is added, so it equals the new row's index.
            int rowIndex = FixesGrid.RowDefinitions.Count;
            FixesGrid.RowDefinitions.Add(new RowDefinition());

            var checkbox = new CheckBox
                               {
                                   IsEnabled = false,
                                   IsChecked = true
                               };
            RENBELIXHistoryHardwareEntry.AddItemToGridTable(FixesGrid, checkbox, rowIndex, 0);

            var fixTextBlock = new AccessibleTextBlock
                                    {
                                        Text = fix.Summary,
                                        HorizontalAlignment = HorizontalAlignment.Left,
                                        VerticalAlignment = VerticalAlignment.Center,
                                        TextWrapping = TextWrapping.WrapWithOverflow,
                                        TextTrimming = TextTrimming.CharacterEllipsis
                                    };
            fixTextBlock.TextDecorations = new TextDecorationCollection(TextDecorations.Strikethrough);
            // Shows the full summary as a tooltip when ellipsis trimming cuts it off.
            fixTextBlock.AddTooltipIfTrimmedOnChanged(true);

            RENBELIXHistoryHardwareEntry.AddItemToGridTable(FixesGrid, fixTextBlock, rowIndex, 1);
        }
    }
}
