/*
 * Wraps a native alert list behind a handle. A list is built from an alert pointer array or from
 * another list, read with size and get, and shrunk with remove. Dispose or the finalizer frees it,
 * but only when this wrapper owns it. Every method passes the stored handle to asapicsharpPINVOKE
 * and then rethrows any exception the native side left pending.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class AlertList : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper reachable until each
  /// native call returns.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AlertList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AlertList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AlertList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Frees at most once: the flag is cleared before delete_AlertList, and the zeroed handle
      // below stops later calls from reaching the native side.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_AlertList(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public AlertList(SWIGTYPE_p_meldanix__api__AlertPtrArray arg0) : this(asapicsharpPINVOKE.new_AlertList__SWIG_0(SWIGTYPE_p_meldanix__api__AlertPtrArray.getCPtr(arg0)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint size() {
    uint ret = asapicsharpPINVOKE.AlertList_size(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Alert is created with false as its second argument, where DeviceList.get passes true.
  /// </summary>
  public Alert get(uint index) {
    Alert ret = new Alert(asapicsharpPINVOKE.AlertList_get(swigCPtr, index), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void remove(uint index) {
    asapicsharpPINVOKE.AlertList_remove(swigCPtr, index);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public AlertList(AlertList other) : this(asapicsharpPINVOKE.new_AlertList__SWIG_1(AlertList.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
