/*
 * Wraps a native script exception object holding an optional message, owned by the wrapper when it
 * is created here and deleted once in Dispose or the finalizer. It derives only from IDisposable,
 * not System.Exception, so it cannot be used with throw.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class XmlScriptException : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object; it is cleared before the delete so the object
  /// is freed at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal XmlScriptException(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(XmlScriptException obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~XmlScriptException() {
    Dispose();
  }

  /// <summary>
  /// Virtual so subclasses can add cleanup; the lock and the zero-handle test make repeated or
  /// finalizer calls harmless.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_XmlScriptException(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public XmlScriptException(string msg) : this(asapicsharpPINVOKE.new_XmlScriptException__SWIG_0(msg), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public XmlScriptException() : this(asapicsharpPINVOKE.new_XmlScriptException__SWIG_1(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies through the native copy constructor; a null other becomes a zero pointer.
  /// </summary>
  public XmlScriptException(XmlScriptException other) : this(asapicsharpPINVOKE.new_XmlScriptException__SWIG_2(XmlScriptException.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
