/*
 * Holds a native ordered list of context nodes that grows through add and reports its length
 * through size.
 */
namespace Meldanix.TemplateProcessor {

using System;
using System.Runtime.InteropServices;

public class ContextIterable : ContextBase {
  private HandleRef swigCPtr;

  internal ContextIterable(IntPtr cPtr, bool cMemoryOwn) : base(templateprocessorcsharpPINVOKE.ContextIterable_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(ContextIterable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ContextIterable() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes; clearing the flag first stops base.Dispose from deleting
        // through the upcast pointer.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          templateprocessorcsharpPINVOKE.delete_ContextIterable(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public uint size() {
    uint ret = templateprocessorcsharpPINVOKE.ContextIterable_size(swigCPtr);
    return ret;
  }

  public void add(ContextBase c) {
    // Only c's native handle is passed, and a null c goes through as a zero handle.
    templateprocessorcsharpPINVOKE.ContextIterable_add(swigCPtr, ContextBase.getCPtr(c));
  }

  public static ContextIterable getIterable(ContextBase arg0) {
    IntPtr cPtr = templateprocessorcsharpPINVOKE.ContextIterable_getIterable(ContextBase.getCPtr(arg0));
    // A zero pointer becomes null; otherwise the returned list wrapper never owns its node, so
    // disposing it frees nothing.
    ContextIterable ret = (cPtr == IntPtr.Zero) ? null : new ContextIterable(cPtr, false);
    return ret;
  }

  public ContextIterable() : this(templateprocessorcsharpPINVOKE.new_ContextIterable(), true) {
  }

}

}
