using System.Collections.ObjectModel;

namespace wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.softwarescanscontrol
{
    /// <summary>A software scan of the test log: its name, its result and the issues it found.</summary>
    public class Diagnostic
    {
        public string Title { get; set; }
        public string Result { get; set; }
        public ObservableCollection<string> Issues { get; set; } = new ObservableCollection<string>();
    }
}
