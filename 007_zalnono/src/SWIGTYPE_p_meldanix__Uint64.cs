/*
 * Holds a native pointer opaquely with no cleanup.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_meldanix__Uint64 {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__Uint64(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__Uint64() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null wrapper is sent on as a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__Uint64 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
