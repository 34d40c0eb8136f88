/*
 * Wraps a native device-removed event so the removed device can be read from managed code. It
 * mirrors the added-device wrapper: an ownership flag decides whether Dispose deletes the native
 * object. The handle is zeroed afterwards, so repeated Dispose calls do nothing.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class GenericDeviceRemoved : IDeviceChange {
  private HandleRef swigCPtr;

  internal GenericDeviceRemoved(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.GenericDeviceRemoved_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, which lets the copy constructor pass a null argument
  /// straight through to the native side.
  /// </summary>
  internal static HandleRef getCPtr(GenericDeviceRemoved obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GenericDeviceRemoved() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_GenericDeviceRemoved(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so a disposed wrapper
        // holds no pointer at all.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Device device() {
    IntPtr cPtr = asapicsharpPINVOKE.GenericDeviceRemoved_device(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
  }

  public GenericDeviceRemoved() : this(asapicsharpPINVOKE.new_GenericDeviceRemoved__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public GenericDeviceRemoved(GenericDeviceRemoved other) : this(asapicsharpPINVOKE.new_GenericDeviceRemoved__SWIG_1(GenericDeviceRemoved.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
