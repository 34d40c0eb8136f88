/*
 * Owns a native ApiWrapper object through a handle and deletes it once, on Dispose or
 * finalization, and only when created as owner; the class exposes no other operations.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class ApiWrapper : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ApiWrapper(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ApiWrapper obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ApiWrapper() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Clearing the flag first keeps a second Dispose from deleting again.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_ApiWrapper(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

}

}
