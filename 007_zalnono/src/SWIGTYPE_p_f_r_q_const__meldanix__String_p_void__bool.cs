/*
 * Wraps a native pointer that managed code can only store and pass back, because no member calls
 * through it.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_r_q_const__meldanix__String_p_void__bool {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_r_q_const__meldanix__String_p_void__bool(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_r_q_const__meldanix__String_p_void__bool() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so native calls receive a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_f_r_q_const__meldanix__String_p_void__bool obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
