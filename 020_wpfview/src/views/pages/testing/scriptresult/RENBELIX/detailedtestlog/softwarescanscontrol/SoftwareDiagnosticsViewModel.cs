/*
 * Holds the software-scan section of the test log: a heading and its scan entries, such as the
 * collection SoftwareScanProvider.Get returns.
 */
using System.Collections.ObjectModel;

namespace wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.softwarescanscontrol
{
    /// <summary>The software scans of the test log.</summary>
    public class SoftwareDiagnosticsViewModel
    {
        public string Title { get; set; }
        /// <summary>
        /// Starts empty rather than null, so a section with no scans binds to no entries.
        /// </summary>
        public ObservableCollection<Diagnostic> Diagnostics { get; set; } = new ObservableCollection<Diagnostic>();
    }
}
