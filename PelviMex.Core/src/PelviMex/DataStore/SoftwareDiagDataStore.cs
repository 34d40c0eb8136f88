/*
 * Wraps the native software diagnostic event store in small wrapper objects. A session may hold a
 * run transaction, with diagnostics and their issues, and a fix transaction, with fix actions
 * linked to those issues. Every native call runs under a lock on the shared Store object, so all
 * wrappers from one journal serialize with each other. Each wrapper holds a log record read at one
 * moment; End methods fetch the record again so end times and results become visible. StartFix
 * links only issues already logged in the run transaction, so diagnostics need to be ended before
 * their fixes start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldanix.DataStore;
using PelviMex.AddOn;

namespace PelviMex.DataStore
{
    /// <summary>
    /// The journal of software diagnostic sessions, kept in datastorecsharp's software diagnostic event store: each
    /// session has at most one run transaction (the diagnostics run, with the issues they found) and one fix transaction
    /// (the fixes run, each tied to the issues of its diagnostic). Times are Unix seconds (UTC).
    /// </summary>
    public class SoftwareDiagDataStore : ISoftwareDiagDataStore
    {
        /// <summary>
        /// Internal so the nested wrappers can reach it and lock on it.
        /// </summary>
        internal readonly SoftwareDiagEventDataStore Store;

        /// <summary>The store in the database file that DataStoreSettings gives.</summary>
        public SoftwareDiagDataStore() : this(new SoftwareDiagEventDataStore())
        {
        }

        public SoftwareDiagDataStore(SoftwareDiagEventDataStore store)
        {
            Store = store;
        }

        internal static long? Time(TimeStamp time)
        {
            // An uninitialized end time gives null, which the wrappers report as "not ended yet".
            return time.isInitialized() ? time.getUnixTimeStamp() : (long?)null;
        }

        public ISession GetLastSession()
        {
            lock (Store)
            {
                SessionLog log = Store.getLastSessionLog();
                // The store returns a log with id 0 when there is no session; that maps to null.
                return log.sessionId() == 0 ? null : new Session(this, log);
            }
        }

        public ISession GetSessionById(long sessionId)
        {
            lock (Store)
            {
                SessionList list = Store.getSession(sessionId);
                // Returns null for an unknown id; otherwise the first match.
                return list.size() == 0 ? null : new Session(this, list.get(0));
            }
        }

        public List<ISession> GetSessions(long? startUnixUtcTime = null, long? endUnixUtcTime = null)
        {
            lock (Store)
            {
                // A null bound leaves that end of the time range open.
                SessionList list = Store.getSessions(startUnixUtcTime.HasValue ? new TimeStamp(startUnixUtcTime.Value) : null,
                    endUnixUtcTime.HasValue ? new TimeStamp(endUnixUtcTime.Value) : null, true);
                var sessions = new List<ISession>();
                for (uint i = 0; i < list.size(); i++) sessions.Add(new Session(this, list.get(i)));
                return sessions;
            }
        }

        public ISession StartSession()
        {
            lock (Store)
            {
                // On success, the new session is read back as the last session; if logging fails
                // the result is null.
                return Store.logSessionStarted() ? GetLastSession() : null;
            }
        }

        private class Session : ISession
        {
            private readonly SoftwareDiagDataStore _journal;
            /// <summary>
            /// Internal and mutable: End replaces it, and the other wrappers read it through
            /// _session.Log to key their store calls.
            /// </summary>
            internal SessionLog Log;

            public Session(SoftwareDiagDataStore journal, SessionLog log)
            {
                _journal = journal;
                Log = log;
            }

            public long SessionId { get { return Log.sessionId(); } }
            public long StartTime { get { return Log.startTimeStamp().getUnixTimeStamp(); } }
            public long? EndTime { get { return Time(Log.endTimeStamp()); } }

            public IRunTransaction GetRunTransaction(bool createIfNone = false)
            {
                var store = _journal.Store;
                lock (store)
                {
                    // Without createIfNone, a session with no run transaction gives null. With it,
                    // one is started, and null is returned only if starting fails.
                    if (!store.sessionHasRunTransaction(Log) && !(createIfNone && store.logRunTransactionStarted(Log))) return null;
                    return new RunTransaction(_journal, this, store.getRunTransactionBySession(Log));
                }
            }

            public IFixTransaction GetFixTransaction(bool createIfNone = false)
            {
                var store = _journal.Store;
                lock (store)
                {
                    if (!store.sessionHasFixTransaction(Log) && !(createIfNone && store.logFixTransactionStarted(Log))) return null;
                    return new FixTransaction(_journal, this, store.getFixTransactionBySession(Log));
                }
            }

            public bool End()
            {
                lock (_journal.Store)
                {
                    _journal.Store.logSessionFinished(Log);
                    // The session is read again by id, so EndTime reflects the finish just logged.
                    Log = _journal.Store.getSession(SessionId).get(0);
                    return true;
                }
            }

            public List<IFix> GetFixActions()
            {
                lock (_journal.Store)
                {
                    // Lists every fix action logged in this session, whatever issue it was linked
                    // to.
                    return Fix.All(_journal, _journal.Store.getFixActionsBySession(Log));
                }
            }
        }

        private class RunTransaction : IRunTransaction
        {
            private readonly SoftwareDiagDataStore _journal;
            private readonly Session _session;
            private RunTransactionLog _log;

            public RunTransaction(SoftwareDiagDataStore journal, Session session, RunTransactionLog log)
            {
                _journal = journal;
                _session = session;
                _log = log;
            }

            public long SessionId { get { return _log.sessionId(); } }
            public long RunTransactionId { get { return _log.runTransactionId(); } }
            public long StartTime { get { return _log.startTimeStamp().getUnixTimeStamp(); } }
            public long? EndTime { get { return Time(_log.endTimeStamp()); } }

            public IDiagnostic StartDiagnostic(ISoftwareDiag diag)
            {
                var store = _journal.Store;
                lock (store)
                {
                    if (!store.logSoftwareDiagnosticStarted(_session.Log, _log, diag.Id, diag.Name)) return null;
                    // Fetches one entry with these arguments and takes it as the diagnostic just
                    // logged.
                    return new Diagnostic(_journal, _session, _log, store.getSoftwareDiagnosticsByRunTransaction(_log, true, 1).get(0));
                }
            }

            public bool End()
            {
                lock (_journal.Store)
                {
                    _journal.Store.logRunTransactionFinished(_log);
                    // The record is read again so EndTime is filled in after the finish.
                    _log = _journal.Store.getRunTransactionBySession(_session.Log);
                    return true;
                }
            }

            public List<IDiagnostic> GetDiagnostics()
            {
                lock (_journal.Store)
                {
                    SoftwareDiagnosticList list = _journal.Store.getSoftwareDiagnosticsByRunTransaction(_log);
                    var diagnostics = new List<IDiagnostic>();
                    for (uint i = 0; i < list.size(); i++) diagnostics.Add(new Diagnostic(_journal, _session, _log, list.get(i)));
                    return diagnostics;
                }
            }
        }

        private class Diagnostic : IDiagnostic
        {
            private readonly SoftwareDiagDataStore _journal;
            private readonly Session _session;
            /// <summary>
            /// The run transaction is kept so End can find this diagnostic again among the run's
            /// diagnostics.
            /// </summary>
            private readonly RunTransactionLog _run;
            private SoftwareDiagnosticLog _log;

            public Diagnostic(SoftwareDiagDataStore journal, Session session, RunTransactionLog run, SoftwareDiagnosticLog log)
            {
                _journal = journal;
                _session = session;
                _run = run;
                _log = log;
            }

            public long SessionId { get { return _log.sessionId(); } }
            public long RunTransactionId { get { return _log.runTransactionId(); } }
            public long DiagnosticId { get { return _log.softwareDiagnosticId(); } }
            public string Name { get { return _log.diagnosticName(); } }
            public string Uuid { get { return _log.diagnosticUuid(); } }
            public long StartTime { get { return _log.startTimeStamp().getUnixTimeStamp(); } }
            public long? EndTime { get { return Time(_log.endTimeStamp()); } }
            public string Result { get { return _log.diagnosticResult(); } }

            /// <summary>Records the diagnostic's result and the issues it found.</summary>
            public bool End(ISoftwareDiag diag)
            {
                var store = _journal.Store;
                lock (store)
                {
                    ISoftwareDiagResult result = diag.Result;
                    // A null result is stored as "" with no issues; a null issue list also logs no
                    // issues.
                    store.logSoftwareDiagnosticFinished(_log, result == null ? "" : result.Result.ToString());
                    foreach (IIssue issue in result == null ? Enumerable.Empty<IIssue>() : result.GetIssues() ?? Enumerable.Empty<IIssue>())
                    {
                        // Each issue is logged under both the session and this diagnostic, which
                        // is how StartFix finds it later.
                        store.logIssue(_session.Log, _log, issue.Name, issue.Description);
                    }
                    // This diagnostic is found again by id among the run's diagnostics; if none
                    // matches, the old record is kept.
                    SoftwareDiagnosticList list = store.getSoftwareDiagnosticsByRunTransaction(_run);
                    for (uint i = 0; i < list.size(); i++)
                    {
                        if (list.get(i).softwareDiagnosticId() == DiagnosticId) _log = list.get(i);
                    }
                    return true;
                }
            }

            public List<ISWIssue> GetIssues()
            {
                lock (_journal.Store)
                {
                    IssueList list = _journal.Store.getIssuesBySoftwareDiagnostic(_log);
                    var issues = new List<ISWIssue>();
                    for (uint i = 0; i < list.size(); i++) issues.Add(new SWIssue(_journal, list.get(i)));
                    return issues;
                }
            }
        }

        private class SWIssue : ISWIssue
        {
            private readonly SoftwareDiagDataStore _journal;
            private readonly IssueLog _log;

            public SWIssue(SoftwareDiagDataStore journal, IssueLog log)
            {
                _journal = journal;
                _log = log;
            }

            public long SessionId { get { return _log.sessionId(); } }
            public long DiagnosticId { get { return _log.softwareDiagnosticId(); } }
            public long IssueId { get { return _log.issueId(); } }
            public string Name { get { return _log.issueName(); } }
            public string Description { get { return _log.issueDescription(); } }
            public long Timestamp { get { return _log.timeStamp().getUnixTimeStamp(); } }

            public List<IFix> GetFixActions()
            {
                lock (_journal.Store)
                {
                    // Lists only the fix actions that StartFix linked to this issue.
                    return Fix.All(_journal, _journal.Store.getFixActionsByIssue(_log));
                }
            }
        }

        private class FixTransaction : IFixTransaction
        {
            private readonly SoftwareDiagDataStore _journal;
            private readonly Session _session;
            private FixTransactionLog _log;

            public FixTransaction(SoftwareDiagDataStore journal, Session session, FixTransactionLog log)
            {
                _journal = journal;
                _session = session;
                _log = log;
            }

            public long SessionId { get { return _log.sessionId(); } }
            public long FixTransactionId { get { return _log.fixTransactionId(); } }
            public long StartTime { get { return _log.startTimeStamp().getUnixTimeStamp(); } }
            public long? EndTime { get { return Time(_log.endTimeStamp()); } }
            public string RestorePointUuid { get { return _log.restorePointUuid(); } }

            /// <summary>Records the fix as started, tied to the issues that its diagnostic found in this session.</summary>
            public IFix StartFix(IFixAction fix)
            {
                var store = _journal.Store;
                lock (store)
                {
                    // Returns null when the store refuses the fix. Otherwise the single entry
                    // fetched next is taken as the fix just logged and marked started.
                    if (!store.logFixAction(_session.Log, fix.Id, fix.Text)) return null;
                    FixActionLog log = store.getFixActionsBySession(_session.Log, true, 1).get(0);
                    store.logFixActionStarted(log);
                    // Every diagnostic in the run whose Uuid equals fix.DiagnosticId contributes
                    // all of its session issues. So a diagnostic run twice links the issues of
                    // both runs, and with no run transaction nothing is linked.
                    IRunTransaction run = _session.GetRunTransaction();
                    foreach (IDiagnostic diagnostic in run == null ? new List<IDiagnostic>() : run.GetDiagnostics())
                    {
                        if (diagnostic.Uuid != fix.DiagnosticId) continue;
                        IssueList issues = store.getIssuesBySession(_session.Log);
                        for (uint i = 0; i < issues.size(); i++)
                        {
                            if (issues.get(i).softwareDiagnosticId() == diagnostic.DiagnosticId) store.associateIssueToFixAction(issues.get(i), log);
                        }
                    }
                    // Read back through Find so the caller gets a wrapper with the started time
                    // filled in.
                    return Fix.Find(_journal, _session.Log, log.fixActionId());
                }
            }

            public bool End()
            {
                lock (_journal.Store)
                {
                    _journal.Store.logFixTransactionFinished(_log);
                    // The record is read again so EndTime is filled in after the finish.
                    _log = _journal.Store.getFixTransactionBySession(_session.Log);
                    return true;
                }
            }
        }

        private class Fix : IFix
        {
            private readonly SoftwareDiagDataStore _journal;
            private FixActionLog _log;

            private Fix(SoftwareDiagDataStore journal, FixActionLog log)
            {
                _journal = journal;
                _log = log;
            }

            internal static List<IFix> All(SoftwareDiagDataStore journal, FixActionList list)
            {
                var fixes = new List<IFix>();
                for (uint i = 0; i < list.size(); i++) fixes.Add(new Fix(journal, list.get(i)));
                return fixes;
            }

            internal static Fix Find(SoftwareDiagDataStore journal, SessionLog session, long fixActionId)
            {
                // First throws when no fix in the session has this id.
                return (Fix)All(journal, journal.Store.getFixActionsBySession(session)).First(fix => fix.FixActionId == fixActionId);
            }

            public long SessionId { get { return _log.sessionId(); } }
            public long FixActionId { get { return _log.fixActionId(); } }
            public string FixTypeUuid { get { return _log.fixTypeUuid(); } }
            public long StartTime { get { return _log.startTimeStamp().getUnixTimeStamp(); } }
            public long? EndTime { get { return Time(_log.endTimeStamp()); } }
            public string Summary { get { return _log.fixSummary(); } }

            /// <summary>The fix action's status when it ended, by name.</summary>
            public string Result { get { return _log.fixResult(); } }

            public FixActionStatus Status
            {
                get
                {
                    FixActionStatus status;
                    // Result holds the status name that End stores, so it parses back; anything
                    // else reads as NOT_RUN.
                    return Enum.TryParse(Result, out status) ? status : FixActionStatus.NOT_RUN;
                }
            }

            /// <summary>Records how the fix action ended: fixed, not fixed, or not run.</summary>
            public bool End(IFixAction fixAction)
            {
                var store = _journal.Store;
                lock (store)
                {
                    FixActionStatus status = fixAction.Status;
                    // Several status names map to the same state: Success or Finished give Fixed,
                    // NotNeeded or Not_run give NotRun, and any other status, such as a failure,
                    // gives NotFixed.
                    FixActionState state = status == FixActionStatus.FIXED || status == FixActionStatus.Success || status == FixActionStatus.Finished || status == FixActionStatus.FINISHED
                        ? FixActionState.FixAction_Fixed
                        : status == FixActionStatus.NOT_RUN || status == FixActionStatus.Not_run || status == FixActionStatus.NotNeeded
                            ? FixActionState.FixAction_NotRun : FixActionState.FixAction_NotFixed;
                    store.logFixActionFinished(_log, state, status.ToString());
                    // The session is read again by id and this fix found in it, so EndTime and
                    // Result reflect the finish.
                    SessionLog session = store.getSession(SessionId).get(0);
                    _log = Find(_journal, session, FixActionId)._log;
                    return true;
                }
            }
        }
    }
}
