/*
 * Declares test run results. A run has a result, device details, a time, events, an error code and
 * test identity. Each event has a time, a code and tips, and each tip carries an action.
 */
using System;
using System.Collections.Generic;


namespace PelviMex.SystemInformation
{
   public interface ITestRunTip : ILabeled
   {
      PelviMex.Actions.IAction Action { get; }
   }
   public interface ITestRunEvent : ILabeled
   {
      DateTime TimeStamp { get; }
      string EventCode { get; }
      IEnumerable<ITestRunTip> Tips { get; } 
   }

   public interface ITestRunInfo
   {
      string Result { get; }
      string DeviceType { get; }
      string LocalizedDeviceType { get; }
      string DeviceName { get; }
      DateTime TimeStamp { get; }
      IEnumerable<ITestRunEvent> Events { get; }
      string ErrorCode { get; }
      int Id { get; }
      string TestName { get; }
      string TestGuid { get; }
   }
}
