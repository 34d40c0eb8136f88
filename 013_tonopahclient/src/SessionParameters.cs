/*
 * Keeps session key-value string pairs in a native container. Pairs are added, removed, cleared or
 * looked up by key; for walking the pairs by position, size gives the count and getPair fills
 * caller-supplied key and value references. Lookups write into MeldanixStringReference objects instead
 * of returning strings.
 */
namespace tonopahclient {

using System;
using System.Runtime.InteropServices;

public class SessionParameters : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SessionParameters(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SessionParameters obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SessionParameters() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native container only when owned; later calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_SessionParameters(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The managed side does not check for duplicate or null keys; whatever happens is decided by the
  /// native call, and a native failure is rethrown here.
  /// </summary>
  public void add(string key, string value) {
    tonopahclientcsharpPINVOKE.SessionParameters_add(swigCPtr, key, value);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void remove(string key) {
    tonopahclientcsharpPINVOKE.SessionParameters_remove(swigCPtr, key);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// No pending-exception check follows this call.
  /// </summary>
  public void clear() {
    tonopahclientcsharpPINVOKE.SessionParameters_clear(swigCPtr);
  }

  /// <summary>
  /// value crosses as its native pointer so the call can write into it; the bool returned is the
  /// native result.
  /// </summary>
  public bool get(string key, meldanix.MeldanixStringReference value) {
    bool ret = tonopahclientcsharpPINVOKE.SessionParameters_get(swigCPtr, key, meldanix.MeldanixStringReference.getNativePtr(value));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size() {
    uint ret = tonopahclientcsharpPINVOKE.SessionParameters_size(swigCPtr);
    return ret;
  }

  /// <summary>
  /// requestedIdx is an opaque native pointer wrapper, not a plain integer, so the uint from size()
  /// cannot be passed to it directly.
  /// </summary>
  public void getPair(SWIGTYPE_p_meldanix__Uint32 requestedIdx, meldanix.MeldanixStringReference key, meldanix.MeldanixStringReference value) {
    tonopahclientcsharpPINVOKE.SessionParameters_getPair(swigCPtr, SWIGTYPE_p_meldanix__Uint32.getCPtr(requestedIdx), meldanix.MeldanixStringReference.getNativePtr(key), meldanix.MeldanixStringReference.getNativePtr(value));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public SessionParameters() : this(tonopahclientcsharpPINVOKE.new_SessionParameters__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies other's pairs natively; a null other is passed as a zero pointer.
  /// </summary>
  public SessionParameters(SessionParameters other) : this(tonopahclientcsharpPINVOKE.new_SessionParameters__SWIG_1(SessionParameters.getCPtr(other)), true) {
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
