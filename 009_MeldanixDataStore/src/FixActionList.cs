/*
 * Wraps a native list of repair-action records. size gives the count, and get returns the record
 * at an index as its own owned FixActionLog.
 */
namespace Meldanix.DataStore {

using System;
using System.Runtime.InteropServices;
using meldanix;

public class FixActionList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FixActionList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FixActionList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FixActionList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          datastorecsharpPINVOKE.delete_FixActionList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Valid indices run from 0 to size() - 1. With 3 records those are 0, 1 and 2, and with 0
  /// records a loop over i &lt; size() does not run.
  /// </summary>
  public uint size() {
    uint ret = datastorecsharpPINVOKE.FixActionList_size(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// There is no range check here. The uint type rules out negatives, and any out-of-range error
  /// can only come back through the pending-exception check. Each call builds a new owning wrapper,
  /// so the caller disposes every record it gets.
  /// </summary>
  public FixActionLog get(uint index) {
    FixActionLog ret = new FixActionLog(datastorecsharpPINVOKE.FixActionList_get(swigCPtr, index), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
