/*
 * Opaque, non-owning handle passed between native calls. Nothing here reads or frees it, the
 * constructor's second argument is unused, and a null instance maps to a zero handle.
 */
namespace Meldanix.DataStore {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__shared_ptrT_meldanix__AppStateDataStore_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__shared_ptrT_meldanix__AppStateDataStore_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__shared_ptrT_meldanix__AppStateDataStore_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__shared_ptrT_meldanix__AppStateDataStore_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
