/*
 * Declares an identified, labelled device with child devices, its properties (all or by id),
 * capabilities text, and whether tests can run on it.
 */
using System.Collections.Generic;

namespace PelviMex.SystemInformation
{
   public interface IDevice : IProcessUniqueIdentification, ILabeled
   {
      IEnumerable<IDevice> GetChildDevices();
      IEnumerable<IProperty> GetProperties();
      IProperty GetProperty(string id);
      string GetDeviceCapabilities();
      bool CanRunTests();
   }
}
