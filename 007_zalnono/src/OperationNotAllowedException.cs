/*
 * Holds a native operation-not-allowed error behind a handle. It implements only IDisposable and
 * derives from no exception type, so a C# throw cannot raise it. Instances come from a message, a
 * copy or an existing pointer. Dispose frees the native object once, and only when owned.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class OperationNotAllowedException : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OperationNotAllowedException(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OperationNotAllowedException obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OperationNotAllowedException() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_OperationNotAllowedException(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public OperationNotAllowedException(string error) : this(asapicsharpPINVOKE.new_OperationNotAllowedException__SWIG_0(error), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null other becomes a zero handle passed to the native copy.
  /// </summary>
  public OperationNotAllowedException(OperationNotAllowedException other) : this(asapicsharpPINVOKE.new_OperationNotAllowedException__SWIG_1(OperationNotAllowedException.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
