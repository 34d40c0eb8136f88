/*
 * Wraps a native device-changed event that carries the device state before and after the change.
 * The typed pointer serves this class's own calls, while the base receives an upcast view of the
 * same native object. Dispose deletes the native object only when this wrapper owns it, and then
 * continues into the base Dispose.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class GenericDeviceChanged : IDeviceChanged {
  private HandleRef swigCPtr;

  internal GenericDeviceChanged(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.GenericDeviceChanged_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GenericDeviceChanged obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GenericDeviceChanged() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_GenericDeviceChanged(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Suppressing finalization after an explicit Dispose keeps the finalizer from running
      // Dispose a second time later.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Device oldDevice() {
    IntPtr cPtr = asapicsharpPINVOKE.GenericDeviceChanged_oldDevice(swigCPtr);
    // If the native call recorded an exception, it is rethrown here as a managed exception before
    // the returned pointer is used.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
  }

  /// <summary>
  /// Like oldDevice, this returns null for a zero pointer and otherwise a fresh wrapper that owns
  /// the native device.
  /// </summary>
  public Device newDevice() {
    IntPtr cPtr = asapicsharpPINVOKE.GenericDeviceChanged_newDevice(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
  }

  public GenericDeviceChanged() : this(asapicsharpPINVOKE.new_GenericDeviceChanged__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public GenericDeviceChanged(GenericDeviceChanged other) : this(asapicsharpPINVOKE.new_GenericDeviceChanged__SWIG_1(GenericDeviceChanged.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
