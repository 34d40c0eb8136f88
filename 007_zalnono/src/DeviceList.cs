/*
 * Wraps a native device list built from a device pointer array or from another list. size, get and
 * remove forward through the stored handle, and any pending native exception is rethrown after
 * each call. Dispose or the finalizer deletes the list once, and only when this wrapper owns it.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class DeviceList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DeviceList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeviceList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Clearing swigCMemOwn before delete_DeviceList keeps a repeated Dispose from freeing twice.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_DeviceList(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public DeviceList(SWIGTYPE_p_meldanix__api__DevicePtrArray arg0) : this(asapicsharpPINVOKE.new_DeviceList__SWIG_0(SWIGTYPE_p_meldanix__api__DevicePtrArray.getCPtr(arg0)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint size() {
    uint ret = asapicsharpPINVOKE.DeviceList_size(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Device get(uint index) {
    IntPtr cPtr = asapicsharpPINVOKE.DeviceList_get(swigCPtr, index);
    // The exception check comes before wrapping, so a failed call creates no Device. A zero
    // pointer gives null, and any other result becomes a Device created with true, whereas
    // AlertList.get passes false.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
    return ret;
  }

  public void remove(uint index) {
    asapicsharpPINVOKE.DeviceList_remove(swigCPtr, index);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeviceList(DeviceList other) : this(asapicsharpPINVOKE.new_DeviceList__SWIG_1(DeviceList.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
