/*
 * Wraps one native tip-type value behind managed methods and static factories for each kind of
 * tip. Every wrapper holds a native pointer plus an ownership flag. Each native call is followed
 * by a check for a pending native error, which is rethrown as a managed exception. Values come
 * from the enum constructor, the copy constructor, a name or index lookup, or a named factory.
 * Every wrapper they return owns its native object and must be disposed, either explicitly or by
 * the finalizer.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;
using meldanix;

public class TipType : IDisposable {
  /// <summary>
  /// The HandleRef keeps this wrapper reachable while a native call that was handed the pointer is
  /// still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose must delete the native object. When false, the native side keeps ownership
  /// and only the handle is dropped.
  /// </summary>
  protected bool swigCMemOwn;

  internal TipType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TipType obj) {
    // A null wrapper becomes a zero pointer, so the native comparison and copy functions receive a
    // null object rather than a managed exception being raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~TipType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Zeroing the handle below makes a second Dispose, or a later finalizer run, a no-op.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete, so the object can never be deleted
          // twice.
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_TipType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so an undisposed non-owning wrapper is also
      // taken off the finalizer queue.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The enum is passed to native code as its plain integer position; for example, URL_TIP_VAL is
  /// sent as 2.
  /// </summary>
  public TipType(TipType_ENUM enum_val) : this(asapicsharpPINVOKE.new_TipType__SWIG_0((int)enum_val), true) {
    // The pending-error check must follow every native call, or a native failure would be silently
    // lost.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public TipType_ENUM enumValue() {
    TipType_ENUM ret = (TipType_ENUM)asapicsharpPINVOKE.TipType_enumValue(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compares the native values. C# == on two TipType wrappers compares references instead, so two
  /// separate URL_TIP() results are unequal under == but equal here.
  /// </summary>
  public bool operatorEquals(TipType rhs) {
    bool ret = asapicsharpPINVOKE.TipType_operatorEquals(swigCPtr, TipType.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(TipType rhs) {
    bool ret = asapicsharpPINVOKE.TipType_operatorNotEquals(swigCPtr, TipType.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint constantCount() {
    uint ret = asapicsharpPINVOKE.TipType_constantCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType getConstantByIndex(uint index) {
    // The returned wrapper owns its native object even though it came from a lookup by index.
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_getConstantByIndex(index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    // The native string is wrapped with ownership set to true and then converted to a managed
    // string.
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TipType_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// caseMatters selects case-sensitive matching. The single-argument overload below leaves that
  /// choice to the native default.
  /// </summary>
  public static TipType getConstantByString(string value, bool caseMatters) {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_getConstantByString__SWIG_0(value, caseMatters), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType getConstantByString(string value) {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_getConstantByString__SWIG_1(value), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string stringValue() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TipType_stringValue(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each factory call creates and returns a new owning wrapper, so repeated calls do not share one
  /// object.
  /// </summary>
  public static TipType UNINITIALIZED() {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_UNINITIALIZED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType TEXT_TIP() {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_TEXT_TIP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType URL_TIP() {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_URL_TIP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType SCRIPT_TIP() {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_SCRIPT_TIP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType APP_LAUNCHER_TIP() {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_APP_LAUNCHER_TIP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType MELVATO_HELP_TIP() {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_MELVATO_HELP_TIP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType HELP_AND_SUPPORT_TIP() {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_HELP_AND_SUPPORT_TIP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType HTML_TIP() {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_HTML_TIP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType INVENTORY_TIP() {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_INVENTORY_TIP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType INVENTORY_XML_TIP() {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_INVENTORY_XML_TIP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType APP_LAUNCHER_AND_REFRESH_SYSINFO_TIP() {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_APP_LAUNCHER_AND_REFRESH_SYSINFO_TIP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType DEV_PROP_PAGE_LAUNCHER_TIP() {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_DEV_PROP_PAGE_LAUNCHER_TIP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TipType RMA_TIP() {
    TipType ret = new TipType(asapicsharpPINVOKE.TipType_RMA_TIP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Positions run from 0 (UNINITIALIZED_VAL) to 12 (RMA_TIP_VAL). TipType_MAX and
  /// TipType_UNDEFINED are both 13, the count of real values, so these two names cannot be told
  /// apart by value.
  /// </summary>
  public enum TipType_ENUM {
    UNINITIALIZED_VAL,
    TEXT_TIP_VAL,
    URL_TIP_VAL,
    SCRIPT_TIP_VAL,
    APP_LAUNCHER_TIP_VAL,
    MELVATO_HELP_TIP_VAL,
    HELP_AND_SUPPORT_TIP_VAL,
    HTML_TIP_VAL,
    INVENTORY_TIP_VAL,
    INVENTORY_XML_TIP_VAL,
    APP_LAUNCHER_AND_REFRESH_SYSINFO_TIP_VAL,
    DEV_PROP_PAGE_LAUNCHER_TIP_VAL,
    RMA_TIP_VAL,
    TipType_MAX = RMA_TIP_VAL+1,
    TipType_UNDEFINED = RMA_TIP_VAL+1
  }

  /// <summary>
  /// The native copy receives a null pointer when other is null.
  /// </summary>
  public TipType(TipType other) : this(asapicsharpPINVOKE.new_TipType__SWIG_1(TipType.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
