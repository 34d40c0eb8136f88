/*
 * Wraps a native script object so managed code can build, configure, run and inspect it. Each
 * Script holds a HandleRef to the native instance and a flag that says whether this wrapper must
 * delete it. Every public method passes that handle to a matching asapicsharpPINVOKE entry point,
 * then checks SWIGPendingException and rethrows any exception the native side recorded. Objects
 * such as TestRunSpec, TestResult and XmlScript come back wrapped around returned pointers, and
 * each wrapper is marked either as owning its pointer or as borrowing it.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class Script : IDisposable {
  /// <summary>
  /// The HandleRef ties the native pointer to this wrapper, so the garbage collector cannot
  /// finalize the wrapper, and delete the native object, while a P/Invoke call that received it is
  /// still running. Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must free the native object. The public constructors set it;
  /// wrappers built from borrowed pointers do not. Dispose clears it before deleting, so
  /// delete_Script runs at most once per wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Shared by every constructor and by code that wraps pointers it gets back from native calls.
  /// Passing false for cMemoryOwn makes the wrapper a borrowed view: disposing it drops the handle
  /// but never deletes the native object.
  /// </summary>
  internal Script(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets callers pass a null Script without a NullReferenceException on the managed side. The
  /// native function then receives a zero pointer, and how it treats that is decided natively.
  /// </summary>
  internal static HandleRef getCPtr(Script obj) {
    if (obj != null) return obj.swigCPtr;
    return new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// If an owning Script is never disposed, the finalizer releases the native object through the
  /// same path as an explicit Dispose.
  /// </summary>
  ~Script() {
    Dispose();
  }

  /// <summary>
  /// Disposing a second time does nothing: the first call zeroes the handle, so the inner block is
  /// skipped afterwards. The lock keeps two concurrent Dispose calls on the same wrapper from both
  /// seeing a non-zero handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Clearing ownership before the delete call means a re-entrant or repeated Dispose
          // cannot reach delete_Script again for the same pointer.
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_Script(swigCPtr);
        }
        // Runs for borrowed wrappers as well, so after Dispose any further method call passes a
        // zero pointer instead of a stale one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once disposed there is nothing left for the finalizer to do, so finalization is
      // suppressed, including when Dispose was called from the finalizer itself.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a new native script that this wrapper owns. The pending-exception check runs after the
  /// chained constructor has stored the pointer. If it throws, the wrapper already owns the handle,
  /// so its finalizer can still free the native object.
  /// </summary>
  public Script() : this(asapicsharpPINVOKE.new_Script__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor: the native side builds a new object from rhs, and this wrapper owns that
  /// copy. A null rhs reaches the native call as a zero pointer.
  /// </summary>
  public Script(Script rhs) : this(asapicsharpPINVOKE.new_Script__SWIG_1(Script.getCPtr(rhs)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned Script is built with ownership false, so disposing it never deletes anything. Use
  /// referenceEquals if you need to know which native object it refers to.
  /// </summary>
  public Script operatorAssign(Script rhs) {
    Script ret = new Script(asapicsharpPINVOKE.Script_operatorAssign(swigCPtr, Script.getCPtr(rhs)), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, so no instance handle is passed. The native value is returned as an unsigned 32-bit
  /// number.
  /// </summary>
  public static uint NOT_SET_VALUE() {
    uint ret = asapicsharpPINVOKE.Script_NOT_SET_VALUE();
    // Native code cannot throw across the P/Invoke boundary, so errors are stored as a pending
    // exception. Checking right after the call means an error surfaces here and ret is discarded
    // instead of being returned.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the spec's native pointer is passed; a null spec becomes a zero pointer through
  /// TestRunSpec.getCPtr.
  /// </summary>
  public void append(TestRunSpec spec) {
    asapicsharpPINVOKE.Script_append(swigCPtr, TestRunSpec.getCPtr(spec));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The index is a uint, so negative values cannot be expressed. If the native side rejects an
  /// index, that error surfaces through the pending-exception check.
  /// </summary>
  public void insert(uint index, TestRunSpec spec) {
    asapicsharpPINVOKE.Script_insert(swigCPtr, index, TestRunSpec.getCPtr(spec));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removal is also by uint index. Borrowed wrappers previously returned from testRunSpecAtIndex
  /// point into native memory that this object manages.
  /// </summary>
  public void remove(uint index) {
    asapicsharpPINVOKE.Script_remove(swigCPtr, index);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void clearTestRunSpecs() {
    asapicsharpPINVOKE.Script_clearTestRunSpecs(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Use this count as the exclusive upper bound for testRunSpecAtIndex. For example, a count of 3
  /// allows indices 0, 1 and 2.
  /// </summary>
  public uint testRunSpecCount() {
    uint ret = asapicsharpPINVOKE.Script_testRunSpecCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned TestRunSpec is a borrowed view built with ownership false; disposing it frees
  /// nothing. Its usefulness depends on the native script that holds the spec.
  /// </summary>
  public TestRunSpec testRunSpecAtIndex(uint index) {
    TestRunSpec ret = new TestRunSpec(asapicsharpPINVOKE.Script_testRunSpecAtIndex(swigCPtr, index), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint multiPassTestRunCount() {
    uint ret = asapicsharpPINVOKE.Script_multiPassTestRunCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same borrowed-wrapper rule as testRunSpecAtIndex; pair it with multiPassTestRunCount to bound
  /// the index.
  /// </summary>
  public MultiPassTestRun multiPassTestRunAtIndex(uint index) {
    MultiPassTestRun ret = new MultiPassTestRun(asapicsharpPINVOKE.Script_multiPassTestRunAtIndex__SWIG_0(swigCPtr, index), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The managed string is marshalled to native code for parsing. Parse failures surface as an
  /// exception through the pending check, not as a return value.
  /// </summary>
  public void loadFromString(string xmlScript) {
    asapicsharpPINVOKE.Script_loadFromString(swigCPtr, xmlScript);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Failure can show up two ways: as a false return, or as an exception raised through the pending
  /// check.
  /// </summary>
  public bool save(string fileName) {
    bool ret = asapicsharpPINVOKE.Script_save(swigCPtr, fileName);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The output goes into the caller's string reference through its native pointer, so the caller
  /// must create that reference and keep it alive for this call.
  /// </summary>
  public void saveToString(meldanix.MeldanixStringReference xmlScriptString) {
    asapicsharpPINVOKE.Script_saveToString(swigCPtr, meldanix.MeldanixStringReference.getNativePtr(xmlScriptString));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void sendMissingItemMessages() {
    asapicsharpPINVOKE.Script_sendMissingItemMessages(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void sendMissingRequiredDevicesMessages() {
    asapicsharpPINVOKE.Script_sendMissingRequiredDevicesMessages(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a borrowed XmlScript view (ownership false). Compare loadFromScript, which hands an
  /// XmlScript back to the native side.
  /// </summary>
  public XmlScript getXmlScript() {
    XmlScript ret = new XmlScript(asapicsharpPINVOKE.Script_getXmlScript__SWIG_0(swigCPtr), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void run() {
    asapicsharpPINVOKE.Script_run(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native bool unchanged; the wrapper does not interpret it.
  /// </summary>
  public bool abort() {
    bool ret = asapicsharpPINVOKE.Script_abort(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both arguments are passed as native pointers; passing null for either sends a zero pointer.
  /// </summary>
  public void abortTestRun(MultiPassTestRun mptr, TestResult forcedResult) {
    asapicsharpPINVOKE.Script_abortTestRun(swigCPtr, MultiPassTestRun.getCPtr(mptr), TestResult.getCPtr(forcedResult));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each limit setter below passes its uint straight through without validation, so 0 and
  /// uint.MaxValue reach the native side unchanged.
  /// </summary>
  public void setMaxTimePerPassInSeconds(uint tTimeSeconds) {
    asapicsharpPINVOKE.Script_setMaxTimePerPassInSeconds(swigCPtr, tTimeSeconds);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setMinTimePerTestInSeconds(uint tTimeSeconds) {
    asapicsharpPINVOKE.Script_setMinTimePerTestInSeconds(swigCPtr, tTimeSeconds);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setMaxTimeInSeconds(uint tTimeSeconds) {
    asapicsharpPINVOKE.Script_setMaxTimeInSeconds(swigCPtr, tTimeSeconds);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setErrorLimit(uint uErrorLimit) {
    asapicsharpPINVOKE.Script_setErrorLimit(swigCPtr, uErrorLimit);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setPasses(uint uPasses) {
    asapicsharpPINVOKE.Script_setPasses(swigCPtr, uPasses);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The text setters below marshal the managed string for the call. The matching getters return
  /// new managed strings rather than the same instance.
  /// </summary>
  public void setName(string name) {
    asapicsharpPINVOKE.Script_setName(swigCPtr, name);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDescription(string description) {
    asapicsharpPINVOKE.Script_setDescription(swigCPtr, description);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setProductVersion(string productVersion) {
    asapicsharpPINVOKE.Script_setProductVersion(swigCPtr, productVersion);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setScriptVersion(string scriptVersion) {
    asapicsharpPINVOKE.Script_setScriptVersion(swigCPtr, scriptVersion);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The three add methods below each register a TestResult with the native script. Their counts
  /// and AtIndex accessors further down read those lists back.
  /// </summary>
  public void addHaltOnResult(TestResult result) {
    asapicsharpPINVOKE.Script_addHaltOnResult(swigCPtr, TestResult.getCPtr(result));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addHaltOnAllResultsExcept(TestResult result) {
    asapicsharpPINVOKE.Script_addHaltOnAllResultsExcept(swigCPtr, TestResult.getCPtr(result));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addSkipDevicesOnResult(TestResult result) {
    asapicsharpPINVOKE.Script_addSkipDevicesOnResult(swigCPtr, TestResult.getCPtr(result));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setMsgBoxSupported(bool bSupported) {
    asapicsharpPINVOKE.Script_setMsgBoxSupported(swigCPtr, bSupported);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the native pointer of the Prompting object is passed; the managed wrapper is not stored
  /// here.
  /// </summary>
  public void setPrompting(Prompting prompting) {
    asapicsharpPINVOKE.Script_setPrompting(swigCPtr, Prompting.getCPtr(prompting));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setEjectOpticalsAtEnd(bool ejectOpticals) {
    asapicsharpPINVOKE.Script_setEjectOpticalsAtEnd(swigCPtr, ejectOpticals);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the observer's native pointer crosses the boundary. Nothing in this class keeps a
  /// reference to the managed observer object, so the caller must keep it reachable for as long as
  /// it stays registered.
  /// </summary>
  public void registerScriptObserver(ScriptObserver observer) {
    asapicsharpPINVOKE.Script_registerScriptObserver(swigCPtr, ScriptObserver.getCPtr(observer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Pass the same observer instance used for registration, so the native side receives the same
  /// pointer.
  /// </summary>
  public void unregisterScriptObserver(ScriptObserver observer) {
    asapicsharpPINVOKE.Script_unregisterScriptObserver(swigCPtr, ScriptObserver.getCPtr(observer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void registerTestRunObserver(TestRunObserver observer) {
    asapicsharpPINVOKE.Script_registerTestRunObserver(swigCPtr, TestRunObserver.getCPtr(observer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void unregisterTestRunObserver(TestRunObserver observer) {
    asapicsharpPINVOKE.Script_unregisterTestRunObserver(swigCPtr, TestRunObserver.getCPtr(observer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The verifier is an opaque wrapped native shared-pointer type; only its pointer is handed over.
  /// </summary>
  public void setScriptVerifier(SWIGTYPE_p_std__shared_ptrT_zalnono5__IScriptVerifier_const_t verifier) {
    asapicsharpPINVOKE.Script_setScriptVerifier(swigCPtr, SWIGTYPE_p_std__shared_ptrT_zalnono5__IScriptVerifier_const_t.getCPtr(verifier));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setIgnoreMaxTimeExceeded(bool ignore) {
    asapicsharpPINVOKE.Script_setIgnoreMaxTimeExceeded(swigCPtr, ignore);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The getters below return the native uint unchanged; the wrapper applies no unit conversion.
  /// </summary>
  public uint maxTimePerPassInSeconds() {
    uint ret = asapicsharpPINVOKE.Script_maxTimePerPassInSeconds(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint minTimePerTestInSeconds() {
    uint ret = asapicsharpPINVOKE.Script_minTimePerTestInSeconds(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint maxTimeInSeconds() {
    uint ret = asapicsharpPINVOKE.Script_maxTimeInSeconds(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint elapsedTimeInSeconds() {
    uint ret = asapicsharpPINVOKE.Script_elapsedTimeInSeconds(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike elapsedTimeInSeconds, this returns a wrapper built with ownership true around a native
  /// duration. Disposing it releases that native value, and otherwise its finalizer does.
  /// </summary>
  public SWIGTYPE_p_std__chrono__milliseconds elapsedTime() {
    SWIGTYPE_p_std__chrono__milliseconds ret = new SWIGTYPE_p_std__chrono__milliseconds(asapicsharpPINVOKE.Script_elapsedTime(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint errorLimit() {
    uint ret = asapicsharpPINVOKE.Script_errorLimit(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string name() {
    // The native string comes back inside a helper that owns it (ownership true) and is converted
    // to a managed string with ToString. The method returns that managed copy.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Script_name(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string description() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Script_description(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string productVersion() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Script_productVersion(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string scriptVersion() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Script_scriptVersion(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint errorCount() {
    uint ret = asapicsharpPINVOKE.Script_errorCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint passes() {
    uint ret = asapicsharpPINVOKE.Script_passes(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint haltOnResultCount() {
    uint ret = asapicsharpPINVOKE.Script_haltOnResultCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a borrowed TestResult (ownership false). Valid indices run from 0 up to, but not
  /// including, haltOnResultCount.
  /// </summary>
  public TestResult haltOnResultAtIndex(uint index) {
    TestResult ret = new TestResult(asapicsharpPINVOKE.Script_haltOnResultAtIndex(swigCPtr, index), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint haltOnAllResultsExceptCount() {
    uint ret = asapicsharpPINVOKE.Script_haltOnAllResultsExceptCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Borrowed view indexed the same way, bounded by haltOnAllResultsExceptCount.
  /// </summary>
  public TestResult haltOnAllResultsExceptAtIndex(uint index) {
    TestResult ret = new TestResult(asapicsharpPINVOKE.Script_haltOnAllResultsExceptAtIndex(swigCPtr, index), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint skipDevicesOnResultCount() {
    uint ret = asapicsharpPINVOKE.Script_skipDevicesOnResultCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Borrowed view indexed the same way, bounded by skipDevicesOnResultCount.
  /// </summary>
  public TestResult skipDevicesOnResultAtIndex(uint index) {
    TestResult ret = new TestResult(asapicsharpPINVOKE.Script_skipDevicesOnResultAtIndex(swigCPtr, index), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool promptingEnabled() {
    bool ret = asapicsharpPINVOKE.Script_promptingEnabled(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ejectOpticalsAtEnd() {
    bool ret = asapicsharpPINVOKE.Script_ejectOpticalsAtEnd(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint currentPass() {
    uint ret = asapicsharpPINVOKE.Script_currentPass(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null test reaches the native side as a zero pointer through Test.getCPtr.
  /// </summary>
  public bool isTestRunning(Test test) {
    bool ret = asapicsharpPINVOKE.Script_isTestRunning(swigCPtr, Test.getCPtr(test));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool msgBoxSupported() {
    bool ret = asapicsharpPINVOKE.Script_msgBoxSupported(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestResult result() {
    // Unlike the AtIndex accessors, result and state return wrappers that own their native values
    // (ownership true), so disposing them frees native memory.
    TestResult ret = new TestResult(asapicsharpPINVOKE.Script_result(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestState state() {
    TestState ret = new TestState(asapicsharpPINVOKE.Script_state(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two overloads call separate native entry points. This one lets the caller choose
  /// bForceRecalculate; the parameterless one leaves the choice to the native side.
  /// </summary>
  public uint percentComplete(bool bForceRecalculate) {
    uint ret = asapicsharpPINVOKE.Script_percentComplete__SWIG_0(swigCPtr, bForceRecalculate);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint percentComplete() {
    uint ret = asapicsharpPINVOKE.Script_percentComplete__SWIG_1(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string finalSummary() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Script_finalSummary(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ignoreMaxTimeExceeded() {
    bool ret = asapicsharpPINVOKE.Script_ignoreMaxTimeExceeded(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// aborted, maxTimeReached, testMaxTimeReached and testSetMaxTimeReached are called for their
  /// effect only. They return nothing, and errors come back only through the pending check.
  /// </summary>
  public void aborted() {
    asapicsharpPINVOKE.Script_aborted(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void maxTimeReached() {
    asapicsharpPINVOKE.Script_maxTimeReached(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void testMaxTimeReached(MultiPassTestRun mptr) {
    asapicsharpPINVOKE.Script_testMaxTimeReached(swigCPtr, MultiPassTestRun.getCPtr(mptr));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void testSetMaxTimeReached(TestRunGroup group) {
    asapicsharpPINVOKE.Script_testSetMaxTimeReached(swigCPtr, TestRunGroup.getCPtr(group));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returned as a signed 64-bit long exactly as the native side gives it; no conversion to a
  /// DateTime is done here.
  /// </summary>
  public long beginningTimeStamp() {
    long ret = asapicsharpPINVOKE.Script_beginningTimeStamp(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the MultiPassTestRun by native pointer; a null argument becomes a zero pointer.
  /// </summary>
  public void checkResultConditions(MultiPassTestRun mtr) {
    asapicsharpPINVOKE.Script_checkResultConditions(swigCPtr, MultiPassTestRun.getCPtr(mtr));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isParallelOrMinTimePerTest() {
    bool ret = asapicsharpPINVOKE.Script_isParallelOrMinTimePerTest(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compares the native objects behind the two wrappers, not the C# references. Two distinct
  /// wrappers, such as an owner and the borrowed wrapper from operatorAssign, can therefore be
  /// checked for native identity.
  /// </summary>
  public bool referenceEquals(Script that) {
    bool ret = asapicsharpPINVOKE.Script_referenceEquals(swigCPtr, Script.getCPtr(that));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Loads from a file path marshalled as a string. File or parse errors surface through the
  /// pending-exception check.
  /// </summary>
  public void loadFromFile(string file) {
    asapicsharpPINVOKE.Script_loadFromFile(swigCPtr, file);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads from an XmlScript, for example one obtained from getXmlScript, passed by native pointer;
  /// null becomes a zero pointer.
  /// </summary>
  public void loadFromScript(XmlScript script) {
    asapicsharpPINVOKE.Script_loadFromScript(swigCPtr, XmlScript.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
