/*
 * Wraps a native list of measurement logs with a count and indexed access. Each get call produces
 * a new MeasurementLog wrapper that owns its native object. Two calls with the same index
 * therefore give two separate objects, each freed by its own Dispose or finalizer.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class MeasurementLogList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MeasurementLogList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MeasurementLogList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MeasurementLogList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_MeasurementLogList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The size is unsigned. An empty list returns 0, and the valid indices for get are then none.
  /// </summary>
  public uint size() {
    uint ret = asapicsharpPINVOKE.MeasurementLogList_size(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is not range-checked here. It goes straight to the native get, and any error the
  /// native side raises surfaces through the pending-exception check. The result is wrapped with
  /// ownership true, so disposing it frees that copy without affecting the list.
  /// </summary>
  public MeasurementLog get(uint index) {
    MeasurementLog ret = new MeasurementLog(asapicsharpPINVOKE.MeasurementLogList_get(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The only public constructor: it creates an owned native copy of other, and a null other passes
  /// a null pointer.
  /// </summary>
  public MeasurementLogList(MeasurementLogList other) : this(asapicsharpPINVOKE.new_MeasurementLogList(MeasurementLogList.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
