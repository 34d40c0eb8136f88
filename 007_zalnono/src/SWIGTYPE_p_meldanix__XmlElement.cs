/*
 * Keeps a native pointer opaque and never releases it.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_meldanix__XmlElement {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__XmlElement(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__XmlElement() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Returns a zero handle when given null.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__XmlElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
