/*
 * Wraps a native not-enough-devices error as a subclass of XmlScriptException. The base receives
 * the pointer upcast to its own type. This class keeps the original pointer for its own deletion.
 * Instances come from a message or from a copy of another instance.
 */
namespace zalnono {

using System;

public class NotEnoughRequiredDevices : XmlScriptException {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The upcast is done natively before either constructor body runs.
  /// </summary>
  internal NotEnoughRequiredDevices(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.NotEnoughRequiredDevices_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(NotEnoughRequiredDevices obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~NotEnoughRequiredDevices() {
    Dispose();
  }

  /// <summary>
  /// Deletes this type's native object while owned, clearing the inherited ownership flag first. It
  /// then always calls base.Dispose inside the same lock.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_NotEnoughRequiredDevices(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public NotEnoughRequiredDevices(string msg) : this(asapicsharpPINVOKE.new_NotEnoughRequiredDevices__SWIG_0(msg), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null other sends a zero handle to the native copy.
  /// </summary>
  public NotEnoughRequiredDevices(NotEnoughRequiredDevices other) : this(asapicsharpPINVOKE.new_NotEnoughRequiredDevices__SWIG_1(NotEnoughRequiredDevices.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
