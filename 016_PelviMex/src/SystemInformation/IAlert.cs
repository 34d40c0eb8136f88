using System;
using System.Collections.Generic;


namespace PelviMex.SystemInformation
{
   public interface IAlert : ILabeled
   {
      IEnumerable<ITip> Tips { get; }

      /// <summary>
      /// This should be deterministic, so two identical log entries produce same key
      /// </summary>
      string Key { get; }

      AlertType Type { get; }
      string DeviceName { get; }
      string DeviceGuid { get; }
      string Message { get; }
      DateTime Timestamp { get; }
   }
}
