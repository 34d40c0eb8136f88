/*
 * Shows one issue as an expander whose title is a hyperlink with the issue description, containing
 * one FixActionRow for each fix the issue returns. Clicking the title records a click and toggles
 * the expander.
 */
namespace wpfview.views.pages.systemfixes {
    using System.Windows;
    using System.Windows.Controls;
    using PelviMex;
    using PelviMex.AddOn;
    using PelviMex.Utilities.Tracking;
    using PelviMex.Utilities.Ui.Presentation;
    using PelviMex.Utilities.Ui.Presentation.Helpers;

    public partial class IssueRow : UserControl {
        private IIssue _issue;

        public IssueRow(IIssue issue) {
            this.Name = "IssueRow_" + issue.Name;
            InitializeComponent();
            _issue = issue;
            
            var issueExpanderTitleHyperlink = new AccessibleHyperlink();
            issueExpanderTitleHyperlink.Inlines.Add(_issue.Description);
            //Since the title itself is also a button, you can still click on the title to expand/collapse the
            //panel as usual.
            issueExpanderTitleHyperlink.Click += IssueExpanderTitleLink_MouseDown;

            // The hyperlink takes the click, so the expander is toggled here explicitly.
            issueExpanderTitleHyperlink.Click += (a, b) => { IssueExpander.IsExpanded = (!IssueExpander.IsExpanded); };

            IssueExpanderTitle.Inlines.Add(issueExpanderTitleHyperlink);

            foreach (var fixAction in _issue.GetFixes()) {
                FixActionStackPanel.Children.Add(new FixActionRow(fixAction));
            }
            IssueExpander.IsVisibleChanged += ExpanderHelper.ExpanderVisibilityChanged;
        }

        /// <summary>
        /// Lets the enclosing system-fix row open or close this issue from code.
        /// </summary>
        public bool IsExpanded {
            get { return IssueExpander.IsExpanded; }
            set { IssueExpander.IsExpanded = value; }
        }

        private void IssueExpanderTitleLink_MouseDown(object sender, RoutedEventArgs e) {
            Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(new ClickTrack(this)
                .ToXml("click")
                .ToString()));
        }

        /// <summary>
        /// Records a view when the issue expands. Marking the routed event handled stops it from
        /// bubbling to ordinary handlers further up, such as those of an enclosing expander.
        /// </summary>
        public void ExpanderExpandedEventHandler(object sender, RoutedEventArgs e) {
            Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(new ViewTrack(this)
                .ToXml("view")
                .ToString()));
            e.Handled = true;
        }
    }
}
