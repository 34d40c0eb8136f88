/*
 * Gathers the sections of the detailed test log that TestLogControl shows. Every section is
 * assigned from outside; none is built here.
 */
using System.Collections.ObjectModel;
using wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.hardwarediagnosticscontrol;
using wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.softwarescanscontrol;
using wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.summarycontrol;

namespace wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.views
{
    /// <summary>The whole test log: a section left null is not shown.</summary>
    public class TestLogViewModel
    {
        public string Title { get; set; }
        public SummaryViewModel Summary { get; set; }
        public SoftwareDiagnosticsViewModel SoftwareDiagnostics { get; set; }
        public HardwareDiagnosticsViewModel HardwareDiagnostics { get; set; }
        /// <summary>
        /// Unlike the collections in the section view models, this one has no initializer, so it
        /// stays null until assigned.
        /// </summary>
        public ObservableCollection<HardwareDiagnosticsViewModel> AllSysinfo { get; set; }
        public string Footer { get; set; }
    }
}
