/*
 * Reads one stored alert record from the native engine, forwarding each call and rethrowing any
 * pending native exception, as Alert does. Unlike a live alert, it reports the device only by
 * name. It holds two indexed collections, key/values and test-run tip logs, and each is read by
 * pairing a count call with an index call. Every returned object is a new owning wrapper. Dispose,
 * also reached from the finalizer, deletes the native record only when this wrapper owns it.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

using meldanix;
public class AlertLog : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AlertLog(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AlertLog obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AlertLog() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before the delete, so a second Dispose only clears the handle.
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_AlertLog(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string key() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.AlertLog_key(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AlertType type() {
    AlertType ret = new AlertType(asapicsharpPINVOKE.AlertLog_type(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string title() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.AlertLog_title(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string message() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.AlertLog_message(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string deviceName() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.AlertLog_deviceName(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime timeStamp() {
    // This DateTime takes a native pointer and an ownership flag, so it is the bindings' wrapper
    // type; System.DateTime has no such constructor.
    DateTime ret = new DateTime(asapicsharpPINVOKE.AlertLog_timeStamp(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint keyValueCount() {
    uint ret = asapicsharpPINVOKE.AlertLog_keyValueCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public KeyValue keyValueAtIndex(uint index) {
    // The index goes to the native side unchecked; keep it below keyValueCount().
    KeyValue ret = new KeyValue(asapicsharpPINVOKE.AlertLog_keyValueAtIndex(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint testRunTipLogCount() {
    uint ret = asapicsharpPINVOKE.AlertLog_testRunTipLogCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TipLog testRunTipLogAtIndex(uint index) {
    // Same pairing as for key/values: keep the index below testRunTipLogCount(), since nothing
    // here checks it.
    TipLog ret = new TipLog(asapicsharpPINVOKE.AlertLog_testRunTipLogAtIndex(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native record from other and owns it; a null other is sent as a zero pointer.
  /// </summary>
  public AlertLog(AlertLog other) : this(asapicsharpPINVOKE.new_AlertLog(AlertLog.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
