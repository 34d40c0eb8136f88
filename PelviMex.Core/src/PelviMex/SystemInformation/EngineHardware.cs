/*
 * Reads the engine's logged script runs from a new event data store on every query. It sorts them
 * by Unix timestamp, oldest first, so each query takes the last match. A script observer
 * registered in the constructor holds the onReload callbacks that queries leave behind. When a
 * script completes, the observer runs and removes all of them. The callback list is shared between
 * callers and the observer under its own lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelviMex.SystemInformation
{
    /// <summary>
    /// The hardware scans of the engine's event history (its logged script runs), newest last. A caller that passes
    /// onReload is called back once, when the next script run completes.
    /// </summary>
    public class EngineHardware : IHardware
    {
        private class Observer : zalnono.ScriptObserver
        {
            private readonly EngineHardware _owner;

            public Observer(EngineHardware owner)
            {
                _owner = owner;
            }

            public override void handleScriptCompleted(zalnono.Script script)
            {
                List<ExecuteOperationDelegate> waiting;
                lock (_owner._onReload)
                {
                    // Copy and clear happen under the lock, and the calls happen outside it. Each
                    // queued callback therefore runs once, and a callback that queries again is
                    // queued for the next completion.
                    waiting = _owner._onReload.ToList();
                    _owner._onReload.Clear();
                }
                waiting.ForEach(onReload => onReload());
            }
        }

        private readonly List<ExecuteOperationDelegate> _onReload = new List<ExecuteOperationDelegate>();
        private readonly Observer _observer;

        public EngineHardware()
        {
            _observer = new Observer(this);
            zalnono.asapicsharp.registerScriptObserver(_observer);
        }

        private List<EngineHardwareScanInfo> Scans(ExecuteOperationDelegate onReload)
        {
            // The callback is queued before reading, even if no scan exists yet. Passing the same
            // delegate to two queries queues it twice.
            if (onReload != null)
                lock (_onReload) _onReload.Add(onReload);
            var scans = new List<EngineHardwareScanInfo>();
            // The store and the result list are disposed after reading. Each scan copies what it
            // needs in its constructor.
            using (var store = new zalnono.EventDataStore())
            using (var logs = store.scriptResults())
                for (uint i = 0; i < logs.size(); i++)
                    scans.Add(new EngineHardwareScanInfo(logs.get(i)));
            // OrderBy is stable, so scans with the same second keep the store's order.
            return scans.OrderBy(scan => scan.UnixTimeStamp).ToList();
        }

        public IHardwareScanInfo HardwareScan(ExecuteOperationDelegate onReload)
        {
            return Scans(onReload).LastOrDefault();
        }

        public IHardwareScanInfo LastDiagnosticResult()
        {
            return HardwareScan(null);
        }

        public IHardwareScanInfo LastResultForDevice(string deviceGuid, ExecuteOperationDelegate onReload)
        {
            // Takes the newest scan with at least one run of that device, or null if there is
            // none.
            return Scans(onReload).LastOrDefault(scan => scan.RunsOf(deviceGuid).Any());
        }

        /// <summary>The test runs of that device that did not pass in the last scan that tested it.</summary>
        public IEnumerable<ITestRunInfo> LastFailingResultsForDevice(string deviceGuid, ExecuteOperationDelegate onReload)
        {
            var scan = (EngineHardwareScanInfo)LastResultForDevice(deviceGuid, onReload);
            // Any result text other than exactly "PASS" is returned. If no scan tested the device,
            // the result is an empty array.
            return scan == null ? new ITestRunInfo[0] : scan.RunsOf(deviceGuid).Where(run => run.Result != "PASS").ToList();
        }

        public IHardwareScanInfo GetMostRecentScan(DateTime fromTime, DateTime toTime, string scriptName)
        {
            // Both ends of the range are inclusive and compared in local time. A null script name
            // matches any scan.
            return Scans(null).LastOrDefault(scan => scan.TimeStamp >= fromTime && scan.TimeStamp <= toTime && (scriptName == null || scan.ScanName == scriptName));
        }
    }
}
