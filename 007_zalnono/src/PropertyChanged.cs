/*
 * Wraps a native property-change record that hands out the device property before and after the
 * change, each as its own wrapper or null. The base wrapper receives the pointer upcast to its own
 * type, while this class keeps the original pointer for its own calls. Every call rethrows any
 * exception the native side recorded.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class PropertyChanged : IPropertyChange {
  private HandleRef swigCPtr;

  /// <summary>
  /// Base and derived handles come from the same native object. The upcast pointer may differ from
  /// cPtr, so each level uses its own.
  /// </summary>
  internal PropertyChanged(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.PropertyChanged_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PropertyChanged obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PropertyChanged() {
    Dispose();
  }

  /// <summary>
  /// Deletes through the derived entry point and clears the inherited ownership flag before
  /// base.Dispose runs, so the base sees the flag already false.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_PropertyChanged(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public PropertyChanged(SWIGTYPE_p_meldanix__PropertyChanged arg0) : this(asapicsharpPINVOKE.new_PropertyChanged__SWIG_0(SWIGTYPE_p_meldanix__PropertyChanged.getCPtr(arg0)), true) {
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null native pointer yields null. Otherwise the returned DeviceProperty owns its object and
  /// should be disposed, and newProperty behaves the same way.
  /// </summary>
  public DeviceProperty oldProperty() {
    IntPtr cPtr = asapicsharpPINVOKE.PropertyChanged_oldProperty(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new DeviceProperty(cPtr, true);
  }

  public DeviceProperty newProperty() {
    IntPtr cPtr = asapicsharpPINVOKE.PropertyChanged_newProperty(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new DeviceProperty(cPtr, true);
  }

  public PropertyChanged(PropertyChanged other) : this(asapicsharpPINVOKE.new_PropertyChanged__SWIG_1(PropertyChanged.getCPtr(other)), true) {
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
