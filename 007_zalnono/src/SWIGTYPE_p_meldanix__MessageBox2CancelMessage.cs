/*
 * Stores a native pointer without owning it, so nothing here ever deletes it.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_meldanix__MessageBox2CancelMessage {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__MessageBox2CancelMessage(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__MessageBox2CancelMessage() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Returns a zero handle for null, so a missing wrapper is sent to native code as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__MessageBox2CancelMessage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
