/*
 * Opaque holder of a native handle that is passed to the chained factory overloads; it has no
 * Dispose, never frees its target and ignores futureUse.
 */
namespace Meldanix.TemplateProcessor {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__mapT_meldanix__String_meldanix__TemplateProcessor__ContextBase_p_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__mapT_meldanix__String_meldanix__TemplateProcessor__ContextBase_p_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets a subclass start with a zero handle.
  /// </summary>
  protected SWIGTYPE_p_std__mapT_meldanix__String_meldanix__TemplateProcessor__ContextBase_p_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__mapT_meldanix__String_meldanix__TemplateProcessor__ContextBase_p_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
