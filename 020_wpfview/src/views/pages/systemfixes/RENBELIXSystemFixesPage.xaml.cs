/*
 * Shows the system fixes page as a single shared instance. UpdatePage rebuilds it as one row per
 * software diagnostic that has a result other than NotApplicable. The optional argument picks
 * which issues open, matched by lowercase name.
 */
namespace wpfview.views.pages.systemfixes {
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Controls;
    using meldanix.models.properties;
    using PelviMex.AddOn;
    using PelviMex.Utilities.AddOn.SoftwareDiagnostics;

    /// <summary>
    /// The system fixes page: one row for each software diagnostic that found something, with its issues and
    /// their fixes. Its arguments may name the issues to open ("expandCategoriesAndIssues": category to issue names).
    /// </summary>
    public partial class RENBELIXSystemFixesPage : UserControl {
        private static RENBELIXSystemFixesPage _instance;

        public static RENBELIXSystemFixesPage Instance {
            // The instance is created on first access and reused after that.
            get { return _instance ?? (_instance = new RENBELIXSystemFixesPage()); }
        }

        private RENBELIXSystemFixesPage() {
            InitializeComponent();
            Name = "SystemFixesPage";
            PageTitle.Text = MeldanixLocalization.GetString("SystemFixesPage.title");
        }

        public void UpdatePage(Dictionary<string, object> arguments) {
            object expand;
            // A missing key leaves expand null, and null then gives an empty list.
            arguments.TryGetValue("expandCategoriesAndIssues", out expand);
            // Only a Dictionary<string, List<string>> is used. The category keys are dropped and
            // all their issue names are pooled.
            List<string> issuesToExpand = expand is Dictionary<string, List<string>>
                ? ((Dictionary<string, List<string>>)expand).Values.SelectMany(issues => issues).ToList()
                : new List<string>();

            // Clearing the rows first stops them from doubling on repeated updates.
            SystemFixesStackPanel.Children.Clear();
            foreach (ISoftwareDiag diag in SoftwareDiagnosticManager.Get.SoftwareDiagnostics
                         .Where(d => d.Result != null && d.Result.Result != SoftwareDiagResult.NotApplicable)) {
                var row = new SystemFixRow(diag);
                row.ExpandIssues(issuesToExpand);
                // A row opens when any of its issue names, lowered, is in the list, so the
                // argument's names have to be lowercase. With ["tempfiles"], the issue "TempFiles"
                // lowers to a match and opens.
                row.IsExpanded = diag.Result.GetIssues().Any(issue => issuesToExpand.Contains(issue.Name.ToLowerInvariant()));
                SystemFixesStackPanel.Children.Add(row);
            }
        }
    }
}
