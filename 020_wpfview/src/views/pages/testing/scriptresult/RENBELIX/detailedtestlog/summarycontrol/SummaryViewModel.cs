using System.Windows.Media;

namespace wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.summarycontrol
{
    /// <summary>The head of the test log: the last scan, its elapsed time and its overall result.</summary>
    public class SummaryViewModel
    {
        public string LastScanLabel { get; set; }
        public string LastScanContent { get; set; }
        public string ElapsedTimeLabel { get; set; }
        public string ElapsedTimeContent { get; set; }
        public string OverallResultLabel { get; set; }
        public string OverallResultContent { get; set; }
        public SolidColorBrush OverallResultContentBrush { get; set; }
    }
}
