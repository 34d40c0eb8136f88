/*
 * Opaque, non-owning handle to a native result set row, consumed by
 * SoftwareDiagnosticLog.fromDbRow; a null instance maps to a zero handle.
 */
namespace Meldanix.DataStore {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_ResultSetRow {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_ResultSetRow(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_ResultSetRow() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_ResultSetRow obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
