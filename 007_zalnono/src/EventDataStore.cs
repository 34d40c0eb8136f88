/*
 * Wraps a native event store and its queries in managed objects that each hold one native pointer.
 * A caller can set or read the store location through static methods, then construct an
 * EventDataStore and call its query methods. Every call passes the instance's HandleRef to an
 * asapicsharpPINVOKE entry point. It then rethrows any exception the native side left pending.
 * Each returned list or date is wrapped with ownership set to true, so that wrapper deletes its
 * native copy when disposed. Dispose, or the finalizer, deletes the store's own native object
 * once.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class EventDataStore : IDisposable {
  /// <summary>
  /// Native pointer to the store. HandleRef ties it to this wrapper so the garbage collector cannot
  /// finalize the wrapper while a P/Invoke call is still using the pointer. After Dispose it holds
  /// a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. Dispose clears it before deleting,
  /// so a second Dispose or the finalizer never deletes twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer. The public constructor passes true for cMemoryOwn, so
  /// Dispose deletes the object; passing false leaves deletion to whoever else holds it.
  /// </summary>
  internal EventDataStore(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets callers pass a null wrapper to native code as a zero handle instead of failing with a
  /// NullReferenceException on obj.swigCPtr.
  /// </summary>
  internal static HandleRef getCPtr(EventDataStore obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer only runs if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~EventDataStore() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock stops an explicit Dispose and another thread's Dispose from both seeing a non-zero
    // handle and deleting the native object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_EventDataStore(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls no-ops, and it does so even when the object
        // was not owned.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Static and passes no instance handle, so the path it sets is not tied to any one
  /// EventDataStore object.
  /// </summary>
  public static void setDataStorePath(string path) {
    asapicsharpPINVOKE.EventDataStore_setDataStorePath(path);
    // Native errors are not thrown across the P/Invoke boundary; they are stored as pending, and
    // this check rethrows them on the managed side right after the call.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static string getDataStorePath() {
    // The native call returns a string object, which is wrapped with ownership true and converted
    // to a managed string before the pending-exception check.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.EventDataStore_getDataStorePath(), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates and owns a new native store. If construction fails natively, the exception is thrown
  /// after the base constructor has already wrapped the returned pointer.
  /// </summary>
  public EventDataStore() : this(asapicsharpPINVOKE.new_EventDataStore(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// DateTime here is the zalnono wrapper with getCPtr and a pointer constructor, not
  /// System.DateTime, because types in namespace zalnono take precedence over the using System
  /// import. The returned wrapper owns its native date.
  /// </summary>
  public DateTime firstAlert() {
    DateTime ret = new DateTime(asapicsharpPINVOKE.EventDataStore_firstAlert(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime firstApplicationRun() {
    DateTime ret = new DateTime(asapicsharpPINVOKE.EventDataStore_firstApplicationRun(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime lastApplicationRun() {
    DateTime ret = new DateTime(asapicsharpPINVOKE.EventDataStore_lastApplicationRun(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The filter overload and the no-argument overload call separate native entry points. The
  /// shorter form does not forward a default filter from this class, and a null filter reaches
  /// native code as a zero handle.
  /// </summary>
  public ApplicationRunLog firstApplicationRunLog(ApplicationRunType filter) {
    ApplicationRunLog ret = new ApplicationRunLog(asapicsharpPINVOKE.EventDataStore_firstApplicationRunLog__SWIG_0(swigCPtr, ApplicationRunType.getCPtr(filter)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ApplicationRunLog firstApplicationRunLog() {
    ApplicationRunLog ret = new ApplicationRunLog(asapicsharpPINVOKE.EventDataStore_firstApplicationRunLog__SWIG_1(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ApplicationRunLog lastApplicationRunLog(ApplicationRunType filter) {
    ApplicationRunLog ret = new ApplicationRunLog(asapicsharpPINVOKE.EventDataStore_lastApplicationRunLog__SWIG_0(swigCPtr, ApplicationRunType.getCPtr(filter)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ApplicationRunLog lastApplicationRunLog() {
    ApplicationRunLog ret = new ApplicationRunLog(asapicsharpPINVOKE.EventDataStore_lastApplicationRunLog__SWIG_1(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each shorter overload drops the last parameter and calls its own numbered native entry, so no
  /// value for an omitted argument is chosen in managed code. For example, scriptResults(from, to)
  /// reaches entry 3 with only the two time handles.
  /// </summary>
  public ScriptLogList scriptResults(DateTime fromTime, DateTime toTime, ApplicationRunType filter, string scriptName, uint limitResultsTo) {
    ScriptLogList ret = new ScriptLogList(asapicsharpPINVOKE.EventDataStore_scriptResults__SWIG_0(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime), ApplicationRunType.getCPtr(filter), scriptName, limitResultsTo), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// scriptName is marshalled as a managed string to native code.
  /// </summary>
  public ScriptLogList scriptResults(DateTime fromTime, DateTime toTime, ApplicationRunType filter, string scriptName) {
    ScriptLogList ret = new ScriptLogList(asapicsharpPINVOKE.EventDataStore_scriptResults__SWIG_1(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime), ApplicationRunType.getCPtr(filter), scriptName), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScriptLogList scriptResults(DateTime fromTime, DateTime toTime, ApplicationRunType filter) {
    ScriptLogList ret = new ScriptLogList(asapicsharpPINVOKE.EventDataStore_scriptResults__SWIG_2(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime), ApplicationRunType.getCPtr(filter)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both bounds are passed as handles to the caller's DateTime wrappers; the caller keeps
  /// ownership of them.
  /// </summary>
  public ScriptLogList scriptResults(DateTime fromTime, DateTime toTime) {
    ScriptLogList ret = new ScriptLogList(asapicsharpPINVOKE.EventDataStore_scriptResults__SWIG_3(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScriptLogList scriptResults(DateTime fromTime) {
    ScriptLogList ret = new ScriptLogList(asapicsharpPINVOKE.EventDataStore_scriptResults__SWIG_4(swigCPtr, DateTime.getCPtr(fromTime)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the native entry with only the store handle.
  /// </summary>
  public ScriptLogList scriptResults() {
    ScriptLogList ret = new ScriptLogList(asapicsharpPINVOKE.EventDataStore_scriptResults__SWIG_5(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overloads follow the same pattern: entry 0 takes all six arguments, and each later entry
  /// drops one from the end, ending with entry 6, which takes none. category and status are wrapper
  /// objects passed by handle, and user is passed as a string.
  /// </summary>
  public ScriptletLogList scriptletResults(DateTime fromTime, DateTime toTime, ScriptletCategory category, ScriptletStatus status, string user, uint limitResultsTo) {
    ScriptletLogList ret = new ScriptletLogList(asapicsharpPINVOKE.EventDataStore_scriptletResults__SWIG_0(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime), ScriptletCategory.getCPtr(category), ScriptletStatus.getCPtr(status), user, limitResultsTo), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScriptletLogList scriptletResults(DateTime fromTime, DateTime toTime, ScriptletCategory category, ScriptletStatus status, string user) {
    ScriptletLogList ret = new ScriptletLogList(asapicsharpPINVOKE.EventDataStore_scriptletResults__SWIG_1(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime), ScriptletCategory.getCPtr(category), ScriptletStatus.getCPtr(status), user), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScriptletLogList scriptletResults(DateTime fromTime, DateTime toTime, ScriptletCategory category, ScriptletStatus status) {
    ScriptletLogList ret = new ScriptletLogList(asapicsharpPINVOKE.EventDataStore_scriptletResults__SWIG_2(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime), ScriptletCategory.getCPtr(category), ScriptletStatus.getCPtr(status)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScriptletLogList scriptletResults(DateTime fromTime, DateTime toTime, ScriptletCategory category) {
    ScriptletLogList ret = new ScriptletLogList(asapicsharpPINVOKE.EventDataStore_scriptletResults__SWIG_3(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime), ScriptletCategory.getCPtr(category)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScriptletLogList scriptletResults(DateTime fromTime, DateTime toTime) {
    ScriptletLogList ret = new ScriptletLogList(asapicsharpPINVOKE.EventDataStore_scriptletResults__SWIG_4(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScriptletLogList scriptletResults(DateTime fromTime) {
    ScriptletLogList ret = new ScriptletLogList(asapicsharpPINVOKE.EventDataStore_scriptletResults__SWIG_5(swigCPtr, DateTime.getCPtr(fromTime)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScriptletLogList scriptletResults() {
    ScriptletLogList ret = new ScriptletLogList(asapicsharpPINVOKE.EventDataStore_scriptletResults__SWIG_6(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Entries 0 to 4 drop limitResultsTo, then filter, then the time bounds in turn. limitResultsTo
  /// is an unsigned count passed through unchanged.
  /// </summary>
  public AlertLogList alerts(DateTime fromTime, DateTime toTime, AlertType filter, uint limitResultsTo) {
    AlertLogList ret = new AlertLogList(asapicsharpPINVOKE.EventDataStore_alerts__SWIG_0(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime), AlertType.getCPtr(filter), limitResultsTo), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AlertLogList alerts(DateTime fromTime, DateTime toTime, AlertType filter) {
    AlertLogList ret = new AlertLogList(asapicsharpPINVOKE.EventDataStore_alerts__SWIG_1(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime), AlertType.getCPtr(filter)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AlertLogList alerts(DateTime fromTime, DateTime toTime) {
    AlertLogList ret = new AlertLogList(asapicsharpPINVOKE.EventDataStore_alerts__SWIG_2(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AlertLogList alerts(DateTime fromTime) {
    AlertLogList ret = new AlertLogList(asapicsharpPINVOKE.EventDataStore_alerts__SWIG_3(swigCPtr, DateTime.getCPtr(fromTime)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AlertLogList alerts() {
    AlertLogList ret = new AlertLogList(asapicsharpPINVOKE.EventDataStore_alerts__SWIG_4(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// categoryFilter is a plain string rather than a wrapper type. It and limitResultsTo are dropped
  /// from the end in the shorter overloads.
  /// </summary>
  public ProfilerDiffLogList profilerDiffs(DateTime fromTime, DateTime toTime, string categoryFilter, uint limitResultsTo) {
    ProfilerDiffLogList ret = new ProfilerDiffLogList(asapicsharpPINVOKE.EventDataStore_profilerDiffs__SWIG_0(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime), categoryFilter, limitResultsTo), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ProfilerDiffLogList profilerDiffs(DateTime fromTime, DateTime toTime, string categoryFilter) {
    ProfilerDiffLogList ret = new ProfilerDiffLogList(asapicsharpPINVOKE.EventDataStore_profilerDiffs__SWIG_1(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime), categoryFilter), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ProfilerDiffLogList profilerDiffs(DateTime fromTime, DateTime toTime) {
    ProfilerDiffLogList ret = new ProfilerDiffLogList(asapicsharpPINVOKE.EventDataStore_profilerDiffs__SWIG_2(swigCPtr, DateTime.getCPtr(fromTime), DateTime.getCPtr(toTime)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ProfilerDiffLogList profilerDiffs(DateTime fromTime) {
    ProfilerDiffLogList ret = new ProfilerDiffLogList(asapicsharpPINVOKE.EventDataStore_profilerDiffs__SWIG_3(swigCPtr, DateTime.getCPtr(fromTime)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ProfilerDiffLogList profilerDiffs() {
    ProfilerDiffLogList ret = new ProfilerDiffLogList(asapicsharpPINVOKE.EventDataStore_profilerDiffs__SWIG_4(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no time range or limit; the device handle is the only argument besides the store, and a
  /// null device becomes a zero handle.
  /// </summary>
  public TestRunResultLogList getRecentFails(Device device) {
    TestRunResultLogList ret = new TestRunResultLogList(asapicsharpPINVOKE.EventDataStore_getRecentFails(swigCPtr, Device.getCPtr(device)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same device argument and result list type as getRecentFails but calls a different
  /// native entry.
  /// </summary>
  public TestRunResultLogList getRecentNonPasses(Device device) {
    TestRunResultLogList ret = new TestRunResultLogList(asapicsharpPINVOKE.EventDataStore_getRecentNonPasses(swigCPtr, Device.getCPtr(device)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The time arguments are named fromTimeSpanMiddle and toTimeSpanMiddle but are marshalled
  /// exactly like the other queries' bounds. typeFilter and limitResultsTo are dropped from the end
  /// in the shorter overloads.
  /// </summary>
  public MeasurementLogList measurementLogs(DateTime fromTimeSpanMiddle, DateTime toTimeSpanMiddle, string typeFilter, uint limitResultsTo) {
    MeasurementLogList ret = new MeasurementLogList(asapicsharpPINVOKE.EventDataStore_measurementLogs__SWIG_0(swigCPtr, DateTime.getCPtr(fromTimeSpanMiddle), DateTime.getCPtr(toTimeSpanMiddle), typeFilter, limitResultsTo), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MeasurementLogList measurementLogs(DateTime fromTimeSpanMiddle, DateTime toTimeSpanMiddle, string typeFilter) {
    MeasurementLogList ret = new MeasurementLogList(asapicsharpPINVOKE.EventDataStore_measurementLogs__SWIG_1(swigCPtr, DateTime.getCPtr(fromTimeSpanMiddle), DateTime.getCPtr(toTimeSpanMiddle), typeFilter), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MeasurementLogList measurementLogs(DateTime fromTimeSpanMiddle, DateTime toTimeSpanMiddle) {
    MeasurementLogList ret = new MeasurementLogList(asapicsharpPINVOKE.EventDataStore_measurementLogs__SWIG_2(swigCPtr, DateTime.getCPtr(fromTimeSpanMiddle), DateTime.getCPtr(toTimeSpanMiddle)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MeasurementLogList measurementLogs(DateTime fromTimeSpanMiddle) {
    MeasurementLogList ret = new MeasurementLogList(asapicsharpPINVOKE.EventDataStore_measurementLogs__SWIG_3(swigCPtr, DateTime.getCPtr(fromTimeSpanMiddle)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The last overload passes only the store handle.
  /// </summary>
  public MeasurementLogList measurementLogs() {
    MeasurementLogList ret = new MeasurementLogList(asapicsharpPINVOKE.EventDataStore_measurementLogs__SWIG_4(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
