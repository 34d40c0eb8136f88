/*
 * Holds a native out-of-unique-ids error object created from a message string, and deletes it on
 * Dispose or finalization when this wrapper owns it. The class derives only from object and
 * implements IDisposable, so it is not a System.Exception.
 */
namespace Meldanix.DataStore {
  using System;
  using System.Runtime.InteropServices;
  
  public class OutOfUniqueIdsException : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal OutOfUniqueIdsException(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(OutOfUniqueIdsException obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~OutOfUniqueIdsException() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          // Only an owning wrapper deletes the native object. A non-owning one just drops its
          // handle.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            datastorecsharpPINVOKE.delete_OutOfUniqueIdsException(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// The new native object is owned by this wrapper. A native failure during construction is
    /// rethrown before the constructor returns.
    /// </summary>
    public OutOfUniqueIdsException(string msg) : this(datastorecsharpPINVOKE.new_OutOfUniqueIdsException(msg), true) {
      if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
