/*
 * Holds a native keyed map of context nodes: entries go in and are looked up through the inherited
 * insert, find and containsKey, and size reports how many there are.
 */
namespace Meldanix.TemplateProcessor {

using System;
using System.Runtime.InteropServices;

public class ContextDictionary : ContextBase {
  private HandleRef swigCPtr;

  internal ContextDictionary(IntPtr cPtr, bool cMemoryOwn) : base(templateprocessorcsharpPINVOKE.ContextDictionary_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(ContextDictionary obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ContextDictionary() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Same order as the other context types: the flag is cleared so base.Dispose will not
          // delete again.
          swigCMemOwn = false;
          templateprocessorcsharpPINVOKE.delete_ContextDictionary(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public uint size() {
    uint ret = templateprocessorcsharpPINVOKE.ContextDictionary_size(swigCPtr);
    return ret;
  }

  public static ContextDictionary getDictionary(ContextBase arg0) {
    IntPtr cPtr = templateprocessorcsharpPINVOKE.ContextDictionary_getDictionary(ContextBase.getCPtr(arg0));
    // A zero pointer from the native conversion becomes null; any other result is a non-owning
    // wrapper, so disposing it frees nothing.
    ContextDictionary ret = (cPtr == IntPtr.Zero) ? null : new ContextDictionary(cPtr, false);
    return ret;
  }

  public ContextDictionary() : this(templateprocessorcsharpPINVOKE.new_ContextDictionary(), true) {
  }

}

}
