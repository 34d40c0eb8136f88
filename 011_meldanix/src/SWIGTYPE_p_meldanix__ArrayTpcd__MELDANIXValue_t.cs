/*
 * Wraps a raw native pointer so managed code can hand it back to native calls without reading it.
 */
namespace meldanix {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_meldanix__ArrayT_meldanix__MELDANIXValue_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__ArrayT_meldanix__MELDANIXValue_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__ArrayT_meldanix__MELDANIXValue_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__ArrayT_meldanix__MELDANIXValue_t obj) {
    // A null wrapper yields a zero pointer, so native code receives null instead of a managed
    // exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
