/*
 * Declares alert types, alert log entries, and an alerts service that returns cached alerts and
 * notifies callbacks registered under an add-on name.
 */
using System;
using System.Collections.Generic;


namespace PelviMex.SystemInformation
{
   public enum AlertType
   {
      All,
      Hardware,
      DriverIssue,
      OSIssue,
      OSCrash,
      OSUnexpectedShutdown,
      OSStartupTime,
      Software,
      ApplicationCrash,
      Message,
      Critical,
      Unknown,
      Failure,
      DisabledDevices
   }

   public interface IAlertLog: ILabeled
   {
      string Key { get; }
      AlertType Type { get; }
      string DeviceName { get; }
      string Message { get; }
      DateTime Timestamp { get; }
   }

   public interface IAlerts
   {
      IEnumerable<IAlert> CachedAlerts();
      /// <summary>
      /// Registration is made under an add-on name, and UnregisterForUpdates takes only that name.
      /// </summary>
      void RegisterForUpdates(string addOn, ExecuteOperationDelegate onUpdate);
      void UnregisterForUpdates(string addOn);
   }
}
