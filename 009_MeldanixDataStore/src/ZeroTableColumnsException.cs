/*
 * Wraps a native exception object built from a message. It implements only IDisposable and does
 * not derive from System.Exception, so C# code cannot throw or catch it.
 */
namespace Meldanix.DataStore {

using System;
using System.Runtime.InteropServices;

public class ZeroTableColumnsException : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ZeroTableColumnsException(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ZeroTableColumnsException obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ZeroTableColumnsException() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          datastorecsharpPINVOKE.delete_ZeroTableColumnsException(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The message goes to the native constructor, and the resulting object is owned here and deleted
  /// on Dispose or finalization.
  /// </summary>
  public ZeroTableColumnsException(string msg) : this(datastorecsharpPINVOKE.new_ZeroTableColumnsException(msg), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
