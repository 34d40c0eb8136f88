using System.Linq;
using PelviMex;
using PelviMex.SystemInformation;

namespace meldanix.models.device
{
    /// <summary>
    /// Rules on engine devices that the pages share: which devices are shown for testing, which can be tested
    /// now, the name that identifies a device in UI element names, and its PelviMex view.
    /// </summary>
    public static class DeviceUtility
    {
        /// <summary>A device can run tests when one of its tests is enabled.</summary>
        public static bool CanRunTests(zalnono.Device device)
        {
            return device.tests().Any(test => test != null && test.isEnabled());
        }

        /// <summary>A device is listed for testing when it is valid and has tests.</summary>
        public static bool DisplayDevice(zalnono.Device device)
        {
            return device != null && device.isValid() && device.firstTest() != null;
        }

        public static string GetUniqueGAPIDeviceIdentifier(this zalnono.Device device)
        {
            return device.deviceType().toString() + "_" + device.name() + "_" + device.guid();
        }

        public static IDevice GetDeviceFromZalnonoDevice(zalnono.Device device)
        {
            return Core.Instance.SystemInformation.Devices.GetDeviceByGuid(device.guid());
        }
    }
}
