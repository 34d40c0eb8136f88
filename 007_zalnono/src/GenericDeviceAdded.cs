/*
 * Wraps a native device-added event so managed code can read the added device and release the
 * native object, either by calling Dispose or at finalization. The base class receives an upcast
 * view of the same native object, while this class keeps its own typed pointer for its own calls.
 * Dispose frees the typed object first and then calls the base Dispose.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class GenericDeviceAdded : IDeviceChange {
  private HandleRef swigCPtr;

  internal GenericDeviceAdded(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.GenericDeviceAdded_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GenericDeviceAdded obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GenericDeviceAdded() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The flag is cleared before the delete, so a later Dispose (for example from the
          // finalizer) can never free the object twice.
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_GenericDeviceAdded(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Device device() {
    IntPtr cPtr = asapicsharpPINVOKE.GenericDeviceAdded_device(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    // A zero pointer becomes null; otherwise each call returns a new Device wrapper that owns its
    // native device.
    return (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
  }

  public GenericDeviceAdded() : this(asapicsharpPINVOKE.new_GenericDeviceAdded__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public GenericDeviceAdded(GenericDeviceAdded other) : this(asapicsharpPINVOKE.new_GenericDeviceAdded__SWIG_1(GenericDeviceAdded.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
