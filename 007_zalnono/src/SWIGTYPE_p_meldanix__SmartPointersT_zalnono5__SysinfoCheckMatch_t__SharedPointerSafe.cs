/*
 * Wraps a native pointer as an opaque token; nothing here copies, reads or releases the native
 * object it refers to.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_meldanix__SmartPointersT_zalnono5__SysinfoCheckMatch_t__SharedPointerSafe {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__SmartPointersT_zalnono5__SysinfoCheckMatch_t__SharedPointerSafe(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__SmartPointersT_zalnono5__SysinfoCheckMatch_t__SharedPointerSafe() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle for the native call.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__SmartPointersT_zalnono5__SysinfoCheckMatch_t__SharedPointerSafe obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
