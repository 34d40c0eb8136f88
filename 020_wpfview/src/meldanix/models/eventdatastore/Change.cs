using System.Collections.Generic;
using meldanix.models.systemhistory;

namespace meldanix.models.eventdatastore
{
    /// <summary>
    /// A device (program, service, hardware) that a profiler diff found added, removed or changed, with its
    /// properties keyed by property key and, for a changed device, the property values that changed.
    /// </summary>
    public class Change
    {
        public Change(ChangeType changeType, string deviceName, string deviceType, Dictionary<string, PropertyNameValuePair> properties)
        {
            ChangeType = changeType;
            DeviceName = deviceName;
            DeviceType = deviceType;
            Properties = properties;
        }

        public ChangeType ChangeType { get; }
        public string DeviceName { get; }
        public string DeviceType { get; }
        public Dictionary<string, PropertyNameValuePair> Properties { get; }
        public List<PropertyValueChange> PropertyChanges { get; } = new List<PropertyValueChange>();
    }
}
