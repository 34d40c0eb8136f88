/*
 * Wraps a native list of tracking sessions that is read by count and index. size gives the count,
 * get wraps one element and clear empties the list. The copy constructor builds an owned native
 * copy, and Dispose deletes only lists that this wrapper owns.
 */
namespace tonopahclient {

using System;
using System.Runtime.InteropServices;

public class TrackingSessionList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TrackingSessionList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TrackingSessionList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TrackingSessionList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_TrackingSessionList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = tonopahclientcsharpPINVOKE.TrackingSessionList_size(swigCPtr);
    return ret;
  }

  public TrackingSession get(uint index) {
    // The element wrapper is created without ownership, so disposing it never deletes the element.
    // new TrackingSession(session) gives an owned copy.
    TrackingSession ret = new TrackingSession(tonopahclientcsharpPINVOKE.TrackingSessionList_get(swigCPtr, index), false);
    return ret;
  }

  public void clear() {
    // No managed state changes here; only the native list is emptied.
    tonopahclientcsharpPINVOKE.TrackingSessionList_clear(swigCPtr);
  }

  public TrackingSessionList() : this(tonopahclientcsharpPINVOKE.new_TrackingSessionList__SWIG_0(), true) {
  }

  /// <summary>
  /// A null other reaches the native copy as a zero handle, and any recorded native exception is
  /// rethrown.
  /// </summary>
  public TrackingSessionList(TrackingSessionList other) : this(tonopahclientcsharpPINVOKE.new_TrackingSessionList__SWIG_1(TrackingSessionList.getCPtr(other)), true) {
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
