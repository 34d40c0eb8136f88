/*
 * Wraps a native record of a device move and gives the device before and after the move as Device
 * wrappers. Like the other wrappers, it keeps a derived native pointer beside the base class's
 * upcast pointer, and a lock-guarded Dispose that deletes the native object only once and only
 * when owned.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class DeviceMoved : IDeviceChange {
  /// <summary>
  /// Pointer used for this class's own native calls; the HandleRef keeps the wrapper alive while a
  /// call is running.
  /// </summary>
  private HandleRef swigCPtr;

  internal DeviceMoved(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.DeviceMoved_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeviceMoved obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceMoved() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A zero handle means the wrapper was already released, so only the suppress and base steps
      // run again.
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete, so a repeated call cannot free the same object
        // twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_DeviceMoved(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public Device oldDevice() {
    IntPtr cPtr = asapicsharpPINVOKE.DeviceMoved_oldDevice(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    // Null for a zero pointer; otherwise the Device owns and frees its native object.
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
    return ret;
  }

  public Device newDevice() {
    IntPtr cPtr = asapicsharpPINVOKE.DeviceMoved_newDevice(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
    return ret;
  }

  public DeviceMoved() : this(asapicsharpPINVOKE.new_DeviceMoved__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null other gives a zero handle to the native copy constructor.
  /// </summary>
  public DeviceMoved(DeviceMoved other) : this(asapicsharpPINVOKE.new_DeviceMoved__SWIG_1(DeviceMoved.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
