/*
 * Passes a device's system information on to an IDeviceInfoTable, one call per device or property,
 * each with the indent level it was given.
 */
using meldanix.models.device;

namespace meldanix.views.pages.sysinfo
{
    /// <summary>Shows a device's system information in a device information table.</summary>
    public class DeviceSysinfoUIHandler : IDeviceSysinfoHandler
    {
        private readonly IDeviceInfoTable table;

        public DeviceSysinfoUIHandler(IDeviceInfoTable table)
        {
            this.table = table;
        }

        /// <summary>
        /// The row shows the device's description and the icon its device type names.
        /// </summary>
        public void HandleDevice(zalnono.Device device, int indentLevel)
        {
            table.AddDevice(device.description(), device.deviceType().iconName(), indentLevel);
        }

        public void HandleProperty(string name, string value, int indentLevel)
        {
            table.AddProperty(name, value, indentLevel);
        }

        /// <summary>
        /// The parameter hides the field, so the field has to be reached through this.table.
        /// </summary>
        public void HandleProperty(string name, zalnono.Table table, int indentLevel)
        {
            this.table.AddTableProperty(name, table, indentLevel);
        }

        public void AddVersion()
        {
        }
    }
}
