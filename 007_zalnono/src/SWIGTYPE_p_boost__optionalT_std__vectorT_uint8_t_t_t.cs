/*
 * Keeps a native pointer as an opaque token so it can be handed back to native calls unchanged.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_boost__optionalT_std__vectorT_uint8_t_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__optionalT_std__vectorT_uint8_t_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Subclasses start from a zero handle, which getCPtr then passes on as it is.
  /// </summary>
  protected SWIGTYPE_p_boost__optionalT_std__vectorT_uint8_t_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__optionalT_std__vectorT_uint8_t_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
