/*
 * Walks a device tree depth first. Each device's properties go to the handler before each child is
 * handed on and walked in turn. Table values go to the table overload; all others go as text.
 */
using zalnono;

namespace meldanix.models.device
{
    /// <summary>
    /// Walks a device's properties and sub-devices into an IDeviceSysinfoHandler; with summaryOnly, only the summary
    /// properties are handed on.
    /// </summary>
    public class DeviceSysinfoIterator
    {
        private readonly Device device;
        private readonly IDeviceSysinfoHandler handler;
        private readonly bool summaryOnly;

        public DeviceSysinfoIterator(Device device, IDeviceSysinfoHandler handler, bool summaryOnly)
        {
            this.device = device;
            this.handler = handler;
            this.summaryOnly = summaryOnly;
        }

        public void Start()
        {
            Walk(device, 0);
        }

        /// <summary>
        /// The indent steps by one per level: the device's properties at n, each child at n+1, and
        /// that child's properties at n+2. So root properties are at 0, a child at 1, its
        /// properties at 2, and a grandchild at 3.
        /// </summary>
        private void Walk(Device current, int indentLevel)
        {
            foreach (DeviceProperty property in current.getProperties())
            {
                // The summary filter applies to properties only; every sub-device is still handed
                // on and walked.
                if (summaryOnly && !property.category().isCapable(PropertyCategory.Summary()))
                    continue;
                Value value = property.value();
                if (value.getType().enumValue() == DataType.DataType_ENUM.TABLE_VAL)
                    handler.HandleProperty(property.localizedName(), value.toTable(), indentLevel);
                else
                    handler.HandleProperty(property.localizedName(), value.toString(), indentLevel);
            }
            foreach (Device child in current.children())
            {
                handler.HandleDevice(child, indentLevel + 1);
                Walk(child, indentLevel + 2);
            }
        }
    }
}
