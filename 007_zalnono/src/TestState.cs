/*
 * Wraps an unmanaged test-state object behind a P/Invoke handle so managed code can create,
 * compare, look up and name states. Each instance holds a pointer and an ownership flag.
 * Construction goes through asapicsharpPINVOKE, and every later call checks SWIGPendingException
 * and rethrows any error the unmanaged side left pending. Static factories and lookups return new
 * owned wrappers, and Dispose or the finalizer releases the unmanaged object once.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class TestState : IDisposable {
  /// <summary>
  /// Integer codes passed to the unmanaged constructor; enumValue casts the returned int back to
  /// this type. TestState_MAX and TestState_UNDEFINED both equal 7, one past MODULE_STARTING_VAL,
  /// so a value of 7 compares equal to either name.
  /// </summary>
  public enum TestState_ENUM {
    ALL_VAL = 0,
    NOTSTARTED_VAL = 1,
    INITIALIZING_VAL = 2,
    RUNNING_VAL = 3,
    ABORTING_VAL = 4,
    EXITED_VAL = 5,
    MODULE_STARTING_VAL = 6,
    TestState_MAX = 7,
    TestState_UNDEFINED = 7
  }

  /// <summary>
  /// Pointer to the unmanaged object; HandleRef keeps this wrapper reachable while a P/Invoke call
  /// that uses the pointer is in progress.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the unmanaged object; Dispose clears it so deletion happens
  /// at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Shared by the public constructors and factories; passing cMemoryOwn false makes a non-owning
  /// view that Dispose will not delete.
  /// </summary>
  internal TestState(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so the unmanaged side receives a null pointer instead of
  /// this method throwing.
  /// </summary>
  internal static HandleRef getCPtr(TestState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Covers wrappers that were never disposed explicitly.
  /// </summary>
  ~TestState() {
    Dispose();
  }

  /// <summary>
  /// The lock serializes disposal with the finalizer, and zeroing the handle makes a second call a
  /// no-op. SuppressFinalize stops the finalizer from running again after an explicit Dispose.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_TestState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Builds a new owned state from an enum code; for example RUNNING_VAL is passed as the int 3.
  /// </summary>
  public TestState(TestState.TestState_ENUM enum_val) : this(asapicsharpPINVOKE.new_TestState__SWIG_0((int)enum_val), true) {
    // The unmanaged call reports failure by leaving a pending exception rather than throwing, so
    // each method checks right after the call to surface it as a managed exception.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public TestState.TestState_ENUM enumValue() {
    TestState.TestState_ENUM ret = (TestState.TestState_ENUM)asapicsharpPINVOKE.TestState_enumValue(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Equality is decided by the unmanaged operator, not by reference; a null rhs is sent as a null
  /// pointer.
  /// </summary>
  public bool operatorEquals(TestState rhs) {
    bool ret = asapicsharpPINVOKE.TestState_operatorEquals(swigCPtr, TestState.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(TestState rhs) {
    bool ret = asapicsharpPINVOKE.TestState_operatorNotEquals(swigCPtr, TestState.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Paired with getConstantByIndex so callers can enumerate the defined states.
  /// </summary>
  public static uint constantCount() {
    uint ret = asapicsharpPINVOKE.TestState_constantCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestState getConstantByIndex(uint index) {
    // Each lookup returns a new owned wrapper, which the caller should dispose.
    TestState ret = new TestState(asapicsharpPINVOKE.TestState_getConstantByIndex(index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    // The returned string handle is wrapped with ownership true and then converted to a managed
    // string.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestState_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// caseMatters is forwarded unchanged; the one-argument overload below leaves that choice to the
  /// unmanaged side.
  /// </summary>
  public static TestState getConstantByString(string value, bool caseMatters) {
    TestState ret = new TestState(asapicsharpPINVOKE.TestState_getConstantByString__SWIG_0(value, caseMatters), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestState getConstantByString(string value) {
    TestState ret = new TestState(asapicsharpPINVOKE.TestState_getConstantByString__SWIG_1(value), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string stringValue() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestState_stringValue(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every factory call allocates a fresh owned wrapper, so results should be compared with
  /// operatorEquals; == on this class compares references.
  /// </summary>
  public static TestState ALL() {
    TestState ret = new TestState(asapicsharpPINVOKE.TestState_ALL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestState NOTSTARTED() {
    TestState ret = new TestState(asapicsharpPINVOKE.TestState_NOTSTARTED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestState INITIALIZING() {
    TestState ret = new TestState(asapicsharpPINVOKE.TestState_INITIALIZING(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestState RUNNING() {
    TestState ret = new TestState(asapicsharpPINVOKE.TestState_RUNNING(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestState ABORTING() {
    TestState ret = new TestState(asapicsharpPINVOKE.TestState_ABORTING(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestState EXITED() {
    TestState ret = new TestState(asapicsharpPINVOKE.TestState_EXITED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestState MODULE_STARTING() {
    TestState ret = new TestState(asapicsharpPINVOKE.TestState_MODULE_STARTING(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The resulting object is owned by the new wrapper and is released by that wrapper's own
  /// Dispose.
  /// </summary>
  public TestState(TestState other) : this(asapicsharpPINVOKE.new_TestState__SWIG_1(TestState.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
