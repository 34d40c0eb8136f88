/*
 * Holds a native text context; the text is supplied at construction and exposed only as an opaque
 * native handle through str.
 */
namespace Meldanix.TemplateProcessor {

using System;
using System.Runtime.InteropServices;

public class ContextString : ContextBase {
  private HandleRef swigCPtr;

  internal ContextString(IntPtr cPtr, bool cMemoryOwn) : base(templateprocessorcsharpPINVOKE.ContextString_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(ContextString obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ContextString() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          templateprocessorcsharpPINVOKE.delete_ContextString(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The native object is created and the owning wrapper is built before the pending-error check
  /// runs.
  /// </summary>
  public ContextString(string _str) : this(templateprocessorcsharpPINVOKE.new_ContextString(_str), true) {
    if (templateprocessorcsharpPINVOKE.SWIGPendingException.Pending) throw templateprocessorcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_meldanix__String str {
    set {
      // Passes the handle of the given value; a null value goes through as a zero handle.
      templateprocessorcsharpPINVOKE.ContextString_str_set(swigCPtr, SWIGTYPE_p_meldanix__String.getCPtr(value));
    } 
    get {
      IntPtr cPtr = templateprocessorcsharpPINVOKE.ContextString_str_get(swigCPtr);
      // The getter builds a fresh non-owning opaque wrapper on each read, or returns null for a
      // zero pointer.
      SWIGTYPE_p_meldanix__String ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_meldanix__String(cPtr, false);
      return ret;
    } 
  }

}

}
