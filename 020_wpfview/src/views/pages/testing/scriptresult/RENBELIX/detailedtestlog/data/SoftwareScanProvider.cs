using System.Collections.ObjectModel;
using System.Linq;
using PelviMex.AddOn;
using PelviMex.Utilities.AddOn.SoftwareDiagnostics;
using meldanix.models.properties;
using wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.softwarescanscontrol;

namespace wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.data
{
    /// <summary>The software scans that ran (those with a result that was not skipped), for the test log.</summary>
    public static class SoftwareScanProvider
    {
        public static ObservableCollection<Diagnostic> Get()
        {
            var diagnostics = new ObservableCollection<Diagnostic>();
            foreach (ISoftwareDiag scan in SoftwareDiagnosticManager.Get.SoftwareDiagnostics.Where(x => x.Result != null && x.Result.Result != SoftwareDiagResult.SKIPPED))
            {
                diagnostics.Add(ToDiagnostic(scan.Label, scan.Result));
            }
            return diagnostics;
        }

        /// <summary>A scan whose issues trigger reads as a warning; a cancelled one as cancelled; else as passed.</summary>
        internal static Diagnostic ToDiagnostic(string title, ISoftwareDiagResult result)
        {
            var issues = result.GetIssues().Where(x => x.Triggers()).Select(x => x.LocalizedName).ToList();
            string label = issues.Any() ? "scanlabel.warning" : result.Result == SoftwareDiagResult.Canceled ? "scanlabel.canceled" : "scanlabel.passed";
            return new Diagnostic { Title = title, Result = MeldanixLocalization.GetString(label), Issues = new ObservableCollection<string>(issues) };
        }
    }
}
