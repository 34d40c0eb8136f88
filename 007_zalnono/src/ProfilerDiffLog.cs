/*
 * Wraps a native diff-log object so managed code can read its timestamp and change count and pass
 * a visitor over its changes. Each accessor hands the held pointer to asapicsharpPINVOKE and then
 * rethrows any exception the native side left pending. The native object is released at most once,
 * by Dispose or the finalizer, and only if this wrapper owns it.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// One logged difference between two system-information snapshots: when, how many changes it found, and
/// (accept) each change, handed to a visitor.
/// </summary>
public class ProfilerDiffLog : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared before the delete call, so a repeated Dispose or a later finalizer run cannot free the
  /// same native object twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal ProfilerDiffLog(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ProfilerDiffLog obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ProfilerDiffLog() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_ProfilerDiffLog(swigCPtr);
        }
        // Zeroing the handle even for non-owning wrappers makes every later Dispose skip straight
        // to SuppressFinalize.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public DateTime timeStamp() {
    DateTime ret = new DateTime(asapicsharpPINVOKE.ProfilerDiffLog_timeStamp(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint numberOfChanges() {
    uint ret = asapicsharpPINVOKE.ProfilerDiffLog_numberOfChanges(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void accept(IProfilingChangeVisitor visitor) {
    // A null visitor reaches the native call as a zero handle through getCPtr.
    asapicsharpPINVOKE.ProfilerDiffLog_accept(swigCPtr, IProfilingChangeVisitor.getCPtr(visitor));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
