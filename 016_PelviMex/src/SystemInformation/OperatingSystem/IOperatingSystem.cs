/*
 * Declares the part of the operating system contract that requests a device refresh and reads
 * properties or custom properties with a callback and a throw option.
 */
using System;

namespace PelviMex.SystemInformation.OperatingSystem
{
   public partial interface IOperatingSystem
   {
      void RequestRefreshOfDevices(string executionUrl);      
      string GetProperty(string property, PropertyUpdateDelegate onValueRetrieved, bool throwOnNotAvailable);
      string GetCustomProperty(string property, ExecuteOperationDelegate onValueRetrieved, bool throwOnNotAvailable);
   }
}
