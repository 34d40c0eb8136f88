/*
 * Wraps a native property change as a subtype of ISystemInformationChange. It keeps its own
 * pointer, while the base stores the pointer upcast to the base type. Dispose deletes through this
 * type's native destructor, then calls base.Dispose. By then the shared swigCMemOwn is already
 * false, so the base only clears its handle.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class IPropertyChange : ISystemInformationChange {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast converts the pointer to the native base-class pointer, which need not be the same
  /// address under C++ multiple inheritance.
  /// </summary>
  internal IPropertyChange(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.IPropertyChange_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPropertyChange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPropertyChange() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_IPropertyChange(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // This call runs after ownership has been cleared, so the base never deletes the same native
      // object a second time.
      base.Dispose();
    }
  }

  public IPropertyChange() : this(asapicsharpPINVOKE.new_IPropertyChange__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public IPropertyChange(IPropertyChange other) : this(asapicsharpPINVOKE.new_IPropertyChange__SWIG_1(IPropertyChange.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
