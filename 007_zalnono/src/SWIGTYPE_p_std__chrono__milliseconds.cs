/*
 * Wraps a native pointer opaquely; no member reads its value or releases it.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__chrono__milliseconds {
  private HandleRef swigCPtr;

  /// <summary>
  /// futureUse is ignored, and the pointer is not owned.
  /// </summary>
  internal SWIGTYPE_p_std__chrono__milliseconds(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__chrono__milliseconds() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__chrono__milliseconds obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
