/*
 * Holds a native true/false context node, readable and writable through value.
 */
namespace Meldanix.TemplateProcessor {

using System;
using System.Runtime.InteropServices;

public class ContextBoolean : ContextBase {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base keeps the upcast pointer, while this class keeps its own typed pointer for the typed
  /// native calls.
  /// </summary>
  internal ContextBoolean(IntPtr cPtr, bool cMemoryOwn) : base(templateprocessorcsharpPINVOKE.ContextBoolean_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(ContextBoolean obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ContextBoolean() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the shared flag here means the following base.Dispose only zeroes its handle
          // instead of deleting the node a second time.
          swigCMemOwn = false;
          templateprocessorcsharpPINVOKE.delete_ContextBoolean(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ContextBoolean(bool _value) : this(templateprocessorcsharpPINVOKE.new_ContextBoolean(_value), true) {
  }

  public bool value {
    set {
      templateprocessorcsharpPINVOKE.ContextBoolean_value_set(swigCPtr, value);
    } 
    get {
      bool ret = templateprocessorcsharpPINVOKE.ContextBoolean_value_get(swigCPtr);
      return ret;
    } 
  }

}

}
