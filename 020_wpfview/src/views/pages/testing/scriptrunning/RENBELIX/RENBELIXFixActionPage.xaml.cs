/*
 * Lists the fix actions for each diagnostic result and follows their status until every fix has
 * settled. The constructor subscribes to the enumerator's state-change event and calls
 * AddIssuesToPanel. That method fills selectedFixes, hooks each fix's StatusChanged event and adds
 * one row per fix, with interactive rows hidden. Both events lead to CheckIfDone, which relabels
 * the button once nothing is pending or running. Once no predefined fix is still pending or
 * running, CheckIfDone calls ShowInteractiveFixes, which acts only once. UI updates coming from
 * other threads are re-queued through MainController.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using PelviMex;
using PelviMex.Utilities.AddOn.SoftwareDiagnostics;
using meldanix.models.properties;
using PelviMex.Utilities.Ui.Presentation;
using meldanix.controllers;
using wpfview.views.pages.pccheckup;
using PelviMex.AddOn;
using meldanix.controllers.actions.utility;
using wpfview.controllers.actions.pagenav;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.Utilities.AddOn;
using PelviMex.View;
using PelviMex.Actions;
using System.Windows.Controls;

namespace wpfview.views.pages.testing.scriptrunning.RENBELIX {
    /// <summary>
    /// Interaction logic for RENBELIXFixActionPage.xaml
    /// </summary>
    public partial class RENBELIXFixActionPage : UserControl {
        /// <summary>
        /// Holds every fix shown on the page, with no Id listed twice across all results and
        /// issues; CheckIfDone reads the statuses from this list.
        /// </summary>
        private readonly List<IFixAction> selectedFixes = new List<IFixAction>();

        private readonly IEnumerable<ISoftwareDiagResult> Results;
        private readonly ISoftwareDiagnosticManager sm;
        private readonly IEnumerable<string> issuesToAddress;
        private bool interactiveFixesShown;

        /// <summary>
        /// Runs the filter each time it is read, so it gives the predefined fixes that are not
        /// canceled according to their current statuses.
        /// </summary>
        public IEnumerable<IFixAction> FixesToExecute
        {
            get
            {
                return this.selectedFixes
                    .Where(f => f.Type == FixActionType.Predefined && f.Status != FixActionStatus.UserCanceled);
            }
        }

        public RENBELIXFixActionPage(IEnumerable<ISoftwareDiagResult> results, IEnumerable<string> issuesToAddress) {
            this.InitializeComponent();
            this.Name = "OdeFixActionPage";
            this.sm = SoftwareDiagnosticManager.Get;
            this.Results = results;
            this.issuesToAddress = issuesToAddress;

            SoftwareDiagnosticEnumerator.Instance.OnStateChanged +=
                this.OnSoftwareDiagnosticEnumeratorStateChanged;
            // Removing before adding leaves exactly one subscription after a reload, so each state
            // change calls CheckIfDone only once.
            this.Loaded += (s, e) => {
                SoftwareDiagnosticEnumerator.Instance.OnStateChanged -= this.OnSoftwareDiagnosticEnumeratorStateChanged;
                SoftwareDiagnosticEnumerator.Instance.OnStateChanged += this.OnSoftwareDiagnosticEnumeratorStateChanged;
            };
            // Detaching here stops the enumerator singleton from calling into a page that is no
            // longer shown; a later Loaded attaches the handler again.
            this.Unloaded += (s, e) => SoftwareDiagnosticEnumerator.Instance.OnStateChanged -= this.OnSoftwareDiagnosticEnumeratorStateChanged;
            cancelButton.Content = MeldanixLocalization.GetString("swdiag.bsod.finished");
            // The tag carries an action that shows the fix results page, and cancelButton_Click
            // runs it; only the caption changes when the fixes finish.
            cancelButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new ShowFixActionResultsPage(Results)), this.cancelButton);
            this.AddIssuesToPanel();
        }

        public override void OnApplyTemplate() {
            base.OnApplyTemplate();

            PCCheckupUserControlStyleUtility.UpdateTemplateElements(
                this, MeldanixLocalization.GetString("software.diagnostic.title"), "");

            // Moves headerGrid out of its StackPanel into row 1, column 0 of the template's layout
            // grid; nothing moves if either container is not found.
            var parentGrid = this.Template.FindName("PCCLayoutGrid", this) as Grid;
            if (parentGrid != null) {
                var headerStackPanel = headerGrid.Parent as StackPanel;
                if (headerStackPanel != null) {
                    // The element must leave its old parent first, because a WPF element can have
                    // only one logical parent and adding it elsewhere would throw.
                    headerStackPanel.Children.Remove(headerGrid);

                    parentGrid.Children.Add(headerGrid);
                    Grid.SetRow(headerGrid, 1);
                    Grid.SetColumn(headerGrid, 0);
                }
            }

            // Takes the template's Description text block out of its Grid so no description shows;
            // returns quietly if the template has no such element.
            var templatedTextBlock = this.Template.FindName("Description", this) as AccessibleTextBlock;
            if (templatedTextBlock == null) return;
            var textBlockParent = templatedTextBlock.Parent as Grid;
            if (textBlockParent != null) {
                textBlockParent.Children.Remove(templatedTextBlock);
            }
        }


        private void OnSoftwareDiagnosticEnumeratorStateChanged(SoftwareDiagnosticEnumerationState state) {
            this.CheckIfDone();
        }

        /// <summary>
        /// An example with a predefined fix Completed and an interactive fix Pending: the button
        /// keeps its caption, but no predefined fix is pending or running, so the interactive fixes
        /// are shown.
        /// </summary>
        private void CheckIfDone() {
            bool done = true;
            if (this.selectedFixes.Where(selectedFix => selectedFix.Status == FixActionStatus.Pending ||
                                                        selectedFix.Status == FixActionStatus.Running).Any()) {
                done = false;
            }

            if (done) {
                this.CancelToDone();
            }
            if (this.selectedFixes.Count(f => f.Type == FixActionType.Predefined &&
                (f.Status == FixActionStatus.Pending || f.Status == FixActionStatus.Running)) == 0) {
                this.ShowInteractiveFixes();
            }
        }

        private void CancelToDone() {
            // Status events can arrive off the UI thread, so the call queues itself and returns.
            if (MainController.Instance.InvokeRequired) {
                MainController.Instance.QueueAsynchronousProcess(this.CancelToDone);
                return;
            }
            this.cancelButton.Content = MeldanixLocalization.GetString("bsod.troubleshooting.done");
        }

        private void AddIssuesToPanel() {
            bool anyIssuesAdded = false;
            // Each result gets its own section with a header, but the section is added only if at
            // least one of its issues matched.
            foreach (ISoftwareDiagResult result in this.Results) {
                int numberOfIssuesAdded = 0;
                StackPanel sp = new StackPanel();
                AccessibleTextBlock tb = new AccessibleTextBlock() {
                    Style = UIElementHelper.FindResource("HeaderText") as Style,
                    Margin = new Thickness(0, 0, 0, 10)
                };
                sp.Children.Add(tb);

                // If no diagnostic is found for the Id, the header stays empty and the section
                // keeps no name.
                var p = this.sm.GetDiagnosticById(result.DiagnosticId);
                if (p != null) {
                    tb.Text = p.ProvideType<ILabeled>().Label + " " + MeldanixLocalization.GetString("bsod.troubleshooting.steps");
                    sp.Name = SoftwareDiagnosticBase.GetNameFromSoftwareDiagnosticId(result.DiagnosticId) + "_Section";
                }

                // An empty issuesToAddress means address every issue; otherwise issues are matched
                // by Name.
                foreach (IIssue issue in from issue in result.GetIssues()
                                         let issuesToAddressCount = this.issuesToAddress.Count()
                                         let addressAllIssues = issuesToAddressCount == 0
                                         where addressAllIssues || this.issuesToAddress.Contains(issue.Name)
                                         select issue) {
                    numberOfIssuesAdded++;
                    // Skipping fixes whose Id is already selected gives a fix shared by two issues
                    // one row and one handler; the issue still counts as added.
                    foreach (IFixAction fixAction in issue.GetFixes().Where(fix => this.selectedFixes.All(x => x.Id != fix.Id))) {
                        this.selectedFixes.Add(fixAction);
                        fixAction.StatusChanged += this.fix_StatusChanged;
                        var fixRow = new RENBELIXFixActionRow(fixAction);
                        sp.Children.Add(fixRow);
                        if (fixAction.Type == FixActionType.Interactive) {
                            fixRow.Visibility = Visibility.Collapsed;
                        }
                    }
                }
                if (numberOfIssuesAdded > 0) {
                    // An empty text block spaces this section from the next.
                    sp.Children.Add(new AccessibleTextBlock());
                    this.ContentStackPanel.Children.Add(sp);
                    anyIssuesAdded = true;
                }
            }
            if (!anyIssuesAdded) {
                ExitAction.ExitCode = MeldanixExitCode.FSDiagNoSoftwareIssues;
            }
            // With no predefined fix to run, the interactive fixes are shown at once; the guard in
            // ShowInteractiveFixes keeps the following CheckIfDone from repeating this.
            if (this.selectedFixes.Count(f => f.Type == FixActionType.Predefined && f.Status != FixActionStatus.UserCanceled) == 0) {
                this.ShowInteractiveFixes();
            }
            this.CheckIfDone();
        }

        private void fix_StatusChanged(FixActionStatus obj) {
            this.CheckIfDone();
        }

        private void ShowInteractiveFixes() {
            // Both AddIssuesToPanel and CheckIfDone can reach this method, and this flag makes it
            // act only once.
            if (this.interactiveFixesShown) {
                return;
            }
            this.interactiveFixesShown = true;
            // if there are no interactive fixes go to results page 
            if (this.selectedFixes.Count(f => f.Type == FixActionType.Interactive) == 0) {
                // With no interactive fixes, the page goes straight to the results; the visibility
                // pass below then has nothing hidden to change.
                this.GoToResults();
            }
            this.MakeInteractivefixesVisible();
        }

        private void GoToResults() {
            if (MainController.Instance.InvokeRequired) {
                MainController.Instance.QueueAsynchronousProcess(this.GoToResults);
                return;
            }
            MainController.Instance.ActionManager.Execute(new ShowFixActionResultsPage(this.Results));
        }

        private void MakeInteractivefixesVisible() {
            if (MainController.Instance.InvokeRequired) {
                MainController.Instance.QueueAsynchronousProcess(this.MakeInteractivefixesVisible);
                return;
            }
            // show interactive fixes
            foreach (RENBELIXFixActionRow interactiveFixRow in this.ContentStackPanel.Children.OfType<StackPanel>().SelectMany(child => child.Children.OfType<RENBELIXFixActionRow>())) {
                interactiveFixRow.Visibility = Visibility.Visible;
            }
        }
        private void cancelButton_Click(object sender, RoutedEventArgs e) {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }
    }
}
