using System.Windows.Controls;

namespace wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.views
{
    /// <summary>Shows a TestLogViewModel (its DataContext): summary, software scans, tested hardware, all system information.</summary>
    public partial class TestLogControl : UserControl
    {
        public TestLogViewModel ViewModel { get; } = new TestLogViewModel();

        public TestLogControl()
        {
            InitializeComponent();
        }
    }
}
