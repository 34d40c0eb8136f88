/*
 * Opaque holder of a native handle used by the chained list builder; with no Dispose or finalizer
 * it never frees the native object.
 */
namespace Meldanix.TemplateProcessor {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__vectorT_meldanix__TemplateProcessor__ContextBase_p_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__vectorT_meldanix__TemplateProcessor__ContextBase_p_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__vectorT_meldanix__TemplateProcessor__ContextBase_p_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Null maps to a zero handle, so an absent argument still marshals.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_std__vectorT_meldanix__TemplateProcessor__ContextBase_p_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
