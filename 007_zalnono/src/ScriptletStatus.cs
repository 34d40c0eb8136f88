/*
 * Wraps a native status object behind a pointer and forwards every query, comparison and lookup to
 * native entry points. Instances come from the enum constructor, the copy constructor, index or
 * name lookup, or one static factory per status. Each of these produces a wrapper that owns its
 * native object. After every native call, the code checks for an exception that the native side
 * left pending and rethrows it in managed code. Dispose or the finalizer releases the owned object
 * exactly once.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class ScriptletStatus : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each P/Invoke call, so the finalizer
  /// cannot free the native object while a call is still using it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. When false, the pointer is borrowed and is only
  /// dropped.
  /// </summary>
  protected bool swigCMemOwn;

  internal ScriptletStatus(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero pointer, so null arguments reach native code as null rather than
  /// throwing here.
  /// </summary>
  internal static HandleRef getCPtr(ScriptletStatus obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScriptletStatus() {
    Dispose();
  }
  
  /// <summary>
  /// The method is idempotent. The owned flag is cleared before the delete, and the handle is
  /// zeroed afterwards, so a second call from code or from the finalizer finds a zero handle and
  /// does nothing. Any method called after disposal passes a zero pointer to native code.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_ScriptletStatus(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The enum is passed as its integer value. Reordering the enum members therefore changes which
  /// status the native side builds.
  /// </summary>
  public ScriptletStatus(ScriptletStatus_ENUM enum_val) : this(asapicsharpPINVOKE.new_ScriptletStatus__SWIG_0((int)enum_val), true) {
    // A native failure is recorded rather than raised, so each call must check for it right away,
    // or the error surfaces on some later unrelated call.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public ScriptletStatus_ENUM enumValue() {
    ScriptletStatus_ENUM ret = (ScriptletStatus_ENUM)asapicsharpPINVOKE.ScriptletStatus_enumValue(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The comparison is done on the native values, so two separately created wrappers for the same
  /// status are equal here, even though reference equality says otherwise.
  /// </summary>
  public bool operatorEquals(ScriptletStatus rhs) {
    bool ret = asapicsharpPINVOKE.ScriptletStatus_operatorEquals(swigCPtr, ScriptletStatus.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(ScriptletStatus rhs) {
    bool ret = asapicsharpPINVOKE.ScriptletStatus_operatorNotEquals(swigCPtr, ScriptletStatus.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Indexes 0 to constantCount() minus 1 are the ones meant for getConstantByIndex.
  /// </summary>
  public static uint constantCount() {
    uint ret = asapicsharpPINVOKE.ScriptletStatus_constantCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every call allocates a new owned wrapper, so callers that loop over all constants should
  /// dispose each result.
  /// </summary>
  public static ScriptletStatus getConstantByIndex(uint index) {
    ScriptletStatus ret = new ScriptletStatus(asapicsharpPINVOKE.ScriptletStatus_getConstantByIndex(index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ScriptletStatus_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// caseMatters is passed through unchanged. When it is false, "loaded" and "LOADED" are looked up
  /// as the same name.
  /// </summary>
  public static ScriptletStatus getConstantByString(string value, bool caseMatters) {
    ScriptletStatus ret = new ScriptletStatus(asapicsharpPINVOKE.ScriptletStatus_getConstantByString__SWIG_0(value, caseMatters), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload calls its own native entry point, whose case rule is set on the native side.
  /// </summary>
  public static ScriptletStatus getConstantByString(string value) {
    ScriptletStatus ret = new ScriptletStatus(asapicsharpPINVOKE.ScriptletStatus_getConstantByString__SWIG_1(value), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string stringValue() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ScriptletStatus_stringValue(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This and the other status factories return a fresh owned instance on each call rather than a
  /// shared one, so use operatorEquals to compare them.
  /// </summary>
  public static ScriptletStatus NOT_SET() {
    ScriptletStatus ret = new ScriptletStatus(asapicsharpPINVOKE.ScriptletStatus_NOT_SET(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ScriptletStatus LOADED() {
    ScriptletStatus ret = new ScriptletStatus(asapicsharpPINVOKE.ScriptletStatus_LOADED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ScriptletStatus UNLOADED() {
    ScriptletStatus ret = new ScriptletStatus(asapicsharpPINVOKE.ScriptletStatus_UNLOADED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ScriptletStatus VIEWED() {
    ScriptletStatus ret = new ScriptletStatus(asapicsharpPINVOKE.ScriptletStatus_VIEWED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ScriptletStatus CLICKED() {
    ScriptletStatus ret = new ScriptletStatus(asapicsharpPINVOKE.ScriptletStatus_CLICKED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ScriptletStatus MOUSE_OVER() {
    ScriptletStatus ret = new ScriptletStatus(asapicsharpPINVOKE.ScriptletStatus_MOUSE_OVER(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ScriptletStatus DESTINATION_LAUNCHED() {
    ScriptletStatus ret = new ScriptletStatus(asapicsharpPINVOKE.ScriptletStatus_DESTINATION_LAUNCHED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is a deep copy through native code, and the new wrapper owns the copy independently of
  /// other. A null other is passed as a zero pointer.
  /// </summary>
  public ScriptletStatus(ScriptletStatus other) : this(asapicsharpPINVOKE.new_ScriptletStatus__SWIG_1(ScriptletStatus.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The members run from 0 to 6. ScriptletStatus_MAX is 7, the number of real statuses, and
  /// ScriptletStatus_UNDEFINED shares that value, so 7 maps to both names.
  /// </summary>
  public enum ScriptletStatus_ENUM {
    NOT_SET_VAL,
    LOADED_VAL,
    UNLOADED_VAL,
    VIEWED_VAL,
    CLICKED_VAL,
    MOUSE_OVER_VAL,
    DESTINATION_LAUNCHED_VAL,
    ScriptletStatus_MAX,
    ScriptletStatus_UNDEFINED = ScriptletStatus_MAX
  }
}

}
