/*
 * Holds a native pointer and offers no operations besides releasing it. Dispose, which the
 * finalizer also calls, deletes the native object only when this wrapper owns it, and then zeroes
 * the handle so that later calls do nothing.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class Prompting : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Prompting(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Prompting obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Prompting() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_Prompting(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
}

}
