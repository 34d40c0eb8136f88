/*
 * Wraps a native list of diff logs that is read by count and index. get wraps each returned
 * pointer in a new ProfilerDiffLog and marks it as owner, so every result must be disposed or left
 * for its finalizer. Any native error surfaces as a managed exception right after the call.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class ProfilerDiffLogList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ProfilerDiffLogList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ProfilerDiffLogList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ProfilerDiffLogList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_ProfilerDiffLogList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A result of 0 means get has no valid index to ask for.
  /// </summary>
  public uint size() {
    uint ret = asapicsharpPINVOKE.ProfilerDiffLogList_size(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ProfilerDiffLog get(uint index) {
    // Passing true makes the new wrapper delete the returned native object when it is disposed,
    // separately from this list's own release.
    ProfilerDiffLog ret = new ProfilerDiffLog(asapicsharpPINVOKE.ProfilerDiffLogList_get(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
