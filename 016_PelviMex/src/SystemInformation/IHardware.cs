/*
 * Declares hardware scan results and a service over them. A scan has time stamps in both DateTime
 * and Unix form, overall and per-item results, test runs and a scan name. The service returns the
 * latest scans, per-device results and failing runs, several of them taking a reload callback.
 */
using System;
using System.Collections.Generic;


namespace PelviMex.SystemInformation
{
   public interface IHardwareScanInfo
   {
      DateTime TimeStamp { get; set; }
      string OverallResult { get; set; }
      IEnumerable<string> Results { get; }
      IEnumerable<ITestRunInfo> TestRuns { get; }
      string ScanName { get; }
      long UnixTimeStamp { get; set; }
   }

   public interface IHardware
   {
      IHardwareScanInfo HardwareScan(ExecuteOperationDelegate onReload);
      IHardwareScanInfo LastResultForDevice(string deviceGuid, ExecuteOperationDelegate onReload);
      IEnumerable<ITestRunInfo> LastFailingResultsForDevice(string deviceGuid, ExecuteOperationDelegate onReload);
      IHardwareScanInfo LastDiagnosticResult();
      IHardwareScanInfo GetMostRecentScan(DateTime fromTime, DateTime toTime, string scriptName);
   }
}
