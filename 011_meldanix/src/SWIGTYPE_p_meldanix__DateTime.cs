/*
 * Opaque handle to a native meldanix::DateTime that managed code only carries and passes back;
 * getCPtr turns a null wrapper into a zero handle for native calls.
 */
using System;
using System.Runtime.InteropServices;

namespace meldanix {

  public class SWIGTYPE_p_meldanix__DateTime {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_meldanix__DateTime(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_meldanix__DateTime() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__DateTime obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

}
