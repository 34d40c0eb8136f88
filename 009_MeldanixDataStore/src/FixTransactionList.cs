/*
 * Wraps a native list of repair-transaction records, shaped like the repair-action list. It offers
 * a count and an indexed get that returns an owned FixTransactionLog on each call.
 */
namespace Meldanix.DataStore {

using System;
using System.Runtime.InteropServices;
using meldanix;

public class FixTransactionList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FixTransactionList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FixTransactionList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FixTransactionList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          datastorecsharpPINVOKE.delete_FixTransactionList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The count is a uint, and with n records the valid indices are 0 through n - 1. When n is 0, n
  /// - 1 wraps to uint.MaxValue, so loops should test i &lt; size().
  /// </summary>
  public uint size() {
    uint ret = datastorecsharpPINVOKE.FixTransactionList_size(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call wraps a new owned native pointer. Calling get twice for the same index gives two
  /// separate wrappers, and each deletes the pointer it was given when disposed.
  /// </summary>
  public FixTransactionLog get(uint index) {
    FixTransactionLog ret = new FixTransactionLog(datastorecsharpPINVOKE.FixTransactionList_get(swigCPtr, index), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
