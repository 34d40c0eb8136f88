/*
 * A native list of general log entries; each get returns a fresh owning GenericLog.
 */
namespace Meldanix.DataStore {

using System;
using System.Runtime.InteropServices;

public class GenericLogList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose may delete the native list.
  /// </summary>
  internal GenericLogList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GenericLogList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GenericLogList() {
    Dispose();
  }

  /// <summary>
  /// A second call finds a zero handle and skips the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          datastorecsharpPINVOKE.delete_GenericLogList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Valid indices for get run from 0 to size() - 1; on an empty list size() is 0 and size() - 1
  /// wraps to 4294967295 because the result is a uint, so loop with i &lt; size().
  /// </summary>
  public uint size() {
    uint ret = datastorecsharpPINVOKE.GenericLogList_size(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public GenericLog get(uint index) {
    // true: every returned GenericLog deletes its own native object when disposed or finalized,
    // apart from the list, so each one must be disposed.
    GenericLog ret = new GenericLog(datastorecsharpPINVOKE.GenericLogList_get(swigCPtr, index), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
