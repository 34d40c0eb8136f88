using System.Collections.ObjectModel;
using wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.propertycontrol;
using wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.testcontrol;

namespace wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.devicecontrol
{
    /// <summary>A device of the test log: its properties, the tests run on it, the devices under it.</summary>
    public class DeviceViewModel
    {
        public string Title { get; set; }
        public ObservableCollection<PropertyViewModel> Properties { get; set; } = new ObservableCollection<PropertyViewModel>();
        public ObservableCollection<DeviceViewModel> SubDevices { get; set; } = new ObservableCollection<DeviceViewModel>();
        public ObservableCollection<TestViewModel> Tests { get; set; } = new ObservableCollection<TestViewModel>();
    }
}
