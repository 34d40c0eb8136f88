/*
 * Copies one engine test-run log into read-only properties. The id and time come from the
 * enclosing scan. Device type, error code and events are not read from the log and come back null
 * or empty.
 */
using System;
using System.Collections.Generic;

namespace PelviMex.SystemInformation
{
    /// <summary>One test run of a logged script run, read when the history is listed.</summary>
    public class EngineTestRunInfo : ITestRunInfo
    {
        public EngineTestRunInfo(zalnono.TestRunLog log, int id, DateTime timeStamp)
        {
            Id = id;
            TimeStamp = timeStamp;
            Result = log.result().toString();
            // This is what EngineHardwareScanInfo.RunsOf matches on.
            DeviceGuid = log.deviceGuid();
            DeviceName = log.deviceName();
            TestName = log.testName();
            TestGuid = log.testGuid();
        }

        public string DeviceGuid { get; private set; }
        public string Result { get; private set; }
        public string DeviceType { get { return null; } }
        public string LocalizedDeviceType { get { return null; } }
        public string DeviceName { get; private set; }
        public DateTime TimeStamp { get; private set; }
        /// <summary>
        /// A new empty array on each read.
        /// </summary>
        public IEnumerable<ITestRunEvent> Events { get { return new ITestRunEvent[0]; } }
        public string ErrorCode { get { return null; } }
        public int Id { get; private set; }
        public string TestName { get; private set; }
        public string TestGuid { get; private set; }
    }
}
