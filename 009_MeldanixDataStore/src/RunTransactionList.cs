/*
 * Exposes a native list of run transactions through a count and indexed access. Each get builds a
 * new owning RunTransactionLog wrapper, so reading every entry yields one disposable object per
 * call. Native errors left pending by any call are rethrown as managed exceptions.
 */
namespace Meldanix.DataStore {
  using System;
  using System.Runtime.InteropServices;
  
  public class RunTransactionList : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal RunTransactionList(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(RunTransactionList obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~RunTransactionList() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            datastorecsharpPINVOKE.delete_RunTransactionList(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// The count is unsigned, so an empty list reports 0 and valid indexes then run up to size()
    /// minus one.
    /// </summary>
    public uint size() {
      uint ret = datastorecsharpPINVOKE.RunTransactionList_size(swigCPtr);
      if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public RunTransactionLog get(uint index) {
      // This result is marked owning, so disposing it deletes the native pointer it was given.
      // Calling get twice with the same index gives two separate wrappers.
      RunTransactionLog ret = new RunTransactionLog(datastorecsharpPINVOKE.RunTransactionList_get(swigCPtr, index), true);
      if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
