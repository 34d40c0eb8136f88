/*
 * Wraps a native enumerated alert category, so values can be created from AlertType_ENUM,
 * compared, converted to and from strings and listed by index. The managed enum and the native
 * object convert through int casts in both directions, so the two numberings must match. The
 * static helpers, both the named factories and the index or string lookups, each return a new
 * wrapper that owns its native object. Nothing is cached, so equality must go through
 * operatorEquals, not reference comparison. Dispose, also reached from the finalizer, deletes the
 * native object only when this wrapper owns it.
 */
namespace zalnono {
 
using System;
using System.Runtime.InteropServices;

using meldanix;
public class AlertType : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper alive across each native call, so the finalizer cannot free the
  /// object in the middle of one.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AlertType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero pointer, so operatorEquals(null) hands the native side a null operand.
  /// </summary>
  internal static HandleRef getCPtr(AlertType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AlertType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so a repeated Dispose only drops the handle.
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_AlertType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The member is sent as its int value; for example, OS_CRASH_VAL is the fifth member and crosses
  /// as 4.
  /// </summary>
  public AlertType(AlertType.AlertType_ENUM enum_val) : this(asapicsharpPINVOKE.new_AlertType__SWIG_0((int)enum_val), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public AlertType.AlertType_ENUM enumValue() {
    // The native int is cast back without validation, so a number outside the declared members
    // still becomes an AlertType_ENUM value.
    AlertType.AlertType_ENUM ret = (AlertType.AlertType_ENUM)asapicsharpPINVOKE.AlertType_enumValue(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compares through the native operator, because two wrappers for the same category are distinct
  /// managed objects.
  /// </summary>
  public bool operatorEquals(AlertType rhs) {
    bool ret = asapicsharpPINVOKE.AlertType_operatorEquals(swigCPtr, AlertType.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(AlertType rhs) {
    bool ret = asapicsharpPINVOKE.AlertType_operatorNotEquals(swigCPtr, AlertType.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pair this count with getConstantByIndex, keeping the index below it; neither method checks the
  /// index on the managed side.
  /// </summary>
  public static uint constantCount() {
    uint ret = asapicsharpPINVOKE.AlertType_constantCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call allocates a new owning wrapper, even for an index that was already read.
  /// </summary>
  public static AlertType getConstantByIndex(uint index) {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_getConstantByIndex(index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// toString and stringValue are separate native calls; each converts the returned native string
  /// to a managed string at once.
  /// </summary>
  public string toString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.AlertType_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The match is done natively, and caseMatters is passed along to decide whether letter case must
  /// agree.
  /// </summary>
  public static AlertType getConstantByString(string value, bool caseMatters) {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_getConstantByString__SWIG_0(value, caseMatters), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The one-argument form calls a separate native overload, so its case handling is decided there.
  /// </summary>
  public static AlertType getConstantByString(string value) {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_getConstantByString__SWIG_1(value), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string stringValue() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.AlertType_stringValue(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Numbered from 0 in declaration order: ALL_VAL is 0, CRITICAL_VAL is 15 and AlertType_MAX is
  /// 16, one past the last real member.
  /// </summary>
  public enum AlertType_ENUM {
    ALL_VAL,
    HARDWARE_ISSUE_VAL,
    DRIVER_ISSUE_VAL,
    OS_ISSUE_VAL,
    OS_CRASH_VAL,
    OS_UNEXPECTED_SHUTDOWN_VAL,
    OS_STARTUP_TIME_VAL,
    OS_SHUTDOWN_TIME_VAL,
    OS_SLEEP_TIME_VAL,
    OS_HIBERNATE_TIME_VAL,
    OS_CRITICAL_THERMAL_EVENT_VAL,
    SOFTWARE_ISSUE_VAL,
    APPLICATION_CRASH_VAL,
    APPLICATION_HANG_VAL,
    MESSAGE_VAL,
    CRITICAL_VAL,
    AlertType_MAX,
    /// <summary>
    /// Shares the value 16 with AlertType_MAX, so enumValue cannot tell these two names apart.
    /// </summary>
    AlertType_UNDEFINED = AlertType_MAX
  }

  /// <summary>
  /// Each named factory calls its own native accessor and returns a fresh owning wrapper, so ALL()
  /// == ALL() is false, while ALL().operatorEquals(ALL()) compares the native values.
  /// </summary>
  public static AlertType ALL() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_ALL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType HARDWARE_ISSUE() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_HARDWARE_ISSUE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType DRIVER_ISSUE() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_DRIVER_ISSUE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType OS_ISSUE() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_OS_ISSUE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType OS_CRASH() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_OS_CRASH(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType OS_UNEXPECTED_SHUTDOWN() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_OS_UNEXPECTED_SHUTDOWN(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType OS_STARTUP_TIME() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_OS_STARTUP_TIME(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType OS_SHUTDOWN_TIME() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_OS_SHUTDOWN_TIME(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType OS_SLEEP_TIME() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_OS_SLEEP_TIME(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType OS_HIBERNATE_TIME() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_OS_HIBERNATE_TIME(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType OS_CRITICAL_THERMAL_EVENT() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_OS_CRITICAL_THERMAL_EVENT(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType SOFTWARE_ISSUE() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_SOFTWARE_ISSUE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType APPLICATION_CRASH() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_APPLICATION_CRASH(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType APPLICATION_HANG() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_APPLICATION_HANG(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType MESSAGE() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_MESSAGE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertType CRITICAL() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertType_CRITICAL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a new native object from other and owns it; a null other is sent as a zero pointer.
  /// </summary>
  public AlertType(AlertType other) : this(asapicsharpPINVOKE.new_AlertType__SWIG_1(AlertType.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
