/*
 * Keeps a single shared queue of software diagnostics and runs them one after another on a
 * background thread, recording each run in a data-store session and its run transaction. Callers
 * fill the queue with Enqueue and start it with Enumerate, which hands off to BeginEnumeration;
 * that method opens or reuses a session, runs the loop, closes the transaction and may submit a
 * tracking summary. The queue and the processed list are shared with Enqueue calls that can arrive
 * mid-run, so items dequeued by the loop are recorded as processed to keep them from being queued
 * again. Progress counters, timestamps and State are updated along the way, and every State
 * assignment raises OnStateChanged.
 */
namespace PelviMex.Utilities.AddOn.SoftwareDiagnostics
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Threading;

    using PelviMex.AddOn;
    using PelviMex.DataStore;
    using PelviMex.Utilities.Numeric;
    using PelviMex.Utilities.Tracking;

    /// <summary>
    /// Enumerates software diagnostics.
    /// </summary>
    public class SoftwareDiagnosticEnumerator
    {
        /// <summary>
        /// Set by Abort and read by the loop before each diagnostic; cleared only in
        /// CompleteEnumeration, so a flag set while idle carries into the next run.
        /// </summary>
        private bool aborting;

        /// <summary>
        /// Becomes true on the first Enumerate call, even one that returns early, and from then on
        /// lets OnSoftwareDiagAdded start runs by itself.
        /// </summary>
        private bool enumerationStartedFromSysinfoCompletion;

        /// <summary>
        /// Guarded by QueueLockObject; true from the moment Enumerate claims a run until
        /// BeginEnumeration finishes, so only one run starts at a time.
        /// </summary>
        private bool enumerationInProgress;

        /// <summary>
        /// Software Diagnostic Enumerator logging
        /// </summary>
        private static readonly ILog Log = Core.Instance.GetLogger(typeof(SoftwareDiagnosticEnumerator));

        /// <summary>
        /// Guarded by QueueLockObject; the loop dequeues from it on every pass, so items added
        /// during a run are picked up in that same run.
        /// </summary>
        internal readonly Queue<ISoftwareDiag> SoftwareDiagnosticQueue = new Queue<ISoftwareDiag>();

        /// <summary>
        /// Object used to lock SoftwareDiagnosticQueue to prevent simultaneous modification
        /// </summary>
        private static readonly object QueueLockObject = new object();

        /// <summary>
        /// Created lazily by Instance on first access.
        /// </summary>
        private static SoftwareDiagnosticEnumerator instance;

        private SoftwareDiagnosticEnumerationState state = SoftwareDiagnosticEnumerationState.NotEnumerated;

        /// <summary>
        /// The diags that have been processed, used to prevent duplicate processing of diags that are already in the queue being started
        /// </summary>
        internal readonly List<ISoftwareDiag> ProcessedDiags = new List<ISoftwareDiag>();

        /// <summary>
        /// Guards ProcessedDiags, which is cleared only at the end of BeginEnumeration, so a
        /// finished diagnostic can be queued again in a later run.
        /// </summary>
        internal readonly object ProcessedDiagsAccessLock = new object();

        /// <summary>
        /// Starts with an empty delegate, so the State setter can raise it without a null check.
        /// </summary>
        public event SoftwareDiagnosticEnumerationStateEvent OnStateChanged = delegate {};

        /// <summary>
        /// Prevent instantiation
        /// </summary>
        private SoftwareDiagnosticEnumerator()
        {
            // Subscribing here means diagnostics registered after startup are offered to the
            // queue.
            PelviMex.Utilities.AddOn.SoftwareDiagnostics.SoftwareDiagnosticManager.Get.DiagAdded += this.OnSoftwareDiagAdded;
        }

        /// <summary>
        /// A handler to ensure diags that get added later get run
        /// </summary>
        private void OnSoftwareDiagAdded(ITypeProvider typeProvider)
        {
            // Nothing is queued until the system-information goal is complete and Enumerate has
            // been called once; after that, every added diagnostic triggers a run that reuses the
            // last session.
            if (!GoalBase<SystemInformationGathered>.Instance.IsComplete)
            {
                return;
            }

            if (!this.enumerationStartedFromSysinfoCompletion)
            {
                return;
            }

            this.Enqueue(SoftwareDiagnosticManager.Get.SoftwareDiagnosticsWithoutResults.ToList());
            this.Enumerate(null, false);
        }

        #region Accessors

        public static SoftwareDiagnosticEnumerator Instance
        {
            get { return instance ?? (instance = new SoftwareDiagnosticEnumerator()); }
        }

        public int Progress
        {
            // Integer percentage capped at 100; for example 3 of 8 gives 300 / 8 = 37.
            get { return (ProgressDenominator == 0) ? 0 : Math.Min(ProgressNumerator * 100 / ProgressDenominator, 100); }
        }

        public int ProgressNumerator { get; private set; }

        public int ProgressDenominator { get; private set; }

        public long StartTime { get; private set; }

        public long EndTime { get; private set; }

        #endregion

        /// <summary>
        /// With a null list, all known diagnostics are offered; with an empty list, nothing
        /// changes.
        /// </summary>
        public void Enqueue(List<ISoftwareDiag> diagnosticsList = null, Func<ISoftwareDiag, bool> adjustProgressPredicate = null)
        {
            if (diagnosticsList == null)
            {
                diagnosticsList = SoftwareDiagnosticManager.Get.SoftwareDiagnostics.ToList();
            }

            if (!diagnosticsList.Any())
            {
                return;
            }

            lock (QueueLockObject)
            {
                // Drops diagnostics already run in the current cycle or already waiting, so a
                // duplicate offer is ignored.
                lock (this.ProcessedDiagsAccessLock)
                {
                    diagnosticsList = diagnosticsList.Where(x => !this.ProcessedDiags.Contains(x) && !this.SoftwareDiagnosticQueue.Contains(x)).ToList();
                }

                diagnosticsList.ForEach(this.SoftwareDiagnosticQueue.Enqueue);
            }

            switch (this.State)
            {
                // When idle, the denominator is reset to the whole queue length; during a run only
                // the newly accepted items are added, e.g. 5 queued plus an offer of 4 with 1
                // already processed makes 8.
                case SoftwareDiagnosticEnumerationState.NotEnumerated:
                    this.ProgressNumerator = 0;
                    this.ProgressDenominator = this.SoftwareDiagnosticQueue.Count;
                    break;
                case SoftwareDiagnosticEnumerationState.Enumerating:

                    if (adjustProgressPredicate == null)
                    {
                        this.ProgressDenominator += diagnosticsList.Count;
                    }
                    else
                    {
                        // The predicate filters which new items count toward progress, matching
                        // the check the loop uses when incrementing the numerator.
                        this.ProgressDenominator += diagnosticsList.Where(adjustProgressPredicate).Count();
                    }
                    break;
                case SoftwareDiagnosticEnumerationState.Enumerated:
                    this.ProgressNumerator = 0;
                    this.ProgressDenominator = this.SoftwareDiagnosticQueue.Count;
                    break;
            }
        }

        public void Enumerate(string scriptKey = null, bool createNewSession = true, Func<ISoftwareDiag, bool> adjustProgressPredicate = null)
        {
            this.enumerationStartedFromSysinfoCompletion = true;

            lock (QueueLockObject)
            {
                // An empty queue means no run starts, and no session is created or ended.
                if (!this.SoftwareDiagnosticQueue.Any())
                {
                    return;
                }

                if (this.enumerationInProgress)
                {
                    return;
                }

                this.enumerationInProgress = true;
            }

            // A second caller during a run only relies on its items already being queued, since
            // the running loop will dequeue them.
            if (this.State == SoftwareDiagnosticEnumerationState.Enumerating)
            {
                return;
            }

            this.BeginEnumeration(scriptKey, createNewSession, adjustProgressPredicate);
        }

        /// <summary>
        /// Run the enumeration. Intended to be from a thread.
        /// </summary>
        private void BeginEnumeration(string scriptKey, bool createNewSession, Func<ISoftwareDiag, bool> adjustProgressPredicate)
        {
            // When called on the UI thread it restarts itself on a background thread and returns
            // at once, so Enumerate never blocks the UI.
            if (!Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Log.Debug("Don't allow SW diag enumeration to occur on the main UI thread");
                new Thread(() => this.BeginEnumeration(scriptKey, createNewSession, adjustProgressPredicate)) { IsBackground = true }.Start();
                return;
            }

            ISession sessionToUse;
            if (createNewSession)
            {
                var sessions = Core.Instance.DataStore.SoftwareDiagnostic.GetSessions(null, null);

                if (sessions.Any())
                {
                    var previousSession = Core.Instance.DataStore.SoftwareDiagnostic.GetLastSession();

                    // A new session is started only after closing a last session that has no end
                    // time yet.
                    if (previousSession != null && previousSession.EndTime == null)
                    {
                        previousSession.End();
                    }
                }
                sessionToUse = Core.Instance.DataStore.SoftwareDiagnostic.StartSession();
            }
            else
            {
                // Reusing the last session lets diagnostics added later be recorded in the same
                // session as the earlier run.
                sessionToUse = Core.Instance.DataStore.SoftwareDiagnostic.GetLastSession() ?? Core.Instance.DataStore.SoftwareDiagnostic.StartSession();
            }

            if (sessionToUse == null)
            {
                Log.Error("Failed to create or open a session; this is required for enumerating software diagnostics!");
                lock (QueueLockObject)
                {
                    this.enumerationInProgress = false;
                }
                return;
            }

            try
            {
                // Recomputed from the queue at start so earlier Enqueue adjustments are replaced;
                // a throwing predicate is logged and the previous denominator is kept.
                this.ProgressDenominator = adjustProgressPredicate == null ? this.SoftwareDiagnosticQueue.Count : this.SoftwareDiagnosticQueue.Where(adjustProgressPredicate).Count();
            }
            catch (Exception e)
            {
                Log.Error("Exception caught when accessing adjustProgressPredicate: " + e);
            }

            IRunTransaction runTransaction = sessionToUse.GetRunTransaction(true);

            this.InitializeEnumeration(runTransaction);

            string sessionId = sessionToUse.SessionId.ToString(CultureInfo.InvariantCulture);

            // The loop receives its own transaction from the session; if that is null the loop
            // returns false, the run is still completed, and no tracking is sent.
            bool enumerationHadDiagsToRun = this.RunEnumerationLoop(sessionId, sessionToUse.GetRunTransaction(false), adjustProgressPredicate);

            this.CompleteEnumeration(runTransaction);

            if (enumerationHadDiagsToRun)
            {
                this.TrackSoftwareDiagnosticRun(sessionId, scriptKey);
            }

            // Clearing after tracking keeps the processed list intact for the summary.
            lock (this.ProcessedDiagsAccessLock)
            {
                this.ProcessedDiags.Clear();
            }

            lock (QueueLockObject)
            {
                this.enumerationInProgress = false;
            }
        }

        /// <summary>
        /// Runs the enumeration loop.
        /// </summary>
        /// <returns>true if any diags ran, false otherwise</returns>
        private bool RunEnumerationLoop(string sessionId, IRunTransaction runTransaction, Func<ISoftwareDiag, bool> adjustProgressPredicate)
        {
            if (runTransaction == null)
            {
                Log.Error("Failed to get the run transaction for this session; enumeration loop aborting");
                return false;
            }

            ISoftwareDiag task;
            lock (QueueLockObject)
            {
                // Dequeued under the lock so concurrent Enqueue calls see a consistent queue.
                task = this.SoftwareDiagnosticQueue.Any() ? this.SoftwareDiagnosticQueue.Dequeue() : null;
                lock (this.ProcessedDiagsAccessLock)
                {
                    if (task != null) { this.ProcessedDiags.Add(task); }
                }
            }

            while (task != null)
            {
                lock (this.ProcessedDiagsAccessLock)
                {
                    // Recorded before running so an Enqueue arriving mid-scan cannot queue this
                    // diagnostic again.
                    if (!this.ProcessedDiags.Contains(task)) { this.ProcessedDiags.Add(task); }
                }

                if (this.aborting)
                {
                    task.Abort();
                }

                IDiagnostic testRun = runTransaction.StartDiagnostic(task);

                // A diagnostic is scanned only when the transaction returns a record for it, but
                // it counts toward progress either way.
                if (testRun != null)
                {
                    task.Scan(sessionId);
                    testRun.End(task);
                }

                try
                {
                    if (adjustProgressPredicate == null || adjustProgressPredicate(task))
                    {
                        this.ProgressNumerator++;
                    }
                }
                catch (Exception e)
                {
                    Log.Error("Exception caught when accessing adjustProgressPredicate: " + e);
                }
                // Assigned on every pass so listeners get an OnStateChanged per diagnostic and can
                // read the new progress.
                this.State = SoftwareDiagnosticEnumerationState.Enumerating;

                lock (QueueLockObject)
                {
                    task = this.SoftwareDiagnosticQueue.Any() ? this.SoftwareDiagnosticQueue.Dequeue() : null;
                    lock (this.ProcessedDiagsAccessLock)
                    {
                        if (task != null) { this.ProcessedDiags.Add(task); }
                    }
                }
            }
            // Reached whenever the transaction exists, including when the queue was already empty.
            return true;
        }

        private void TrackSoftwareDiagnosticRun(string sessionId, string scriptKey)
        {
            bool skipTracking;
            // Tracking is skipped only when the setting parses as true; a missing or unparsable
            // value leaves tracking on.
            skipTracking = bool.TryParse(Core.Instance.Configuration.GetAlternateSetting("pcdroverrides", "app.diagnostics.software.tracking.skip"), out skipTracking) && skipTracking;

            if (skipTracking)
            {
                Log.Debug("Skipping the tracking of software diagnostic enumeration.");
                return;
            }

            lock (ProcessedDiagsAccessLock)
            {
                try
                {
                    var resultUnion = this.ProcessedDiags.Where(x => x.Result != null).Select(x => x.Result.Result).ToList();
                    // The summary carries the most critical result among diagnostics that have
                    // one, or null if none do, and includes the session id only when IsODERun is
                    // true.
                    var trackRun = new SWDiagnosticRunTrack(ProcessedDiags, this.StartTime.ToString(CultureInfo.InvariantCulture), this.EndTime.ToString(CultureInfo.InvariantCulture), resultUnion.Any() ? SoftwareDiagResultUtility.GetMostCriticalResult(resultUnion).ToString() : null, Core.Instance.Configuration.IsODERun() ? sessionId : null, scriptKey);

                    if (!trackRun.HasSwDiagnosticElement)
                    {
                        Log.Debug("Skip submitting tracking for SoftwareDiagnosticRun since there is no SwDiagnostic element");
                        return;
                    }

                    Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(trackRun.ToXml("SWDiagnosticRun").ToString()));
                }
                catch (Exception e)
                {
                    Log.Error("Caught exception while submitting tracking for SoftwareDiagnosticRun:\n" + e);
                }
            }
        }

        private void InitializeEnumeration(IRunTransaction runTransaction)
        {
            // Falls back to the current Unix time in seconds when no transaction exists.
            this.StartTime = runTransaction != null ? runTransaction.StartTime : DateTimeUtility.CurrentUnixTimestampSeconds();
            this.ProgressNumerator = 0;

            this.State = SoftwareDiagnosticEnumerationState.Enumerating;
        }

        private void CompleteEnumeration(IRunTransaction runTransaction)
        {
            // Forcing the numerator to the denominator makes Progress read 100 at the end, even
            // when the predicate left some diagnostics uncounted.
            this.ProgressNumerator = this.ProgressDenominator;

            if (runTransaction != null)
            {
                runTransaction.End();
                this.EndTime = runTransaction.EndTime.HasValue ? runTransaction.EndTime.Value : DateTimeUtility.CurrentUnixTimestampSeconds();
            }
            else
            {
                this.EndTime = DateTimeUtility.CurrentUnixTimestampSeconds();
            }

            // Reset before the state change so listeners reacting to Enumerated can start a fresh,
            // unaborted run.
            this.aborting = false;
            this.State = SoftwareDiagnosticEnumerationState.Enumerated;
        }

        public void Abort()
        {
            // Only sets the flag; the loop checks it before each diagnostic and calls Abort on
            // that diagnostic, and does not stop by itself.
            this.aborting = true;
        }

        public SoftwareDiagnosticEnumerationState State
        {
            get { return this.state; }
            // Raises OnStateChanged on every assignment, even when the value does not change.
            private set
            {
                this.state = value;
                this.OnStateChanged(this.state);
            }
        }
    }
}
