/*
 * Stores a native folder-data pointer for managed code to carry and return through getCPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace libDiskScanner {

public class SWIGTYPE_p_LargeMemoryManagerT_FolderData_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_LargeMemoryManagerT_FolderData_t(IntPtr cPtr, bool futureUse) {
    // Using this as the owner keeps the wrapper reachable during platform calls.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_LargeMemoryManagerT_FolderData_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_LargeMemoryManagerT_FolderData_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
