/*
 * Wraps a native device-change object under ISystemInformationChange. It keeps its own pointer
 * alongside the converted pointer that the base holds. Dispose deletes through the IDeviceChange
 * entry and then runs the base Dispose.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class IDeviceChange : ISystemInformationChange {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by IDeviceChange_SWIGUpcast, while this class keeps
  /// the original pointer for its own native calls.
  /// </summary>
  internal IDeviceChange(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.IDeviceChange_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDeviceChange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDeviceChange() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is shared with the base class, so it is already false when base.Dispose runs
        // below.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_IDeviceChange(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public IDeviceChange() : this(asapicsharpPINVOKE.new_IDeviceChange__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public IDeviceChange(IDeviceChange other) : this(asapicsharpPINVOKE.new_IDeviceChange__SWIG_1(IDeviceChange.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
