/*
 * Answers device and property queries by scanning the engine's device list, filtered by capability
 * name, on every call. Update notices are delivered in two steps. PropertyChanged adds every
 * matching registration to a pending set. EnumerationComplete then drains the set and calls each
 * callback, so several changes in one enumeration give one call. Both the registrations and the
 * pending set are guarded by the lock on _registrations.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelviMex.SystemInformation
{
    /// <summary>
    /// The devices of the diagnostics engine, found by capability name or GUID. "{GUID}" and "{DeviceName}" read as
    /// properties of every device. A caller registered for properties is told once per enumeration in which one of
    /// them changed on a device of its capability (any device, for a custom property).
    /// </summary>
    public class EngineDevices : IDevices
    {
        /// <summary>
        /// One caller's interest. A null Capability matches any device, and (Capability, AddOn)
        /// identifies the registration for replacement and removal.
        /// </summary>
        private class Registration
        {
            public string Capability, AddOn;
            public ICollection<string> Properties;
            public ExecuteOperationDelegate OnUpdate;
        }

        private readonly List<Registration> _registrations = new List<Registration>();
        /// <summary>
        /// A set, so a registration hit by several changes in one enumeration is queued only once.
        /// </summary>
        private readonly HashSet<Registration> _pending = new HashSet<Registration>();

        internal static IValue PropertyValue(zalnono.Device device, string key)
        {
            if (key == "{GUID}") return new EngineValue(new zalnono.Value(device.guid()));
            if (key == "{DeviceName}") return new EngineValue(new zalnono.Value(device.name()));
            var property = device.property(key);
            // Null means the device lacks the key. Accumulate and GetFirstPropertyValue then skip
            // that device instead of failing.
            return property == null ? null : new EngineValue(property.value());
        }

        private static IEnumerable<zalnono.Device> Capable(string capability)
        {
            // A null capability selects every device. Otherwise the device type's text must match
            // exactly, including case.
            return zalnono.asapicsharp.getDevices().Where(device => capability == null || device.deviceType().toString() == capability);
        }

        public void Accumulate(string capability, ICollection<string> requiredProperties, DeviceAccumulatorCallback callback, ICollection<string> optionalProperties)
        {
            foreach (var device in Capable(capability).ToList())
            {
                var values = new Dictionary<string, IValue>();
                // A null optional list counts as empty. Example: with required {A} and optional
                // {B}, a device with only A is reported with just A, and a device with only B is
                // skipped.
                foreach (var key in requiredProperties.Concat(optionalProperties ?? new string[0]))
                {
                    var value = PropertyValue(device, key);
                    if (value != null) values[key] = value;
                }
                if (requiredProperties.All(values.ContainsKey)) callback(new EngineProperties(values));
            }
        }

        public string GetFirstProperty(string capability, string property, bool throwOnNotAvailable = false)
        {
            var value = GetFirstPropertyValue(capability, property);
            // The exception is thrown only when the caller asks for it. Otherwise a missing
            // property reads as an empty string.
            if (value == null && throwOnNotAvailable) throw new KeyNotFoundException(capability + " has no property " + property);
            return value == null ? "" : value.Text;
        }

        public IValue GetFirstPropertyValue(string capability, string property)
        {
            // Devices are tried in the engine's order, and the first one holding the property
            // answers. The lazy query stops there.
            return Capable(capability).Select(device => PropertyValue(device, property)).FirstOrDefault(value => value != null);
        }

        public void RegisterForUpdatesToProperties(string capability, ICollection<string> properties, ExecuteOperationDelegate onUpdate, string addOn)
        {
            lock (_registrations)
            {
                // A new registration replaces an earlier one with the same capability and add-on.
                _registrations.RemoveAll(r => r.Capability == capability && r.AddOn == addOn);
                _registrations.Add(new Registration { Capability = capability, AddOn = addOn, Properties = properties, OnUpdate = onUpdate });
            }
        }

        public void UnregisterForUpdates(string capability, string addOn)
        {
            lock (_registrations) _registrations.RemoveAll(r => r.Capability == capability && r.AddOn == addOn);
        }

        internal void PropertyChanged(string capability, string key)
        {
            lock (_registrations)
                _pending.UnionWith(_registrations.Where(r => (r.Capability == null || r.Capability == capability) && r.Properties.Contains(key)));
        }

        internal void EnumerationComplete()
        {
            List<Registration> changed;
            lock (_registrations)
            {
                // The set is copied and cleared under the lock, and the callbacks run after the
                // lock is released. Changes that arrive during the callbacks go into a fresh set
                // for the next enumeration.
                changed = _pending.ToList();
                _pending.Clear();
            }
            changed.ForEach(r => r.OnUpdate());
        }

        public IEnumerable<IDevice> GetAllDevices()
        {
            return Capable(null).Select(device => (IDevice)new EngineDevice(device)).ToList();
        }

        public IEnumerable<IDevice> GetTestableDevices()
        {
            return GetAllDevices().Where(device => device.CanRunTests()).ToList();
        }

        public IEnumerable<IDevice> GetDevicesByCapability(string capability)
        {
            return Capable(capability).Select(device => (IDevice)new EngineDevice(device)).ToList();
        }

        public IDevice GetDeviceByGuid(string guid)
        {
            var device = zalnono.asapicsharp.deviceByGuid(guid);
            return device == null ? null : new EngineDevice(device);
        }
    }
}
