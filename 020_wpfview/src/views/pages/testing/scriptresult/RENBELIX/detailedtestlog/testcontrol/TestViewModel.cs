using System.Collections.ObjectModel;

namespace wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.testcontrol
{
    /// <summary>A test of the test log and its events.</summary>
    public class TestViewModel
    {
        public string Title { get; set; }
        public ObservableCollection<TestViewModelEntry> Entries { get; set; } = new ObservableCollection<TestViewModelEntry>();
    }
}
