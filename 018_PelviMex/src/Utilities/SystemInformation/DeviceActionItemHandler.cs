using PelviMex.AddOn;
using PelviMex.SystemInformation;
using PelviMex.Utilities.AddOn;

namespace PelviMex.Utilities.SystemInformation
{
    /// <summary>
    /// Handles device property requests more efficiently by not grabbing all devices
    /// whenever we need to update a property. Only query the one device we need.
    /// </summary>
    public class DeviceActionItemHandler : ActionItemHandlerBase
    {
        IDevice device;

        public DeviceActionItemHandler(IDevice device, string deviceType, string[] properties)
            : base(false, deviceType, properties)
        {
            this.device = device;
        }

        protected override void OnPropertyUpdates()
        {
            device = Core.Instance.SystemInformation.Devices.GetDeviceByGuid(device.Id);
        }

        /// <summary>
        /// Wrap to avoid multiple layers of Iproperties
        /// </summary>
        public string GetProperty(string property)
        {
            IProperty prop = device.GetProperty(property);
            if (prop != null && prop.Value != null)
            {
                return prop.Value.ToString();
            }

            return "";
        }

        public bool? GetPropertyAsBool(string property)
        {
            IProperty prop = device.GetProperty(property);
            if (prop != null && prop.Value != null)
            {
                return prop.Value.ToBool();
            }

            return null;
        }

        public string DeviceGUID { 
            get { return device.Id; } 
        }
        public string DeviceLabel { 
            get { return device.Label; } 
        }
        public bool IsDeviceTestable { 
            get { return device.CanRunTests(); } 
        }
    }
}
