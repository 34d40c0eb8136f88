using System.Windows.Media;

namespace wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.testcontrol
{
    /// <summary>An event of a test in the test log; the message in the colour of its result.</summary>
    public class TestViewModelEntry
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public SolidColorBrush MessageBrush { get; set; }
        public string Timestamp { get; set; }
    }
}
