/*
 * Opaque handle to a native meldanix::String that managed code only carries and hands back; a null instance maps to a zero handle.
 */
using System;
using System.Runtime.InteropServices;

namespace libDiskScanner {

public class SWIGTYPE_p_meldanix__String {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__String(IntPtr cPtr, bool futureUse) {
    // Using this as the owner keeps the wrapper reachable during platform calls.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__String() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__String obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
