namespace zalnono {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Filter of the event history by how the application was run; All() takes every run.
/// </summary>
public class ApplicationRunType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ApplicationRunType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ApplicationRunType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ApplicationRunType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_ApplicationRunType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ApplicationRunType All() {
    ApplicationRunType ret = new ApplicationRunType(asapicsharpPINVOKE.ApplicationRunType_All(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
