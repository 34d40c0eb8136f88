/*
 * Copies one engine script log into plain properties at construction: its name, overall result,
 * timestamp, and one test-run record per logged test. RunsOf lets EngineHardware pick a single
 * device's runs out of that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelviMex.SystemInformation
{
    /// <summary>A script run of the engine's event history: its overall result and the result of each test run.</summary>
    public class EngineHardwareScanInfo : IHardwareScanInfo
    {
        private readonly List<EngineTestRunInfo> _testRuns = new List<EngineTestRunInfo>();

        public EngineHardwareScanInfo(zalnono.ScriptLog log)
        {
            ScanName = log.name();
            OverallResult = log.result().toString();
            UnixTimeStamp = log.timeStamp().getUnixTimeStamp();
            TimeStamp = DateTimeOffset.FromUnixTimeSeconds(UnixTimeStamp).LocalDateTime;
            for (uint i = 0; i < log.testRunLogCount(); i++)
                _testRuns.Add(new EngineTestRunInfo(log.testRunLogAtIndex(i), (int)i, TimeStamp));
        }

        public DateTime TimeStamp { get; set; }
        public string OverallResult { get; set; }
        public long UnixTimeStamp { get; set; }
        public string ScanName { get; private set; }
        public IEnumerable<ITestRunInfo> TestRuns { get { return _testRuns; } }
        /// <summary>
        /// Gives each result text once. For example, runs PASS, FAIL, PASS give the two values PASS
        /// and FAIL.
        /// </summary>
        public IEnumerable<string> Results { get { return _testRuns.Select(run => run.Result).Distinct().ToList(); } }

        internal IEnumerable<EngineTestRunInfo> RunsOf(string deviceGuid)
        {
            // A lazy filter that compares the GUID text exactly.
            return _testRuns.Where(run => run.DeviceGuid == deviceGuid);
        }
    }
}
