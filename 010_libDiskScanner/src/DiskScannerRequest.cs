/*
 * Owns a native request object: the public constructor creates it with ownership, and Dispose or
 * the finalizer deletes it once. No fields or methods are exposed, so the wrapper is only an
 * opaque handle.
 */
namespace libDiskScanner {

using System;
using System.Runtime.InteropServices;

public class DiskScannerRequest : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DiskScannerRequest(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DiskScannerRequest obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DiskScannerRequest() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DiskScannerCSharpPINVOKE.delete_DiskScannerRequest(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Ownership is true here, so this wrapper is responsible for deleting the native request.
  /// </summary>
  public DiskScannerRequest() : this(DiskScannerCSharpPINVOKE.new_DiskScannerRequest(), true) {
  }

}

}
