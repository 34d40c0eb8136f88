/*
 * Reads one run transaction record from a native object: its run transaction id, its session id
 * and its start and end timestamps. fromDbRow builds that object from a database result row and
 * hands back an owning wrapper. Each getter forwards to native code and then rethrows any pending
 * native error. The timestamp getters return wrappers that own nothing.
 */
namespace Meldanix.DataStore {
  using System;
  using System.Runtime.InteropServices;
  
  public class RunTransactionLog : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal RunTransactionLog(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(RunTransactionLog obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~RunTransactionLog() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          // The native log is deleted only if this wrapper owns it, as it does after fromDbRow or
          // RunTransactionList.get.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            datastorecsharpPINVOKE.delete_RunTransactionLog(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// The row goes in as a raw native pointer. The returned log owns its native object, so dispose
    /// it to free that object promptly; otherwise the finalizer frees it later.
    /// </summary>
    public static RunTransactionLog fromDbRow(SWIGTYPE_p_ResultSetRow row) {
      RunTransactionLog ret = new RunTransactionLog(datastorecsharpPINVOKE.RunTransactionLog_fromDbRow(SWIGTYPE_p_ResultSetRow.getCPtr(row)), true);
      if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public long runTransactionId() {
      long ret = datastorecsharpPINVOKE.RunTransactionLog_runTransactionId(swigCPtr);
      if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public long sessionId() {
      long ret = datastorecsharpPINVOKE.RunTransactionLog_sessionId(swigCPtr);
      if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public TimeStamp startTimeStamp() {
      // This TimeStamp does not own its native memory, so disposing it frees nothing.
      TimeStamp ret = new TimeStamp(datastorecsharpPINVOKE.RunTransactionLog_startTimeStamp(swigCPtr), false);
      if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public TimeStamp endTimeStamp() {
      TimeStamp ret = new TimeStamp(datastorecsharpPINVOKE.RunTransactionLog_endTimeStamp(swigCPtr), false);
      if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
