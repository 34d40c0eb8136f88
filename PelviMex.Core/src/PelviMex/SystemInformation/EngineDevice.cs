/*
 * Adapts one engine device to the framework's IDevice. Every member asks the engine again on each
 * call rather than caching. Children and properties come back as new wrappers in lists built at
 * call time.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelviMex.SystemInformation
{
    /// <summary>A device of the diagnostics engine.</summary>
    public class EngineDevice : IDevice
    {
        private readonly zalnono.Device _device;

        public EngineDevice(zalnono.Device device)
        {
            _device = device;
        }

        public string Id { get { return _device.guid(); } }
        /// <summary>
        /// This is the wrapper's own type name, not anything read from the engine.
        /// </summary>
        public string ClassName { get { return GetType().FullName; } }
        public string Label { get { return _device.name(); } }

        public IEnumerable<IDevice> GetChildDevices()
        {
            // ToList runs the query immediately, so each call returns a snapshot of new wrappers.
            return _device.children().Select(child => (IDevice)new EngineDevice(child)).ToList();
        }

        public IEnumerable<IProperty> GetProperties()
        {
            return _device.getProperties().Select(property => (IProperty)new EngineProperty(property)).ToList();
        }

        /// <summary>The engine's property of that key, or null when the device has none.</summary>
        public IProperty GetProperty(string id)
        {
            var property = _device.property(id);
            return property == null ? null : new EngineProperty(property);
        }

        public string GetDeviceCapabilities()
        {
            return _device.deviceType().toString();
        }

        public bool CanRunTests()
        {
            // A device counts as testable when the engine lists at least one test for it.
            // GetTestableDevices filters on this.
            return _device.tests().Count > 0;
        }
    }
}
