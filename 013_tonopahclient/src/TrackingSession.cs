/*
 * Wraps one native tracking session with the same ownership and dispose rules as the other
 * wrappers. A session made by a constructor here owns its native object, but one returned by
 * TrackingSessionList.get does not. The ID comes back as a managed string and the creation time as
 * an owning TimeStamp.
 */
namespace tonopahclient {

using System;
using System.Runtime.InteropServices;

public class TrackingSession : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TrackingSession(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TrackingSession obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TrackingSession() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_TrackingSession(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public TrackingSession() : this(tonopahclientcsharpPINVOKE.new_TrackingSession__SWIG_0(), true) {
  }

  public bool isValid() {
    bool ret = tonopahclientcsharpPINVOKE.TrackingSession_isValid(swigCPtr);
    return ret;
  }

  public string sessionID() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.TrackingSession_sessionID(swigCPtr), true).ToString();
    return ret;
  }

  public TimeStamp creationTime() {
    // The TimeStamp is created as an owner, so disposing it deletes that native timestamp.
    TimeStamp ret = new TimeStamp(tonopahclientcsharpPINVOKE.TrackingSession_creationTime(swigCPtr), true);
    return ret;
  }

  public SessionParameters _params() {
    // Unlike creationTime, this wrapper does not own its object, and its Dispose never deletes it.
    SessionParameters ret = new SessionParameters(tonopahclientcsharpPINVOKE.TrackingSession__params(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Builds a new native session from other and owns it, so the copy's own Dispose deletes it
  /// whether or not other owns its object.
  /// </summary>
  public TrackingSession(TrackingSession other) : this(tonopahclientcsharpPINVOKE.new_TrackingSession__SWIG_1(TrackingSession.getCPtr(other)), true) {
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
