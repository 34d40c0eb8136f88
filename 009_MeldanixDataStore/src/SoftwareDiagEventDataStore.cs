/*
 * Wraps a native event store in a disposable managed object that holds one native pointer and
 * passes it as the first argument of every P/Invoke call. Writes come as start and finish pairs
 * for sessions, run and fix transactions, diagnostics and fix actions, plus calls that link
 * issues, fix actions and restore points. Reads return single log wrappers or typed lists. The
 * start calls return only a success flag, so the log objects needed by the finish, link and query
 * calls are fetched back through getLastSessionLog, the by-session lookups or the list queries.
 * Every call checks for a pending native exception afterward and rethrows it, and every returned
 * object is wrapped with ownership of its native memory.
 */
using System;
using System.Runtime.InteropServices;

namespace Meldanix.DataStore {

/// <summary>
/// Each instance owns at most one native store object. Dispose or the finalizer deletes it once;
/// after that the pointer is zero, and any method called sends a null pointer to native code.
/// </summary>
public class SoftwareDiagEventDataStore : IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, so the garbage collector keeps the
  /// wrapper alive until a P/Invoke call using it returns. It becomes a zero handle after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before the delete, so
  /// the delete runs at most once. It is false for wrappers built around memory owned elsewhere.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer. The public constructors pass true, so the new native store
  /// is deleted along with this wrapper. Callers that pass false keep responsibility for freeing
  /// it.
  /// </summary>
  internal SoftwareDiagEventDataStore(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Static so that null wrappers can be passed: a null argument becomes a zero handle, which
  /// reaches native code as a null pointer instead of raising a managed NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(SoftwareDiagEventDataStore obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs on the finalizer thread when Dispose was never called, and takes the same guarded Dispose
  /// path. Dispose also suppresses finalization, so an explicit Dispose followed by this finalizer
  /// cannot delete twice.
  /// </summary>
  ~SoftwareDiagEventDataStore() {
    Dispose();
  }

  /// <summary>
  /// Virtual so a subclass can release its own resources and then call this one. The lock
  /// serializes a Dispose that races with another thread. Example: the first call with an owned
  /// pointer P clears the flag, deletes P and zeroes the handle. A second call finds a zero handle
  /// and only suppresses finalization again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the native delete so that no later call tries to free the same pointer,
          // even if the delete throws.
          swigCMemOwn = false;
          datastorecsharpPINVOKE.delete_SoftwareDiagEventDataStore(swigCPtr);
        }
        // Zeroed even for pointers this wrapper does not own, so it stops referring to memory it
        // does not control.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a native store with whatever defaults native code chooses, owned by this wrapper. If
  /// the native constructor reports an error, the exception is thrown after the wrapper already
  /// exists with ownership set, so its finalizer still runs the delete path for any nonzero
  /// pointer.
  /// </summary>
  public SoftwareDiagEventDataStore() : this(datastorecsharpPINVOKE.new_SoftwareDiagEventDataStore__SWIG_0(), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the default constructor, but passes dbName to the native constructor; native code
  /// decides how that name maps to storage.
  /// </summary>
  public SoftwareDiagEventDataStore(string dbName) : this(datastorecsharpPINVOKE.new_SoftwareDiagEventDataStore__SWIG_1(dbName), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Closes the native store but leaves the pointer and the ownership flag unchanged. Dispose is
  /// still needed to delete the native object, and calls made between close and Dispose still reach
  /// it.
  /// </summary>
  public void close() {
    datastorecsharpPINVOKE.SoftwareDiagEventDataStore_close(swigCPtr);
    // Every wrapper method follows this pattern. Native errors are recorded as a pending exception
    // rather than thrown across the P/Invoke boundary, so each method checks for one and rethrows
    // it here. Any value the failed call returned is discarded.
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the version number the native store reports, as a plain int that managed code does not
  /// interpret.
  /// </summary>
  public int getVersion() {
    int ret = datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getVersion(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The validity result is the return value. Any explanation is written natively into the object
  /// behind errorMessage, through the pointer taken from it, so the caller reads the text from that
  /// same reference after the call returns.
  /// </summary>
  public bool checkValidity(meldanix.MeldanixStringReference errorMessage) {
    bool ret = datastorecsharpPINVOKE.SoftwareDiagEventDataStore_checkValidity(swigCPtr, meldanix.MeldanixStringReference.getNativePtr(errorMessage));
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Starts a session record and returns only a success flag. The new SessionLog is not returned,
  /// so callers fetch it with getLastSessionLog before passing it to the run, fix, issue or finish
  /// calls.
  /// </summary>
  public bool logSessionStarted() {
    bool ret = datastorecsharpPINVOKE.SoftwareDiagEventDataStore_logSessionStarted(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ends the session that sessionLog describes; a null log is sent as a null pointer. The native
  /// call returns nothing, so a failure shows only as the rethrown pending exception.
  /// </summary>
  public void logSessionFinished(SessionLog sessionLog) {
    datastorecsharpPINVOKE.SoftwareDiagEventDataStore_logSessionFinished(swigCPtr, SessionLog.getCPtr(sessionLog));
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Opens a diagnostic run under the given session. The resulting RunTransactionLog is read back
  /// with getRunTransactionBySession and later passed to logSoftwareDiagnosticStarted and
  /// logRunTransactionFinished.
  /// </summary>
  public bool logRunTransactionStarted(SessionLog sessionLog) {
    bool ret = datastorecsharpPINVOKE.SoftwareDiagEventDataStore_logRunTransactionStarted(swigCPtr, SessionLog.getCPtr(sessionLog));
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing, so a failure is seen only through the pending exception check.
  /// </summary>
  public void logRunTransactionFinished(RunTransactionLog runTransactionLog) {
    datastorecsharpPINVOKE.SoftwareDiagEventDataStore_logRunTransactionFinished(swigCPtr, RunTransactionLog.getCPtr(runTransactionLog));
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Opens a repair transaction under the session and stores the given restore point UUID with it.
  /// Managed code passes the string through unchanged and does not check its format.
  /// </summary>
  public bool logFixTransactionStarted(SessionLog sessionLog, string restorePointUuid) {
    bool ret = datastorecsharpPINVOKE.SoftwareDiagEventDataStore_logFixTransactionStarted__SWIG_0(swigCPtr, SessionLog.getCPtr(sessionLog), restorePointUuid);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Opens a repair transaction with no restore point. One can be attached later with
  /// associateRestorePointToFixTransaction, once getFixTransactionBySession has returned the
  /// FixTransactionLog. Each overload calls its own native entry point.
  /// </summary>
  public bool logFixTransactionStarted(SessionLog sessionLog) {
    bool ret = datastorecsharpPINVOKE.SoftwareDiagEventDataStore_logFixTransactionStarted__SWIG_1(swigCPtr, SessionLog.getCPtr(sessionLog));
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ends the repair transaction. Like the other finish calls, it takes the transaction log rather
  /// than the session.
  /// </summary>
  public void logFixTransactionFinished(FixTransactionLog fixTransactionLog) {
    datastorecsharpPINVOKE.SoftwareDiagEventDataStore_logFixTransactionFinished(swigCPtr, FixTransactionLog.getCPtr(fixTransactionLog));
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Needs both the session and its run transaction, so logRunTransactionStarted and
  /// getRunTransactionBySession must come first. The caller supplies the diagnostic's UUID and
  /// name. The new SoftwareDiagnosticLog is not returned; it is read back through the diagnostic
  /// list queries.
  /// </summary>
  public bool logSoftwareDiagnosticStarted(SessionLog sessionLog, RunTransactionLog runTransactionLog, string diagnosticUuid, string diagnosticName) {
    bool ret = datastorecsharpPINVOKE.SoftwareDiagEventDataStore_logSoftwareDiagnosticStarted(swigCPtr, SessionLog.getCPtr(sessionLog), RunTransactionLog.getCPtr(runTransactionLog), diagnosticUuid, diagnosticName);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Records the diagnostic's result as free text. It takes only the diagnostic log, not the
  /// session or the run.
  /// </summary>
  public void logSoftwareDiagnosticFinished(SoftwareDiagnosticLog softwareDiagnosticLog, string diagnosticResult) {
    datastorecsharpPINVOKE.SoftwareDiagEventDataStore_logSoftwareDiagnosticFinished(swigCPtr, SoftwareDiagnosticLog.getCPtr(softwareDiagnosticLog), diagnosticResult);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Ties an issue to both its session and the diagnostic that found it. The IssueLog is not
  /// returned and must be fetched with getIssuesBySession or getIssuesBySoftwareDiagnostic.
  /// </summary>
  public bool logIssue(SessionLog sessionLog, SoftwareDiagnosticLog softwareDiagnosticLog, string issueName, string issueDescription) {
    bool ret = datastorecsharpPINVOKE.SoftwareDiagEventDataStore_logIssue(swigCPtr, SessionLog.getCPtr(sessionLog), SoftwareDiagnosticLog.getCPtr(softwareDiagnosticLog), issueName, issueDescription);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fix action record in the session without starting it. logFixActionStarted,
  /// logFixActionFinished and associateIssueToFixAction need a FixActionLog, which is read back
  /// with getFixActionsBySession. The sequence is therefore: create, fetch, start, finish.
  /// </summary>
  public bool logFixAction(SessionLog sessionLog, string fixTypeUuid, string fixSummary) {
    bool ret = datastorecsharpPINVOKE.SoftwareDiagEventDataStore_logFixAction(swigCPtr, SessionLog.getCPtr(sessionLog), fixTypeUuid, fixSummary);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void logFixActionStarted(FixActionLog fixActionLog) {
    datastorecsharpPINVOKE.SoftwareDiagEventDataStore_logFixActionStarted(swigCPtr, FixActionLog.getCPtr(fixActionLog));
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The state is passed as its underlying int, so the FixActionState values must match the
  /// numbering native code expects. fixResult is free text.
  /// </summary>
  public void logFixActionFinished(FixActionLog fixActionLog, FixActionState fixState, string fixResult) {
    datastorecsharpPINVOKE.SoftwareDiagEventDataStore_logFixActionFinished(swigCPtr, FixActionLog.getCPtr(fixActionLog), (int)fixState, fixResult);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Links an issue to a fix action. Both are log objects read back from the store, so this call
  /// follows logIssue and logFixAction and their queries. getFixActionsByIssue performs the reverse
  /// lookup.
  /// </summary>
  public bool associateIssueToFixAction(IssueLog issueLog, FixActionLog fixActionLog) {
    bool ret = datastorecsharpPINVOKE.SoftwareDiagEventDataStore_associateIssueToFixAction(swigCPtr, IssueLog.getCPtr(issueLog), FixActionLog.getCPtr(fixActionLog));
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Attaches a restore point UUID to an existing repair transaction. restorePointHasFixTransaction
  /// and getFixTransactionByRestorePointUuid look it up from the UUID side.
  /// </summary>
  public bool associateRestorePointToFixTransaction(FixTransactionLog fixTransactionLog, string restorePointUuid) {
    bool ret = datastorecsharpPINVOKE.SoftwareDiagEventDataStore_associateRestorePointToFixTransaction(swigCPtr, FixTransactionLog.getCPtr(fixTransactionLog), restorePointUuid);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the returned pointer with ownership set to true, so disposing the returned SessionLog
  /// frees that native object. Each call yields a separate wrapper.
  /// </summary>
  public SessionLog getLastSessionLog() {
    SessionLog ret = new SessionLog(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getLastSessionLog(swigCPtr), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lets callers test whether a session has a run transaction before calling
  /// getRunTransactionBySession.
  /// </summary>
  public bool sessionHasRunTransaction(SessionLog sessionLog) {
    bool ret = datastorecsharpPINVOKE.SoftwareDiagEventDataStore_sessionHasRunTransaction(swigCPtr, SessionLog.getCPtr(sessionLog));
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The repair-transaction counterpart, checked before calling getFixTransactionBySession.
  /// </summary>
  public bool sessionHasFixTransaction(SessionLog sessionLog) {
    bool ret = datastorecsharpPINVOKE.SoftwareDiagEventDataStore_sessionHasFixTransaction(swigCPtr, SessionLog.getCPtr(sessionLog));
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Checks, from the restore point side, whether a repair transaction is associated with this
  /// UUID.
  /// </summary>
  public bool restorePointHasFixTransaction(string restorePointUuid) {
    bool ret = datastorecsharpPINVOKE.SoftwareDiagEventDataStore_restorePointHasFixTransaction(swigCPtr, restorePointUuid);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the returned pointer with ownership, so each call returns an independent wrapper whose
  /// Dispose frees its native object.
  /// </summary>
  public RunTransactionLog getRunTransactionBySession(SessionLog sessionLog) {
    RunTransactionLog ret = new RunTransactionLog(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getRunTransactionBySession(swigCPtr, SessionLog.getCPtr(sessionLog)), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FixTransactionLog getFixTransactionBySession(SessionLog sessionLog) {
    FixTransactionLog ret = new FixTransactionLog(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getFixTransactionBySession(swigCPtr, SessionLog.getCPtr(sessionLog)), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reverse of associateRestorePointToFixTransaction and of the restore point overload of
  /// logFixTransactionStarted.
  /// </summary>
  public FixTransactionLog getFixTransactionByRestorePointUuid(string restorePointUuid) {
    FixTransactionLog ret = new FixTransactionLog(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getFixTransactionByRestorePointUuid(swigCPtr, restorePointUuid), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Full form of the date query: rows between fromTime and toTime, ordered by sortDescending and
  /// capped at limitResultsTo. Each shorter overload calls its own native entry point, so native
  /// code chooses the defaults for omitted arguments. A null TimeStamp is sent as a null pointer.
  /// </summary>
  public SessionList getSessions(TimeStamp fromTime, TimeStamp toTime, bool sortDescending, int limitResultsTo) {
    SessionList ret = new SessionList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getSessions__SWIG_0(swigCPtr, TimeStamp.getCPtr(fromTime), TimeStamp.getCPtr(toTime), sortDescending, limitResultsTo), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Leaves only the result limit to the native default.
  /// </summary>
  public SessionList getSessions(TimeStamp fromTime, TimeStamp toTime, bool sortDescending) {
    SessionList ret = new SessionList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getSessions__SWIG_1(swigCPtr, TimeStamp.getCPtr(fromTime), TimeStamp.getCPtr(toTime), sortDescending), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SessionList getSessions(TimeStamp fromTime, TimeStamp toTime) {
    SessionList ret = new SessionList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getSessions__SWIG_2(swigCPtr, TimeStamp.getCPtr(fromTime), TimeStamp.getCPtr(toTime)), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gives only the start of the range; the end, order and limit are left to native defaults.
  /// </summary>
  public SessionList getSessions(TimeStamp fromTime) {
    SessionList ret = new SessionList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getSessions__SWIG_3(swigCPtr, TimeStamp.getCPtr(fromTime)), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// With no arguments, the range, order and limit are all left to native defaults.
  /// </summary>
  public SessionList getSessions() {
    SessionList ret = new SessionList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getSessions__SWIG_4(swigCPtr), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up one session by numeric id but returns a SessionList. The result is always a new list
  /// wrapper, never a null reference, so callers read the match from the list.
  /// </summary>
  public SessionList getSession(long sessionId) {
    SessionList ret = new SessionList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getSession(swigCPtr, sessionId), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same argument scheme as getSessions: five overloads, each with its own native entry
  /// point, and defaults chosen natively.
  /// </summary>
  public RunTransactionList getRunTransactionsByDate(TimeStamp fromTime, TimeStamp toTime, bool sortDescending, int limitResultsTo) {
    RunTransactionList ret = new RunTransactionList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getRunTransactionsByDate__SWIG_0(swigCPtr, TimeStamp.getCPtr(fromTime), TimeStamp.getCPtr(toTime), sortDescending, limitResultsTo), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RunTransactionList getRunTransactionsByDate(TimeStamp fromTime, TimeStamp toTime, bool sortDescending) {
    RunTransactionList ret = new RunTransactionList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getRunTransactionsByDate__SWIG_1(swigCPtr, TimeStamp.getCPtr(fromTime), TimeStamp.getCPtr(toTime), sortDescending), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RunTransactionList getRunTransactionsByDate(TimeStamp fromTime, TimeStamp toTime) {
    RunTransactionList ret = new RunTransactionList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getRunTransactionsByDate__SWIG_2(swigCPtr, TimeStamp.getCPtr(fromTime), TimeStamp.getCPtr(toTime)), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RunTransactionList getRunTransactionsByDate(TimeStamp fromTime) {
    RunTransactionList ret = new RunTransactionList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getRunTransactionsByDate__SWIG_3(swigCPtr, TimeStamp.getCPtr(fromTime)), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RunTransactionList getRunTransactionsByDate() {
    RunTransactionList ret = new RunTransactionList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getRunTransactionsByDate__SWIG_4(swigCPtr), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Repair transactions by date, with the same overload and default scheme as the run transaction
  /// query.
  /// </summary>
  public FixTransactionList getFixTransactionsByDate(TimeStamp fromTime, TimeStamp toTime, bool sortDescending, int limitResultsTo) {
    FixTransactionList ret = new FixTransactionList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getFixTransactionsByDate__SWIG_0(swigCPtr, TimeStamp.getCPtr(fromTime), TimeStamp.getCPtr(toTime), sortDescending, limitResultsTo), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FixTransactionList getFixTransactionsByDate(TimeStamp fromTime, TimeStamp toTime, bool sortDescending) {
    FixTransactionList ret = new FixTransactionList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getFixTransactionsByDate__SWIG_1(swigCPtr, TimeStamp.getCPtr(fromTime), TimeStamp.getCPtr(toTime), sortDescending), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FixTransactionList getFixTransactionsByDate(TimeStamp fromTime, TimeStamp toTime) {
    FixTransactionList ret = new FixTransactionList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getFixTransactionsByDate__SWIG_2(swigCPtr, TimeStamp.getCPtr(fromTime), TimeStamp.getCPtr(toTime)), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FixTransactionList getFixTransactionsByDate(TimeStamp fromTime) {
    FixTransactionList ret = new FixTransactionList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getFixTransactionsByDate__SWIG_3(swigCPtr, TimeStamp.getCPtr(fromTime)), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FixTransactionList getFixTransactionsByDate() {
    FixTransactionList ret = new FixTransactionList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getFixTransactionsByDate__SWIG_4(swigCPtr), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Diagnostics by date across all runs. To restrict the result to one run, use
  /// getSoftwareDiagnosticsByRunTransaction.
  /// </summary>
  public SoftwareDiagnosticList getSoftwareDiagnosticsByDate(TimeStamp fromTime, TimeStamp toTime, bool sortDescending, int limitResultsTo) {
    SoftwareDiagnosticList ret = new SoftwareDiagnosticList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getSoftwareDiagnosticsByDate__SWIG_0(swigCPtr, TimeStamp.getCPtr(fromTime), TimeStamp.getCPtr(toTime), sortDescending, limitResultsTo), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SoftwareDiagnosticList getSoftwareDiagnosticsByDate(TimeStamp fromTime, TimeStamp toTime, bool sortDescending) {
    SoftwareDiagnosticList ret = new SoftwareDiagnosticList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getSoftwareDiagnosticsByDate__SWIG_1(swigCPtr, TimeStamp.getCPtr(fromTime), TimeStamp.getCPtr(toTime), sortDescending), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SoftwareDiagnosticList getSoftwareDiagnosticsByDate(TimeStamp fromTime, TimeStamp toTime) {
    SoftwareDiagnosticList ret = new SoftwareDiagnosticList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getSoftwareDiagnosticsByDate__SWIG_2(swigCPtr, TimeStamp.getCPtr(fromTime), TimeStamp.getCPtr(toTime)), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SoftwareDiagnosticList getSoftwareDiagnosticsByDate(TimeStamp fromTime) {
    SoftwareDiagnosticList ret = new SoftwareDiagnosticList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getSoftwareDiagnosticsByDate__SWIG_3(swigCPtr, TimeStamp.getCPtr(fromTime)), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SoftwareDiagnosticList getSoftwareDiagnosticsByDate() {
    SoftwareDiagnosticList ret = new SoftwareDiagnosticList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getSoftwareDiagnosticsByDate__SWIG_4(swigCPtr), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Diagnostics of a single run. The run log replaces the date range as the filter, and
  /// sortDescending and limitResultsTo work as in the date queries.
  /// </summary>
  public SoftwareDiagnosticList getSoftwareDiagnosticsByRunTransaction(RunTransactionLog runTransactionLog, bool sortDescending, int limitResultsTo) {
    SoftwareDiagnosticList ret = new SoftwareDiagnosticList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getSoftwareDiagnosticsByRunTransaction__SWIG_0(swigCPtr, RunTransactionLog.getCPtr(runTransactionLog), sortDescending, limitResultsTo), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SoftwareDiagnosticList getSoftwareDiagnosticsByRunTransaction(RunTransactionLog runTransactionLog, bool sortDescending) {
    SoftwareDiagnosticList ret = new SoftwareDiagnosticList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getSoftwareDiagnosticsByRunTransaction__SWIG_1(swigCPtr, RunTransactionLog.getCPtr(runTransactionLog), sortDescending), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SoftwareDiagnosticList getSoftwareDiagnosticsByRunTransaction(RunTransactionLog runTransactionLog) {
    SoftwareDiagnosticList ret = new SoftwareDiagnosticList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getSoftwareDiagnosticsByRunTransaction__SWIG_2(swigCPtr, RunTransactionLog.getCPtr(runTransactionLog)), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Issues of a session; the usual way to get IssueLog objects after logIssue.
  /// </summary>
  public IssueList getIssuesBySession(SessionLog sessionLog, bool sortDescending, int limitResultsTo) {
    IssueList ret = new IssueList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getIssuesBySession__SWIG_0(swigCPtr, SessionLog.getCPtr(sessionLog), sortDescending, limitResultsTo), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IssueList getIssuesBySession(SessionLog sessionLog, bool sortDescending) {
    IssueList ret = new IssueList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getIssuesBySession__SWIG_1(swigCPtr, SessionLog.getCPtr(sessionLog), sortDescending), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IssueList getIssuesBySession(SessionLog sessionLog) {
    IssueList ret = new IssueList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getIssuesBySession__SWIG_2(swigCPtr, SessionLog.getCPtr(sessionLog)), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Issues found by one diagnostic; narrower than the session query.
  /// </summary>
  public IssueList getIssuesBySoftwareDiagnostic(SoftwareDiagnosticLog softwareDiagnosticLog, bool sortDescending, int limitResultsTo) {
    IssueList ret = new IssueList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getIssuesBySoftwareDiagnostic__SWIG_0(swigCPtr, SoftwareDiagnosticLog.getCPtr(softwareDiagnosticLog), sortDescending, limitResultsTo), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IssueList getIssuesBySoftwareDiagnostic(SoftwareDiagnosticLog softwareDiagnosticLog, bool sortDescending) {
    IssueList ret = new IssueList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getIssuesBySoftwareDiagnostic__SWIG_1(swigCPtr, SoftwareDiagnosticLog.getCPtr(softwareDiagnosticLog), sortDescending), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IssueList getIssuesBySoftwareDiagnostic(SoftwareDiagnosticLog softwareDiagnosticLog) {
    IssueList ret = new IssueList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getIssuesBySoftwareDiagnostic__SWIG_2(swigCPtr, SoftwareDiagnosticLog.getCPtr(softwareDiagnosticLog)), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fix actions of a session; the source of the FixActionLog objects that logFixAction does not
  /// return.
  /// </summary>
  public FixActionList getFixActionsBySession(SessionLog sessionLog, bool sortDescending, int limitResultsTo) {
    FixActionList ret = new FixActionList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getFixActionsBySession__SWIG_0(swigCPtr, SessionLog.getCPtr(sessionLog), sortDescending, limitResultsTo), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FixActionList getFixActionsBySession(SessionLog sessionLog, bool sortDescending) {
    FixActionList ret = new FixActionList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getFixActionsBySession__SWIG_1(swigCPtr, SessionLog.getCPtr(sessionLog), sortDescending), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FixActionList getFixActionsBySession(SessionLog sessionLog) {
    FixActionList ret = new FixActionList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getFixActionsBySession__SWIG_2(swigCPtr, SessionLog.getCPtr(sessionLog)), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fix actions linked to the issue through associateIssueToFixAction.
  /// </summary>
  public FixActionList getFixActionsByIssue(IssueLog issueLog, bool sortDescending, int limitResultsTo) {
    FixActionList ret = new FixActionList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getFixActionsByIssue__SWIG_0(swigCPtr, IssueLog.getCPtr(issueLog), sortDescending, limitResultsTo), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FixActionList getFixActionsByIssue(IssueLog issueLog, bool sortDescending) {
    FixActionList ret = new FixActionList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getFixActionsByIssue__SWIG_1(swigCPtr, IssueLog.getCPtr(issueLog), sortDescending), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like every list returned here, this one is created with ownership, so disposing it frees the
  /// native object it wraps.
  /// </summary>
  public FixActionList getFixActionsByIssue(IssueLog issueLog) {
    FixActionList ret = new FixActionList(datastorecsharpPINVOKE.SoftwareDiagEventDataStore_getFixActionsByIssue__SWIG_2(swigCPtr, IssueLog.getCPtr(issueLog)), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
