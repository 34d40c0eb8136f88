/*
 * Wraps one native alert for managed callers. Each accessor passes the held pointer to a native
 * entry point, then rethrows any exception the native side left pending before it returns. Strings
 * come back as helper objects and are turned into managed strings at once. Types, tips, devices
 * and maps come back as new wrappers that own their native objects, so callers should Dispose
 * them. swigCPtr and swigCMemOwn are the shared state: Dispose, also reached from the finalizer,
 * deletes the native alert only when this wrapper owns it, and any call made after Dispose passes
 * a zero pointer.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

using meldanix;
public class Alert : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call, so the finalizer
  /// cannot delete the alert while a call is running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when Dispose must delete the native alert; wrappers built with false only drop their
  /// handle.
  /// </summary>
  protected bool swigCMemOwn;

  internal Alert(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero pointer, so a null argument reaches the native side as a null
  /// pointer.
  /// </summary>
  internal static HandleRef getCPtr(Alert obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Alert() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete, under the lock, so a repeated Dispose cannot delete the
          // same native alert twice.
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_Alert(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Alert() : this(asapicsharpPINVOKE.new_Alert__SWIG_0(), true) {
    // If this throws, the base constructor has already stored an owned pointer, so the finalizer
    // still deletes it.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Alert(SWIGTYPE_p_meldanix__api__AlertPtr arg0) : this(asapicsharpPINVOKE.new_Alert__SWIG_1(SWIGTYPE_p_meldanix__api__AlertPtr.getCPtr(arg0)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Alert operatorAssign(Alert arg0) {
    // The result is built with ownership false, so disposing it never calls delete_Alert on the
    // pointer it holds.
    Alert ret = new Alert(asapicsharpPINVOKE.Alert_operatorAssign(swigCPtr, Alert.getCPtr(arg0)), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorEquals(Alert arg0) {
    bool ret = asapicsharpPINVOKE.Alert_operatorEquals(swigCPtr, Alert.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string key() {
    // The helper is created owning the returned native string and is converted to a managed string
    // immediately.
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Alert_key(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AlertType type() {
    // Each call returns a fresh owning AlertType, so compare results with operatorEquals; == only
    // compares wrapper references.
    AlertType ret = new AlertType(asapicsharpPINVOKE.Alert_type(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string title() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Alert_title(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string message() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Alert_message(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Device device() {
    IntPtr cPtr = asapicsharpPINVOKE.Alert_device(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    // A zero pointer yields null instead of a wrapper, so check for null before using the device.
    return (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
  }

  public uint tipCount() {
    uint ret = asapicsharpPINVOKE.Alert_tipCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Tip tip(uint index) {
    // The index is passed through unchecked; loop from 0 while it is below tipCount().
    Tip ret = new Tip(asapicsharpPINVOKE.Alert_tip(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long timeTriggered() {
    long ret = asapicsharpPINVOKE.Alert_timeTriggered(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string guid() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Alert_guid(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool getValue(AlertValueKey key, MeldanixStringReference value) {
    // value is handed over as its native pointer rather than as a managed string, and the native
    // bool is returned as is.
    bool ret = asapicsharpPINVOKE.Alert_getValue(swigCPtr, AlertValueKey.getCPtr(key), MeldanixStringReference.getNativePtr(value));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both map getters return owning wrappers around native map pointers: getKeyValues is keyed by
  /// strings, getEnumKeyValues by AlertValueKey.
  /// </summary>
  public SWIGTYPE_p_std__mapT_meldanix__String_meldanix__String_t getKeyValues() {
    SWIGTYPE_p_std__mapT_meldanix__String_meldanix__String_t ret = new SWIGTYPE_p_std__mapT_meldanix__String_meldanix__String_t(asapicsharpPINVOKE.Alert_getKeyValues(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_std__mapT_zalnono5__AlertValueKey_meldanix__String_t getEnumKeyValues() {
    SWIGTYPE_p_std__mapT_zalnono5__AlertValueKey_meldanix__String_t ret = new SWIGTYPE_p_std__mapT_zalnono5__AlertValueKey_meldanix__String_t(asapicsharpPINVOKE.Alert_getEnumKeyValues(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool timeIsReal() {
    bool ret = asapicsharpPINVOKE.Alert_timeIsReal(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a new native alert from other and owns it; a null other is sent as a zero pointer.
  /// </summary>
  public Alert(Alert other) : this(asapicsharpPINVOKE.new_Alert__SWIG_2(Alert.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
