/*
 * Opaque holder of a native handle with no Dispose or finalizer, so it never frees what it points
 * to; futureUse is ignored.
 */
namespace Meldanix.TemplateProcessor {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_meldanix__String {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__String(IntPtr cPtr, bool futureUse) {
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
