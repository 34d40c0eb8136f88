/*
 * Wraps a native exception object that can be built empty, from a message, or from another
 * instance, and is disposed through the shared HandleRef ownership pattern. It derives only from
 * IDisposable, not System.Exception, so C# code cannot throw or catch it.
 */
namespace tonopahclient {

using System;
using System.Runtime.InteropServices;

public class AddOnDownloaderException : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AddOnDownloaderException(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AddOnDownloaderException obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AddOnDownloaderException() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_AddOnDownloaderException(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public AddOnDownloaderException(string msg) : this(tonopahclientcsharpPINVOKE.new_AddOnDownloaderException__SWIG_0(msg), true) {
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public AddOnDownloaderException() : this(tonopahclientcsharpPINVOKE.new_AddOnDownloaderException__SWIG_1(), true) {
  }

  /// <summary>
  /// The new native object comes from other's pointer and is owned by this wrapper. A null other
  /// passes a zero pointer.
  /// </summary>
  public AddOnDownloaderException(AddOnDownloaderException other) : this(tonopahclientcsharpPINVOKE.new_AddOnDownloaderException__SWIG_2(AddOnDownloaderException.getCPtr(other)), true) {
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
