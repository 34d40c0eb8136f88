/*
 * Base wrapper for native change objects. Derived wrappers such as IPropertyChange pass it an
 * upcast pointer and share its protected swigCMemOwn flag. Ownership decides whether Dispose
 * deletes the native object. Disposal is idempotent because the handle is zeroed on the first
 * call.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class ISystemInformationChange : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ISystemInformationChange(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISystemInformationChange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISystemInformationChange() {
    Dispose();
  }

  /// <summary>
  /// The method is virtual so that a derived Dispose deletes the object through its own native
  /// destructor first. When reached from there, swigCMemOwn is already false and only the handle is
  /// cleared.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_ISystemInformationChange(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ISystemInformationChange() : this(asapicsharpPINVOKE.new_ISystemInformationChange__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an owned native copy of other. A null other passes a null pointer to the native
  /// constructor.
  /// </summary>
  public ISystemInformationChange(ISystemInformationChange other) : this(asapicsharpPINVOKE.new_ISystemInformationChange__SWIG_1(ISystemInformationChange.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
