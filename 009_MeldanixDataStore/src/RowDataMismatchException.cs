/*
 * Holds a native row-data-mismatch error object built from a message string. When this wrapper
 * owns that object, it frees it on Dispose or finalization. The class derives only from object and
 * implements IDisposable, so it is not a System.Exception.
 */
namespace Meldanix.DataStore {
  using System;
  using System.Runtime.InteropServices;
  
  public class RowDataMismatchException : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal RowDataMismatchException(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(RowDataMismatchException obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~RowDataMismatchException() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          // The flag is cleared before the delete, so repeated Dispose calls free the object at
          // most once.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            datastorecsharpPINVOKE.delete_RowDataMismatchException(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// This wrapper owns the native object, and any pending native error is rethrown before
    /// construction finishes.
    /// </summary>
    public RowDataMismatchException(string msg) : this(datastorecsharpPINVOKE.new_RowDataMismatchException(msg), true) {
      if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
