/*
 * Exposes a native list of sessions through a count and indexed access. Each get builds a fresh
 * owning SessionLog wrapper, so every item returned should be disposed on its own. Native errors
 * left pending by any call are rethrown as managed exceptions.
 */
namespace Meldanix.DataStore {
  using System;
  using System.Runtime.InteropServices;
  
  public class SessionList : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal SessionList(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SessionList obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~SessionList() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            datastorecsharpPINVOKE.delete_SessionList(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// The count is unsigned, so an empty list reports 0 and indexes run from 0 up to size() minus
    /// one.
    /// </summary>
    public uint size() {
      uint ret = datastorecsharpPINVOKE.SessionList_size(swigCPtr);
      if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public SessionLog get(uint index) {
      // Marked owning, so disposing the returned log deletes its native object. Repeated calls
      // with one index produce separate wrappers.
      SessionLog ret = new SessionLog(datastorecsharpPINVOKE.SessionList_get(swigCPtr, index), true);
      if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
