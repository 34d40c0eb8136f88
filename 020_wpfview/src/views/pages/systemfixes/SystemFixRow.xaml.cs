/*
 * Shows one software diagnostic as an expander titled by a hyperlink with its label, holding one
 * IssueRow for each issue found, and lets callers choose which issues are open. A diagnostic that
 * is null, has no result or is NotApplicable leaves the row without a name, title or issues.
 */
namespace wpfview.views.pages.systemfixes {
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using PelviMex;
    using PelviMex.AddOn;
    using PelviMex.Utilities.Tracking;
    using PelviMex.Utilities.Ui.Presentation;
    using PelviMex.Utilities.Ui.Presentation.Helpers;
    using PelviMex.Utilities.Ui;

    public partial class SystemFixRow : UserControl {
        private ISoftwareDiag _softwareDiag;
        private readonly Dictionary<String, IssueRow> _issueRows = new Dictionary<string, IssueRow>();

        public SystemFixRow(ISoftwareDiag softwareDiag) {
            InitializeComponent();
            _softwareDiag = softwareDiag;
            if (_softwareDiag != null && _softwareDiag.Result != null &&
                _softwareDiag.Result.Result != SoftwareDiagResult.NotApplicable) {

                // Dots are replaced because WPF element names cannot contain them; an id a.b gives
                // SystemFixRow_a_b.
                this.Name = "SystemFixRow_" + _softwareDiag.Id.Replace('.', '_');
                var systemFixExpanderTitleHyperLink = new AccessibleHyperlink();
                systemFixExpanderTitleHyperLink.Style = UIElementHelper.FindResource("H1LinkStyle") as Style;
                systemFixExpanderTitleHyperLink.Inlines.Add(_softwareDiag.Label);
                systemFixExpanderTitleHyperLink.Click += SystemFixExpanderTitleLink_OnClick;
                systemFixExpanderTitleHyperLink.Click += (a, b) => SystemFixExpander.IsExpanded = (!SystemFixExpander.IsExpanded);

                SystemFixExpanderTitle.Inlines.Add(systemFixExpanderTitleHyperLink);

                
                // Issue rows are keyed by lower-case name, so two issues whose names differ only
                // in case make Dictionary.Add throw.
                foreach (var issue in _softwareDiag.Result.GetIssues()) {
                    var issueName = issue.Name.ToLowerInvariant();
                    _issueRows.Add(issueName, new IssueRow(issue));
                    SystemFixesIssuesStackPanel.Children.Add(_issueRows[issueName]);
                }
                SystemFixExpander.IsVisibleChanged += ExpanderHelper.ExpanderVisibilityChanged;
            }
        }

        /// <summary>
        /// Expands each issue whose lower-case key is in the list and collapses all others;
        /// Contains is case-sensitive, so callers must pass lower-case names. Example:
        /// ["diskspace"] opens an issue named DiskSpace and closes the rest. A null list changes
        /// nothing.
        /// </summary>
        public void ExpandIssues(List<string> issuesToExpand) {
            if (issuesToExpand == null) {
                return;
            }
            foreach (var kv in _issueRows) {
                kv.Value.IsExpanded = issuesToExpand.Contains(kv.Key);
            }
        }

        public bool IsExpanded {
            get { return SystemFixExpander.IsExpanded; }
            set { SystemFixExpander.IsExpanded = value; }
        }


        private void SystemFixExpanderTitleLink_OnClick(object sender, RoutedEventArgs e) {
            Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(new ClickTrack(this)
                .ToXml("click")
                .ToString()));
        }

        /// <summary>
        /// Records a view when the diagnostic expands; unlike IssueRow, it leaves the routed event
        /// unhandled.
        /// </summary>
        public void ExpanderExpandedEventHandler(object sender, RoutedEventArgs e) {
            Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(new ViewTrack(this)
                .ToXml("view")
                .ToString()));
        }
    }
}
