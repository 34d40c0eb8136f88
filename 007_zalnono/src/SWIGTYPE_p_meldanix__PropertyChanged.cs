/*
 * Opaque holder for a native pointer that is passed on through getCPtr.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_meldanix__PropertyChanged {
  private HandleRef swigCPtr;

  /// <summary>
  /// futureUse is unused, and the wrapper never owns cPtr.
  /// </summary>
  internal SWIGTYPE_p_meldanix__PropertyChanged(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__PropertyChanged() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__PropertyChanged obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
