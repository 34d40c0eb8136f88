/*
 * Holds a native closed-database error object through a pointer and deletes it on Dispose or
 * finalization when it owns it. The class implements only IDisposable, so C# code cannot throw or
 * catch it as an Exception.
 */
namespace Meldanix.DataStore {

using System;
using System.Runtime.InteropServices;

public class CannotAccessClosedDatabaseException : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared before deletion so the native object is deleted at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal CannotAccessClosedDatabaseException(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CannotAccessClosedDatabaseException obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CannotAccessClosedDatabaseException() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          datastorecsharpPINVOKE.delete_CannotAccessClosedDatabaseException(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creating one with a message makes a new native object and owns it.
  /// </summary>
  public CannotAccessClosedDatabaseException(string msg) : this(datastorecsharpPINVOKE.new_CannotAccessClosedDatabaseException(msg), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
