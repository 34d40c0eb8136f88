/*
 * Wraps a native list of snapshots that offers a count and indexed access, and it is created
 * either empty or as a copy of another list. Each native call is followed by a check that rethrows
 * any pending native error.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class SnapshotList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SnapshotList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SnapshotList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SnapshotList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Only an owned list is deleted; a borrowed one just has its handle cleared, and the zero
      // handle makes a repeated call do nothing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_SnapshotList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public SnapshotList() : this(asapicsharpPINVOKE.new_SnapshotList__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint size() {
    uint ret = asapicsharpPINVOKE.SnapshotList_size(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Snapshot get(uint index) {
    // The returned pointer is wrapped as owning and is not checked for zero, so each call yields a
    // separate Snapshot that deletes its own native object on Dispose.
    Snapshot ret = new Snapshot(asapicsharpPINVOKE.SnapshotList_get(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null other reaches the native copy constructor as a zero pointer.
  /// </summary>
  public SnapshotList(SnapshotList other) : this(asapicsharpPINVOKE.new_SnapshotList__SWIG_1(SnapshotList.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
