/*
 * Keeps a list of callbacks for each pair of device GUID and property key. The constructor
 * registers this object with the engine as an enumeration observer. When the engine reports a
 * changed property, each matching callback is called with its own target object and the new value.
 * Shown code never removes registrations; Dispose unregisters the observer from the engine.
 */
using System.Collections.Generic;
using zalnono;

namespace meldanix.models.sysinfo.observer
{
    /// <summary>
    /// Tells the shown value of a device property (by device GUID and property key) when the engine reports a new
    /// value for it: a string, or a zalnono.Table for table properties.
    /// </summary>
    public class SysinfoPropertyObserver : EnumerationObserver
    {
        public delegate void PropertyUpdated(object updatable, object value);

        /// <summary>
        /// Keyed by guid + "/" + key, and each entry pairs a callback with the object handed back
        /// to it. Both registration and change handling lock on this dictionary.
        /// </summary>
        private readonly Dictionary<string, List<KeyValuePair<PropertyUpdated, object>>> registrations =
            new Dictionary<string, List<KeyValuePair<PropertyUpdated, object>>>();

        public SysinfoPropertyObserver()
        {
            asapicsharp.registerEnumerationObserver(this);
        }

        public void RegisterForChangesToProperty(string guid, string key, PropertyUpdated onUpdate, object updatable)
        {
            lock (registrations)
            {
                List<KeyValuePair<PropertyUpdated, object>> list;
                // The first registration for a pair creates its list. Registering the same
                // callback twice makes it run twice on each change.
                if (!registrations.TryGetValue(guid + "/" + key, out list))
                    registrations[guid + "/" + key] = list = new List<KeyValuePair<PropertyUpdated, object>>();
                list.Add(new KeyValuePair<PropertyUpdated, object>(onUpdate, updatable));
            }
        }

        public override void handlePropertyChanged(Device device, DeviceProperty newProperty)
        {
            List<KeyValuePair<PropertyUpdated, object>> list;
            lock (registrations)
            {
                if (!registrations.TryGetValue(device.guid() + "/" + newProperty.key(), out list))
                    return;
                // The list is copied inside the lock and the callbacks run outside it. A callback
                // can therefore register further callbacks without changing the list being walked
                // or waiting on the lock.
                list = new List<KeyValuePair<PropertyUpdated, object>>(list);
            }
            Value value = newProperty.value();
            // Values of table type are passed on as zalnono.Table; every other value is passed as
            // its string form.
            object shown = value.getType().enumValue() == DataType.DataType_ENUM.TABLE_VAL ? (object)value.toTable() : value.toString();
            foreach (var registration in list)
                registration.Key(registration.Value, shown);
        }

        public override void Dispose()
        {
            asapicsharp.unregisterEnumerationObserver(this);
            base.Dispose();
        }
    }
}
