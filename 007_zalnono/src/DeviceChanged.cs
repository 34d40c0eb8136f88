/*
 * Wraps a native record of a device change and hands out the device as it was before and after the
 * change as Device wrappers. Each instance keeps its own native pointer next to the base class's
 * upcast pointer, and Dispose deletes the native object once, only when this wrapper owns it.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class DeviceChanged : IDeviceChanged {
  /// <summary>
  /// Native pointer for this class; the HandleRef keeps the wrapper reachable for as long as a
  /// native call is using it.
  /// </summary>
  private HandleRef swigCPtr;

  internal DeviceChanged(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.DeviceChanged_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeviceChanged obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceChanged() {
    Dispose();
  }

  public override void Dispose() {
    // The ownership flag is cleared before the delete and the handle is zeroed afterwards, so
    // later calls, including the finalizer's, skip the delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_DeviceChanged(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Device oldDevice() {
    IntPtr cPtr = asapicsharpPINVOKE.DeviceChanged_oldDevice(swigCPtr);
    // A native error recorded during the call is rethrown here as a managed exception, before any
    // wrapper is built.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    // A zero pointer becomes null; otherwise the returned Device owns its native object and
    // deletes it when disposed.
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
    return ret;
  }

  public Device newDevice() {
    IntPtr cPtr = asapicsharpPINVOKE.DeviceChanged_newDevice(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
    return ret;
  }

  public DeviceChanged() : this(asapicsharpPINVOKE.new_DeviceChanged__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeviceChanged(DeviceChanged other) : this(asapicsharpPINVOKE.new_DeviceChanged__SWIG_1(DeviceChanged.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
