/*
 * Stores a native pointer opaquely, and its lifetime stays on the native side.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_meldanix__api__ConstModulePtr {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__api__ConstModulePtr(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__api__ConstModulePtr() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// null maps to a zero handle instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__api__ConstModulePtr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
