/*
 * Wraps a native context node behind a handle plus an ownership flag, and the other context types
 * derive from it. Nodes made by the public constructor are owned and freed in Dispose, while
 * wrappers returned by find or insert never own theirs. Native errors are recorded as pending
 * during a call and rethrown after it returns.
 */
namespace Meldanix.TemplateProcessor {

using System;
using System.Runtime.InteropServices;

public class ContextBase : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ContextBase(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so a missing argument reaches native code as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(ContextBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ContextBase() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete so a repeated Dispose cannot free the node twice.
          swigCMemOwn = false;
          templateprocessorcsharpPINVOKE.delete_ContextBase(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ContextBase find(string key) {
    IntPtr cPtr = templateprocessorcsharpPINVOKE.ContextBase_find(swigCPtr, key);
    // A zero pointer becomes null; otherwise the result is a non-owning view, so disposing it
    // leaves the node alive.
    ContextBase ret = (cPtr == IntPtr.Zero) ? null : new ContextBase(cPtr, false);
    if (templateprocessorcsharpPINVOKE.SWIGPendingException.Pending) throw templateprocessorcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ContextBase insert(string key, ContextBase c) {
    IntPtr cPtr = templateprocessorcsharpPINVOKE.ContextBase_insert(swigCPtr, key, ContextBase.getCPtr(c));
    ContextBase ret = (cPtr == IntPtr.Zero) ? null : new ContextBase(cPtr, false);
    if (templateprocessorcsharpPINVOKE.SWIGPendingException.Pending) throw templateprocessorcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool containsKey(string key) {
    bool ret = templateprocessorcsharpPINVOKE.ContextBase_containsKey(swigCPtr, key);
    if (templateprocessorcsharpPINVOKE.SWIGPendingException.Pending) throw templateprocessorcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ContextBase() : this(templateprocessorcsharpPINVOKE.new_ContextBase(), true) {
  }

}

}
