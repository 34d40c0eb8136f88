/*
 * Holds a native file-attribute pointer that managed code cannot read. Code can only store the
 * pointer and pass it back to native calls through getCPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace libDiskScanner {

public class SWIGTYPE_p_LargeMemoryManagerT_FileAttribute_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_LargeMemoryManagerT_FileAttribute_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_LargeMemoryManagerT_FileAttribute_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_LargeMemoryManagerT_FileAttribute_t obj) {
    // A null wrapper yields a zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
