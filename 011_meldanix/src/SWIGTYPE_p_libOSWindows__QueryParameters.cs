/*
 * Opaque handle to a native libOSWindows::QueryParameters value that managed code only carries and
 * passes back to native calls; getCPtr turns a null wrapper into a zero handle, and this class
 * frees nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace meldanix {

  public class SWIGTYPE_p_libOSWindows__QueryParameters {
    private HandleRef swigCPtr;

    internal SWIGTYPE_p_libOSWindows__QueryParameters(IntPtr cPtr, bool futureUse) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    protected SWIGTYPE_p_libOSWindows__QueryParameters() {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    internal static HandleRef getCPtr(SWIGTYPE_p_libOSWindows__QueryParameters obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
  }

}
