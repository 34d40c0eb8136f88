/*
 * Builds one software scan's row in code rather than XAML. It passes the scan's label and result
 * through SoftwareScanProvider.ToDiagnostic, so the title, localized verdict and triggered issues
 * match the detailed test log. It then puts the title and verdict in a two-column grid above an
 * indented list of issues.
 */
using System.Windows;
using System.Windows.Controls;
using PelviMex.AddOn;
using PelviMex.Utilities.Ui.Presentation;
using wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.data;

namespace wpfview.views.pages.testing.scriptresult.RENBELIX
{
    /// <summary>A software scan on the RENBELIX result page: its name and result, and under them the issues it found.</summary>
    public class RENBELIXTestResultSoftwareScanGroup : UserControl
    {
        public RENBELIXTestResultSoftwareScanGroup(ISoftwareDiag softwareDiagnostic)
        {
            Name = "SoftwareScan";
            // The verdict comes from the same conversion the test log uses: warning when any issue
            // triggers, otherwise cancelled or passed.
            var diagnostic = SoftwareScanProvider.ToDiagnostic(softwareDiagnostic.Label, softwareDiagnostic.Result);
            var grid = new Grid { Margin = new Thickness(0, 2, 0, 2) };
            // The star column takes the width that is left, so a long title is cut with an
            // ellipsis while the Auto column keeps the verdict whole.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            var name = new AccessibleTextBlock { Text = diagnostic.Title, TextTrimming = TextTrimming.CharacterEllipsis };
            var result = new AccessibleTextBlock { Text = diagnostic.Result };
            Grid.SetColumn(result, 1);
            grid.Children.Add(name);
            grid.Children.Add(result);
            var panel = new StackPanel();
            panel.Children.Add(grid);
            foreach (string issue in diagnostic.Issues)
            {
                // Each triggered issue gets its own wrapped line, indented 40 units under the
                // title, in the order ToDiagnostic returns them.
                panel.Children.Add(new AccessibleTextBlock { Text = issue, Margin = new Thickness(40, 0, 0, 0), TextWrapping = TextWrapping.Wrap });
            }
            Content = panel;
        }
    }
}
