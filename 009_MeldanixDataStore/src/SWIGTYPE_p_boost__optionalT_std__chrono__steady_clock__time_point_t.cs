/*
 * Holds an opaque native pointer that is only passed between native calls. It never owns or frees
 * what it points to. The protected constructor gives subclasses a zero handle, and the second
 * constructor argument is ignored.
 */
namespace Meldanix.DataStore {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_boost__optionalT_std__chrono__steady_clock__time_point_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__optionalT_std__chrono__steady_clock__time_point_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__optionalT_std__chrono__steady_clock__time_point_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__optionalT_std__chrono__steady_clock__time_point_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
