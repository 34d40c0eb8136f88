/*
 * Reads one session record from a native object: its session id and its start and end timestamps.
 * fromDbRow builds that object from a database result row and returns an owning wrapper. Each
 * getter calls native code and rethrows any pending native error. The TimeStamp results do not own
 * native memory.
 */
namespace Meldanix.DataStore {
  using System;
  using System.Runtime.InteropServices;
  
  public class SessionLog : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal SessionLog(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SessionLog obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~SessionLog() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          // Only an owning wrapper, such as one from fromDbRow or SessionList.get, deletes the
          // native session log.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            datastorecsharpPINVOKE.delete_SessionLog(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public static SessionLog fromDbRow(SWIGTYPE_p_ResultSetRow row) {
      // The returned log owns its native object and frees it on Dispose, or later in the finalizer
      // if it is never disposed.
      SessionLog ret = new SessionLog(datastorecsharpPINVOKE.SessionLog_fromDbRow(SWIGTYPE_p_ResultSetRow.getCPtr(row)), true);
      if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public long sessionId() {
      long ret = datastorecsharpPINVOKE.SessionLog_sessionId(swigCPtr);
      if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public TimeStamp startTimeStamp() {
      // The TimeStamp is non-owning, so disposing it never frees native memory.
      TimeStamp ret = new TimeStamp(datastorecsharpPINVOKE.SessionLog_startTimeStamp(swigCPtr), false);
      if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public TimeStamp endTimeStamp() {
      TimeStamp ret = new TimeStamp(datastorecsharpPINVOKE.SessionLog_endTimeStamp(swigCPtr), false);
      if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
