/*
 * Holds a native pointer opaquely, with no finalizer or Dispose.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_meldanix__api__ConstDevicePtr {
  private HandleRef swigCPtr;

  /// <summary>
  /// futureUse has no effect, so the wrapper never owns cPtr.
  /// </summary>
  internal SWIGTYPE_p_meldanix__api__ConstDevicePtr(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__api__ConstDevicePtr() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__api__ConstDevicePtr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
