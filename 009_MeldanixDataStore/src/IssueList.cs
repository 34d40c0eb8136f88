/*
 * A native list of issue records; each get returns a fresh owning IssueLog.
 */
namespace Meldanix.DataStore {

using System;
using System.Runtime.InteropServices;

public class IssueList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Ownership comes from the caller; only an owning wrapper deletes the native list.
  /// </summary>
  internal IssueList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IssueList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IssueList() {
    Dispose();
  }

  /// <summary>
  /// Idempotent: the flag is cleared before delete_IssueList and the handle zeroed after, so the
  /// finalizer never deletes an already freed list.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          datastorecsharpPINVOKE.delete_IssueList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Indices 0 to size() - 1 are valid for get; size() is a uint, so size() - 1 on an empty list
  /// wraps to 4294967295.
  /// </summary>
  public uint size() {
    uint ret = datastorecsharpPINVOKE.IssueList_size(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IssueLog get(uint index) {
    // true: each IssueLog returned owns its native object and deletes it on Dispose or
    // finalization, apart from the list.
    IssueLog ret = new IssueLog(datastorecsharpPINVOKE.IssueList_get(swigCPtr, index), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
