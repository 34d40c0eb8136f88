/*
 * One key/value pair of a general log, with its tracked flag and the time it was last updated.
 */
namespace Meldanix.DataStore {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds a pointer to a native key/value object; swigCMemOwn records whether this wrapper is
/// responsible for freeing it.
/// </summary>
public class LogKeyValue : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LogKeyValue(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so the native call receives a null pointer rather than
  /// this method throwing a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(LogKeyValue obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LogKeyValue() {
    Dispose();
  }

  /// <summary>
  /// Can be called more than once: ownership is cleared before delete_LogKeyValue and the handle is
  /// zeroed, so a second Dispose or the finalizer frees nothing again, and a non-owning wrapper
  /// only drops its handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          datastorecsharpPINVOKE.delete_LogKeyValue(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Objects made through this constructor are owned, so Dispose frees them.
  /// </summary>
  public LogKeyValue(string key, string value) : this(datastorecsharpPINVOKE.new_LogKeyValue(key, value), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public string key() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.LogKeyValue_key(swigCPtr), true).ToString();
    // A native failure during the call is recorded by a callback and thrown here only after the
    // call has returned.
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string value() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.LogKeyValue_value(swigCPtr), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool tracked() {
    bool ret = datastorecsharpPINVOKE.LogKeyValue_tracked(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setTracked(bool tracked) {
    datastorecsharpPINVOKE.LogKeyValue_setTracked(swigCPtr, tracked);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public TimeStamp updateTimeStamp() {
    // The TimeStamp is built with false as its second argument, the value this class's own
    // internal constructor uses for a pointer it does not free.
    TimeStamp ret = new TimeStamp(datastorecsharpPINVOKE.LogKeyValue_updateTimeStamp(swigCPtr), false);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
