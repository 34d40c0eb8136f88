/*
 * Declares the system information root. It exposes devices, hardware, alerts, blue screens and the
 * operating system, reads custom properties with an optional callback, registers for property
 * updates, and requests device refreshes, keeping obsolete property calls beside the newer ones.
 */
using System;
using System.Collections.Generic;
using PelviMex.SystemInformation.OperatingSystem;

namespace PelviMex.SystemInformation
{
   /// <summary>
   /// Returns a set of ordered properties 
   /// </summary>
   public delegate void DeviceAccumulatorCallback(IProperties properties);

   public interface ISystemInformation
   {  
      IDevices Devices { get; }
      IHardware Hardware { get; }
      IAlerts Alerts { get; }
      IBlueScreens Bsod { get; }
      IOperatingSystem OS { get; }

      [Obsolete]
      string GetProperty(string property, PropertyUpdateDelegate onValueRetrieved, bool throwOnNotAvailable);
      /// <summary>
      /// By default it passes no callback and does not throw when a value is unavailable.
      /// </summary>
      string GetCustomProperty(string property, ExecuteOperationDelegate onValueRetrieved = null, bool throwOnNotAvailable = false);

      [Obsolete]
      void RegisterForUpdatesToProperties(ICollection<string> properties, PropertyUpdateDelegate onUpdate);
      void RegisterForUpdatesToCustomProperties(ICollection<string> properties, ExecuteOperationDelegate onUpdate);

      void RequestRefreshOfDevices(string deviceCapabilities);
   }
}
