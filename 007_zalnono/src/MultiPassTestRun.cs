/*
 * Wraps a native multi-pass test run behind a handle. Every method forwards to asapicsharpPINVOKE
 * with that handle, then rethrows any exception the native side left pending. Per-pass queries
 * take a pass number and return that pass's result, state, error and event counts, events,
 * progress and times. Overall queries summarise the run as a whole. Most returned objects are new
 * wrappers that own their native copy and free it on Dispose. testRunSpec and m_pTestRunSpec
 * instead return non-owning views. Dispose, or the finalizer, frees the native run once, and only
 * when this wrapper owns it.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class MultiPassTestRun : IDisposable {
  /// <summary>
  /// Native handle for the run. Dispose sets it to zero, and any later call then passes a null
  /// pointer to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object. It is cleared before the delete, so a
  /// second Dispose cannot delete the object again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer. Pass cMemoryOwn false for objects the native side still
  /// owns, or Dispose will delete them.
  /// </summary>
  internal MultiPassTestRun(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives native calls the handle to use. A null wrapper maps to a zero handle instead of
  /// throwing.
  /// </summary>
  internal static HandleRef getCPtr(MultiPassTestRun obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Calls Dispose for a wrapper that was collected without being disposed. Dispose then suppresses
  /// any further finalization.
  /// </summary>
  ~MultiPassTestRun() {
    Dispose();
  }

  /// <summary>
  /// The lock makes concurrent Dispose calls delete the native object at most once. A repeated call
  /// finds a zero handle and only suppresses finalization again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_MultiPassTestRun(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The native run is created before this body runs, from the spec's handle (zero for a null
  /// spec), passes and index. If the native side raised an exception, it is thrown here after the
  /// owning wrapper has already been built.
  /// </summary>
  public MultiPassTestRun( TestRunSpec pTestRunSpec, uint passes, uint index ) : this(asapicsharpPINVOKE.new_MultiPassTestRun(TestRunSpec.getCPtr(pTestRunSpec), passes, index), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public TestRunSpec testRunSpec() {
    IntPtr cPtr = asapicsharpPINVOKE.MultiPassTestRun_testRunSpec(swigCPtr);
    // The spec is wrapped without ownership, so disposing the result leaves the native spec
    // untouched. A zero pointer becomes null.
    TestRunSpec ret = (cPtr == IntPtr.Zero) ? null : new TestRunSpec(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestResult resultForPass(uint pass) {
    // The result is wrapped as owned: each call returns a new wrapper that deletes its native
    // object on Dispose.
    TestResult ret = new TestResult(asapicsharpPINVOKE.MultiPassTestRun_resultForPass(swigCPtr, pass), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestState stateForPass(uint pass) {
    TestState ret = new TestState(asapicsharpPINVOKE.MultiPassTestRun_stateForPass(swigCPtr, pass), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint errorCountForPass(uint pass) {
    uint ret = asapicsharpPINVOKE.MultiPassTestRun_errorCountForPass(swigCPtr, pass);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool hasEventForPass(uint pass) {
    bool ret = asapicsharpPINVOKE.MultiPassTestRun_hasEventForPass(swigCPtr, pass);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned event is wrapped as owned. hasEventForPass and eventCountForPass are the shown
  /// ways to inspect a pass's events before taking one.
  /// </summary>
  public TestRunEvent removeNextEventForPass(uint pass) {
    TestRunEvent ret = new TestRunEvent(asapicsharpPINVOKE.MultiPassTestRun_removeNextEventForPass(swigCPtr, pass), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint eventCountForPass(uint pass) {
    uint ret = asapicsharpPINVOKE.MultiPassTestRun_eventCountForPass(swigCPtr, pass);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The event index comes first and the pass number second, unlike the other per-pass methods,
  /// which take the pass alone.
  /// </summary>
  public TestRunEvent eventAtForPass(uint index, uint pass) {
    TestRunEvent ret = new TestRunEvent(asapicsharpPINVOKE.MultiPassTestRun_eventAtForPass(swigCPtr, index, pass), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The percentage and the time left below are unsigned values taken straight from native. C#
  /// enforces no range or unit on them.
  /// </summary>
  public uint percentCompleteForPass(uint pass) {
    uint ret = asapicsharpPINVOKE.MultiPassTestRun_percentCompleteForPass(swigCPtr, pass);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint estimatedTimeLeftForPass(uint pass) {
    uint ret = asapicsharpPINVOKE.MultiPassTestRun_estimatedTimeLeftForPass(swigCPtr, pass);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string progressInformationForPass(uint pass) {
    // The native string arrives inside a MeldanixStringHelper created as its owner. Only the helper's
    // ToString result is kept and returned.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.MultiPassTestRun_progressInformationForPass(swigCPtr, pass), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// isPassCompleted, isPassInProgress and isPassNotStarted each make a separate native call.
  /// Reading all three means three calls, not one combined read.
  /// </summary>
  public bool isPassCompleted(uint pass) {
    bool ret = asapicsharpPINVOKE.MultiPassTestRun_isPassCompleted(swigCPtr, pass);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isPassInProgress(uint pass) {
    bool ret = asapicsharpPINVOKE.MultiPassTestRun_isPassInProgress(swigCPtr, pass);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isPassNotStarted(uint pass) {
    bool ret = asapicsharpPINVOKE.MultiPassTestRun_isPassNotStarted(swigCPtr, pass);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long startTimeForPass(uint pass) {
    long ret = asapicsharpPINVOKE.MultiPassTestRun_startTimeForPass(swigCPtr, pass);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike startTimeForPass, which returns a long, this returns an owned opaque wrapper around a
  /// native std::chrono steady_clock time point in milliseconds.
  /// </summary>
  public SWIGTYPE_p_std__chrono__time_pointT_std__chrono__steady_clock_std__chrono__milliseconds_t startTimePointForPass(uint pass) {
    SWIGTYPE_p_std__chrono__time_pointT_std__chrono__steady_clock_std__chrono__milliseconds_t ret = new SWIGTYPE_p_std__chrono__time_pointT_std__chrono__steady_clock_std__chrono__milliseconds_t(asapicsharpPINVOKE.MultiPassTestRun_startTimePointForPass(swigCPtr, pass), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long endTimeForPass(uint pass) {
    long ret = asapicsharpPINVOKE.MultiPassTestRun_endTimeForPass(swigCPtr, pass);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_std__chrono__time_pointT_std__chrono__steady_clock_std__chrono__milliseconds_t endTimePointForPass(uint pass) {
    SWIGTYPE_p_std__chrono__time_pointT_std__chrono__steady_clock_std__chrono__milliseconds_t ret = new SWIGTYPE_p_std__chrono__time_pointT_std__chrono__steady_clock_std__chrono__milliseconds_t(asapicsharpPINVOKE.MultiPassTestRun_endTimePointForPass(swigCPtr, pass), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no pass number and acts on the run in one native call. Any failure comes back as the
  /// pending exception thrown below.
  /// </summary>
  public void alignEndTimeForPasses() {
    asapicsharpPINVOKE.MultiPassTestRun_alignEndTimeForPasses(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public TestResult overallResult() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.MultiPassTestRun_overallResult(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint overallPercentComplete() {
    uint ret = asapicsharpPINVOKE.MultiPassTestRun_overallPercentComplete(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint passes() {
    uint ret = asapicsharpPINVOKE.MultiPassTestRun_passes(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint completedPasses() {
    uint ret = asapicsharpPINVOKE.MultiPassTestRun_completedPasses(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint currentPass() {
    uint ret = asapicsharpPINVOKE.MultiPassTestRun_currentPass(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint testResultTypeCount() {
    uint ret = asapicsharpPINVOKE.MultiPassTestRun_testResultTypeCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// testResultType and testResultTypeOccurrences take the same index, so one index reads both a
  /// result type and its occurrence count.
  /// </summary>
  public TestResult testResultType(uint testResultTypeIndex) {
    TestResult ret = new TestResult(asapicsharpPINVOKE.MultiPassTestRun_testResultType(swigCPtr, testResultTypeIndex), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint testResultTypeOccurrences(uint testResultTypeIndex) {
    uint ret = asapicsharpPINVOKE.MultiPassTestRun_testResultTypeOccurrences(swigCPtr, testResultTypeIndex);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString(uint indent, bool smallVersion) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.MultiPassTestRun_toString__SWIG_0(swigCPtr, indent, smallVersion), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The shorter toString overloads each call their own native entry point. They send fewer
  /// arguments and leave the omitted ones to the native side.
  /// </summary>
  public string toString(uint indent) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.MultiPassTestRun_toString__SWIG_1(swigCPtr, indent), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.MultiPassTestRun_toString__SWIG_2(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned opaque wrapper around a native std::chrono milliseconds value, not a .NET
  /// TimeSpan.
  /// </summary>
  public SWIGTYPE_p_std__chrono__milliseconds getElapsedTime() {
    SWIGTYPE_p_std__chrono__milliseconds ret = new SWIGTYPE_p_std__chrono__milliseconds(asapicsharpPINVOKE.MultiPassTestRun_getElapsedTime(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getErrorCode() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.MultiPassTestRun_getErrorCode(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setErrorCode(string str) {
    // str goes straight to native. No null or empty check happens in C#.
    asapicsharpPINVOKE.MultiPassTestRun_setErrorCode(swigCPtr, str);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isMaxTimeReached() {
    bool ret = asapicsharpPINVOKE.MultiPassTestRun_isMaxTimeReached(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestRun testRun() {
    IntPtr cPtr = asapicsharpPINVOKE.MultiPassTestRun_testRun(swigCPtr);
    // Unlike testRunSpec, the pending exception is checked before wrapping, so a failed call
    // leaves no wrapper behind. A non-null result is wrapped as owned, and the caller should
    // Dispose it.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    TestRun ret = (cPtr == IntPtr.Zero) ? null : new TestRun(cPtr, true);
    return ret;
  }

  public string testRunGuid() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.MultiPassTestRun_testRunGuid(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void updateTest(bool aborting) {
    // updateTest(bool) and updateTest() reach different native entry points. The parameterless one
    // sends no aborting flag.
    asapicsharpPINVOKE.MultiPassTestRun_updateTest__SWIG_0(swigCPtr, aborting);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void updateTest() {
    asapicsharpPINVOKE.MultiPassTestRun_updateTest__SWIG_1(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public TestRunSpec m_pTestRunSpec {
    set {
      // Only the spec's native pointer is stored, and a null spec stores a zero pointer. The C#
      // wrapper passed in is not referenced afterwards, and ownership stays with it.
      asapicsharpPINVOKE.MultiPassTestRun_m_pTestRunSpec_set(swigCPtr, TestRunSpec.getCPtr(value));
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = asapicsharpPINVOKE.MultiPassTestRun_m_pTestRunSpec_get(swigCPtr);
      // The getter wraps without ownership, matching testRunSpec.
      TestRunSpec ret = (cPtr == IntPtr.Zero) ? null : new TestRunSpec(cPtr, false);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
