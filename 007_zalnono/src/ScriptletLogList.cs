/*
 * Exposes a native list of run log entries by count and index, with each read going through
 * asapicsharpPINVOKE and the pending-exception check. Every entry read is a new owned
 * ScriptletLog, so it lives independently of the list and is freed when disposed.
 */
using System;
using System.Runtime.InteropServices;

namespace zalnono {

  public class ScriptletLogList : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    internal ScriptletLogList(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ScriptletLogList obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ScriptletLogList() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            asapicsharpPINVOKE.delete_ScriptletLogList(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Gives the count for index-based reads. Valid indices for get run from 0 to size() - 1.
    /// </summary>
    public uint size() {
      uint ret = asapicsharpPINVOKE.ScriptletLogList_size(swigCPtr);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// An out-of-range index is handled natively and reported through the pending-exception check.
    /// The entry returned is an owned copy, not a view into the list.
    /// </summary>
    public ScriptletLog get(uint index) {
      ScriptletLog ret = new ScriptletLog(asapicsharpPINVOKE.ScriptletLogList_get(swigCPtr, index), true);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Copies the whole native list, and the new wrapper owns the copy.
    /// </summary>
    public ScriptletLogList(ScriptletLogList other) : this(asapicsharpPINVOKE.new_ScriptletLogList(ScriptletLogList.getCPtr(other)), true) {
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }
  }

}
