using System.Linq;

namespace meldanix.models.device
{
    /// <summary>
    /// Which of a device's properties are shown to the user: those with a value. A device whose details are worth
    /// a link (DisplayDevice) has at least one of them.
    /// </summary>
    public class DevicePropFilterHelper
    {
        private readonly zalnono.Device device;

        public DevicePropFilterHelper(zalnono.Device device)
        {
            this.device = device;
        }

        public bool DisplayDevice()
        {
            return device.getProperties().Any(property => property != null && !string.IsNullOrEmpty(property.value().toString()));
        }
    }
}
