/*
 * Exposes a native list of stored alert logs as a size plus an indexed get, each forwarded to the
 * native side with any pending native exception rethrown. Every get returns a new owning AlertLog,
 * so reading the same index twice yields two wrappers, and each must be disposed.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class AlertLogList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AlertLogList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AlertLogList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AlertLogList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_AlertLogList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = asapicsharpPINVOKE.AlertLogList_size(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AlertLog get(uint index) {
    // The index is not checked here; loop while it is below size().
    AlertLog ret = new AlertLog(asapicsharpPINVOKE.AlertLogList_get(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Owns the native list built from other, so Dispose deletes it.
  /// </summary>
  public AlertLogList(AlertLogList other) : this(asapicsharpPINVOKE.new_AlertLogList(AlertLogList.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
