/*
 * Wraps one native test run spec in a managed object that holds its pointer and forwards every
 * setter and getter to a matching asapicsharpPINVOKE entry point. Each call passes swigCPtr, then
 * checks SWIGPendingException and rethrows any error the native side queued, so a native failure
 * surfaces as a managed exception right after the call. Objects built through the public
 * constructors own their native memory and free it once, through Dispose or the finalizer. Getters
 * that return wrapped native objects choose ownership per call: device, test, parameter,
 * parameterAtIndex and sysinfoCheck results own their pointers, while multiPassTestRun does not.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class TestRunSpec : IDisposable {
  /// <summary>
  /// Native pointer paired with this object, so the wrapper stays reachable for the length of each
  /// P/Invoke call that receives it; it becomes IntPtr.Zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object; it is cleared before the delete so a repeated
  /// Dispose cannot delete it twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer as is; cMemoryOwn decides whether this wrapper frees it
  /// later.
  /// </summary>
  internal TestRunSpec(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null argument becomes a zero pointer
  /// rather than a managed exception.
  /// </summary>
  internal static HandleRef getCPtr(TestRunSpec obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~TestRunSpec() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on the instance stops two Dispose calls, or a Dispose and the finalizer, from racing
    // on the same handle.
    lock(this) {
      // A zero handle means this object is already disposed, so later calls only suppress
      // finalization again.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_TestRunSpec(swigCPtr);
        }
        // Zeroed for non-owning wrappers too; any method called afterwards passes a zero pointer
        // to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The new native object is owned by this wrapper. A null device or test reaches native code as a
  /// zero pointer through getCPtr.
  /// </summary>
  public TestRunSpec(Device device, Test test) : this(asapicsharpPINVOKE.new_TestRunSpec__SWIG_0(Device.getCPtr(device), Test.getCPtr(test)), true) {
    // Native errors are queued instead of thrown across the boundary; this check turns a queued
    // error into a managed exception, and every method below repeats it after its call.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the two-argument form but also passes the arg2 handle; sysinfoCheck returns an owning
  /// wrapper of what native code gives back.
  /// </summary>
  public TestRunSpec(Device device, Test test, SWIGTYPE_p_meldanix__SmartPointersT_zalnono5__SysinfoCheckMatch_t__SharedPointerSafe arg2) : this(asapicsharpPINVOKE.new_TestRunSpec__SWIG_1(Device.getCPtr(device), Test.getCPtr(test), SWIGTYPE_p_meldanix__SmartPointersT_zalnono5__SysinfoCheckMatch_t__SharedPointerSafe.getCPtr(arg2)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool testHasSetting(string settingKey) {
    // If an error is pending, the result is dropped and the exception is thrown instead.
    bool ret = asapicsharpPINVOKE.TestRunSpec_testHasSetting(swigCPtr, settingKey);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void applySetting(ScriptTestSetting testSetting) {
    asapicsharpPINVOKE.TestRunSpec_applySetting(swigCPtr, ScriptTestSetting.getCPtr(testSetting));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unsigned, so negative limits cannot be passed from here; the value is read back by minTime.
  /// </summary>
  public void applyMinTime(uint minTime) {
    asapicsharpPINVOKE.TestRunSpec_applyMinTime(swigCPtr, minTime);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void applyMaxTime(uint maxTime) {
    asapicsharpPINVOKE.TestRunSpec_applyMaxTime(swigCPtr, maxTime);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read back with promptingEnabled; promptingEnabledSet is a separate query.
  /// </summary>
  public void applyPromptingEnabled(bool prompt) {
    asapicsharpPINVOKE.TestRunSpec_applyPromptingEnabled(swigCPtr, prompt);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setParameter(TestParameter parameter, Value value) {
    asapicsharpPINVOKE.TestRunSpec_setParameter(swigCPtr, TestParameter.getCPtr(parameter), Value.getCPtr(value));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes the parameter object, not a key string as parameter does.
  /// </summary>
  public void removeParameter(TestParameter parameter) {
    asapicsharpPINVOKE.TestRunSpec_removeParameter(swigCPtr, TestParameter.getCPtr(parameter));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setIsParallel(bool isParallel) {
    asapicsharpPINVOKE.TestRunSpec_setIsParallel(swigCPtr, isParallel);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read back by errorLimit.
  /// </summary>
  public void setErrorLimit(uint errorLimit) {
    asapicsharpPINVOKE.TestRunSpec_setErrorLimit(swigCPtr, errorLimit);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setMessageBoxSupported(bool bMessageBoxSupported) {
    asapicsharpPINVOKE.TestRunSpec_setMessageBoxSupported(swigCPtr, bMessageBoxSupported);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setEnabled(bool bEnable) {
    asapicsharpPINVOKE.TestRunSpec_setEnabled(swigCPtr, bEnable);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the returned pointer with ownership, so disposing the returned Device frees that native
  /// object; a zero pointer yields null.
  /// </summary>
  public Device device() {
    IntPtr cPtr = asapicsharpPINVOKE.TestRunSpec_device(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
  }

  /// <summary>
  /// Same ownership rule as device: an owning Test wrapper, or null for a zero pointer.
  /// </summary>
  public Test test() {
    IntPtr cPtr = asapicsharpPINVOKE.TestRunSpec_test(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Test(cPtr, true);
  }

  public TestParameter parameter(string parameterKey) {
    // Always builds an owning wrapper, even for a zero pointer, so a caller never gets null here.
    TestParameter ret = new TestParameter(asapicsharpPINVOKE.TestRunSpec_parameter(swigCPtr, parameterKey), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint parameterCount() {
    uint ret = asapicsharpPINVOKE.TestRunSpec_parameterCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pairs with parameterCount for iteration; the index is passed on unchecked, and the result is
  /// an owning wrapper built without a zero check.
  /// </summary>
  public TestParameter parameterAtIndex(uint index) {
    TestParameter ret = new TestParameter(asapicsharpPINVOKE.TestRunSpec_parameterAtIndex(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint minTime() {
    uint ret = asapicsharpPINVOKE.TestRunSpec_minTime(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint maxTime() {
    uint ret = asapicsharpPINVOKE.TestRunSpec_maxTime(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A limit separate from applyMaxTime; it is read back by testSetMaxTime, not by maxTime.
  /// </summary>
  public void applyTestSetMaxTime(uint maxTime) {
    asapicsharpPINVOKE.TestRunSpec_applyTestSetMaxTime(swigCPtr, maxTime);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint testSetMaxTime() {
    uint ret = asapicsharpPINVOKE.TestRunSpec_testSetMaxTime(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isParallel() {
    bool ret = asapicsharpPINVOKE.TestRunSpec_isParallel(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint errorLimit() {
    uint ret = asapicsharpPINVOKE.TestRunSpec_errorLimit(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool messageBoxSupported() {
    bool ret = asapicsharpPINVOKE.TestRunSpec_messageBoxSupported(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read back by testSetIndex; indexInScript and idInScript are separate values and have no setter
  /// in this class.
  /// </summary>
  public void setTestSetIndex(uint index) {
    asapicsharpPINVOKE.TestRunSpec_setTestSetIndex(swigCPtr, index);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint testSetIndex() {
    uint ret = asapicsharpPINVOKE.TestRunSpec_testSetIndex(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint indexInScript() {
    uint ret = asapicsharpPINVOKE.TestRunSpec_indexInScript(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint idInScript() {
    uint ret = asapicsharpPINVOKE.TestRunSpec_idInScript(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool enabled() {
    bool ret = asapicsharpPINVOKE.TestRunSpec_enabled(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool promptingEnabled() {
    bool ret = asapicsharpPINVOKE.TestRunSpec_promptingEnabled(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool promptingEnabledSet() {
    bool ret = asapicsharpPINVOKE.TestRunSpec_promptingEnabledSet(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes all observers at once; this class offers no way to remove a single one.
  /// </summary>
  public void clearTestRunObservers() {
    asapicsharpPINVOKE.TestRunSpec_clearTestRunObservers(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Observers can only be added one at a time here or all cleared through clearTestRunObservers.
  /// </summary>
  public void registerTestRunObserver(TestRunObserver observer) {
    asapicsharpPINVOKE.TestRunSpec_registerTestRunObserver(swigCPtr, TestRunObserver.getCPtr(observer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public MultiPassTestRun multiPassTestRun() {
    IntPtr cPtr = asapicsharpPINVOKE.TestRunSpec_multiPassTestRun(swigCPtr);
    // Wrapped without ownership, so disposing the result never frees the native object. Unlike the
    // other getters, the wrapper is built before the pending-error check.
    MultiPassTestRun ret = (cPtr == IntPtr.Zero) ? null : new MultiPassTestRun(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_meldanix__SmartPointersT_zalnono5__SysinfoCheckMatch_t__SharedPointerSafe sysinfoCheck() {
    // Owning wrapper built without a zero check, like parameter.
    SWIGTYPE_p_meldanix__SmartPointersT_zalnono5__SysinfoCheckMatch_t__SharedPointerSafe ret = new SWIGTYPE_p_meldanix__SmartPointersT_zalnono5__SysinfoCheckMatch_t__SharedPointerSafe(asapicsharpPINVOKE.TestRunSpec_sysinfoCheck(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a separate owning native object from other; a null other passes a zero pointer.
  /// </summary>
  public TestRunSpec(TestRunSpec other) : this(asapicsharpPINVOKE.new_TestRunSpec__SWIG_2(TestRunSpec.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
