/*
 * Adds one more level under IDeviceChange using the same pattern: its own pointer, a converted
 * pointer passed to the base, and a Dispose that chains from IDeviceChanged to IDeviceChange to
 * ISystemInformationChange.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class IDeviceChanged : IDeviceChange {
  private HandleRef swigCPtr;

  internal IDeviceChanged(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.IDeviceChanged_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDeviceChanged obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDeviceChanged() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only the most-derived Dispose sees swigCMemOwn as true and issues the delete. It clears
        // the shared flag, so the base Dispose calls that follow find it false.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_IDeviceChanged(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public IDeviceChanged() : this(asapicsharpPINVOKE.new_IDeviceChanged__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null other becomes a zero handle through getCPtr before the native copy constructor runs.
  /// </summary>
  public IDeviceChanged(IDeviceChanged other) : this(asapicsharpPINVOKE.new_IDeviceChanged__SWIG_1(IDeviceChanged.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
