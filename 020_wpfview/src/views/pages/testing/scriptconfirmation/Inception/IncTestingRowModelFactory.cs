/*
 * Builds a TestingRowDeviceModel from a Device by reading its name, guid, localized type
 * description, whether it is displayed and whether it can run tests.
 */
using zalnono;
using meldanix.models.device;

namespace wpfview.views.pages.testing.scriptconfirmation.Inception
{
    public class IncTestingRowModelFactory : ITestingRowModelFactory
    {
        public TestingRowDeviceModel BuildTestingRowDevice(Device device)
        {
            DevicePropFilterHelper dpfh = new DevicePropFilterHelper(device);
            // The arguments follow the constructor's order: name, guid, type description, the
            // helper's display result, then the test flag.
            return new TestingRowDeviceModel(
                device.name(),
                device.guid(),
                device.deviceType().localizedDescription(),
                dpfh.DisplayDevice(),
                DeviceUtility.CanRunTests(device));
        }
    }
}
