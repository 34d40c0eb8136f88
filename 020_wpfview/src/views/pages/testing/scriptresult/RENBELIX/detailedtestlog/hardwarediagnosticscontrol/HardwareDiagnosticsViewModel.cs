using System.Collections.ObjectModel;
using wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.devicecontrol;

namespace wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.hardwarediagnosticscontrol
{
    /// <summary>A section of the test log (a system-information category, or the tested hardware) and its devices.</summary>
    public class HardwareDiagnosticsViewModel
    {
        public string Title { get; set; }
        public ObservableCollection<DeviceViewModel> Diagnostics { get; set; } = new ObservableCollection<DeviceViewModel>();
    }
}
