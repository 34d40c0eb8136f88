/*
 * Keeps an opaque native pointer in a HandleRef so it can be passed between native calls. A null
 * wrapper yields a zero handle from getCPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace meldanix {

  public class SWIGTYPE_p_std__chrono__seconds {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_std__chrono__seconds(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_std__chrono__seconds() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_std__chrono__seconds obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

}
