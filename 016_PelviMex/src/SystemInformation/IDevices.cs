/*
 * Declares the device service. It collects required and optional properties per capability into a
 * callback, reads a first property or its value, registers per add-on for property updates, and
 * lists devices in full, testable, by capability or by guid.
 */
using System.Collections.Generic;

namespace PelviMex.SystemInformation
{
   public interface IDevices
   {
      void Accumulate(string capability, ICollection<string> requiredProperties, DeviceAccumulatorCallback callback, ICollection<string> optionalProperties);
      string GetFirstProperty(string capability, string property, bool throwOnNotAvailable = false);
      IValue GetFirstPropertyValue(string capability, string property);

      void RegisterForUpdatesToProperties(string capability, ICollection<string> properties, ExecuteOperationDelegate onUpdate, string addOn);
      void UnregisterForUpdates(string capability, string addOn);

      IEnumerable<IDevice> GetAllDevices();
      IEnumerable<IDevice> GetTestableDevices();
      IEnumerable<IDevice> GetDevicesByCapability(string capability);
      IDevice GetDeviceByGuid(string guid);
   }
}
