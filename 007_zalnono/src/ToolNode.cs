/*
 * Wraps a native tool entry, exposing its key, launch command and arguments, and the display
 * fields it overrides from ICategoryNode. The constructor hands an upcast pointer to the base
 * wrapper and keeps the derived pointer here. Native calls use the derived pointer, and each is
 * followed by a pending-error check that rethrows native failures as managed exceptions. Disposal
 * releases the derived native object first and then lets the base wrapper clean up.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;
using meldanix;

public class ToolNode : ICategoryNode {
  /// <summary>
  /// This handle holds the derived native pointer. The base wrapper holds the upcast pointer, which
  /// may be a different address for the same object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The ownership flag is given to the base constructor, and this class reads the inherited
  /// swigCMemOwn field rather than keeping its own.
  /// </summary>
  internal ToolNode(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.ToolNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ToolNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ToolNode() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is the inherited flag. Clearing it before the native delete prevents a
        // second delete through this wrapper.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_ToolNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Called inside the lock after this class has released its own pointer, so the base wrapper
      // runs its cleanup last.
      base.Dispose();
    }
  }

  public string key() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ToolNode_key(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string execCommand() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ToolNode_execCommand(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string execArguments() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ToolNode_execArguments(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native integer is cast straight to TYPE without a range check.
  /// </summary>
  public override TYPE type() {
    TYPE ret = (TYPE)asapicsharpPINVOKE.ToolNode_type(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string name() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ToolNode_name(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string title() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ToolNode_title(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string icon() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ToolNode_icon(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string description() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ToolNode_description(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool dispatchToHandler(ICategoryHandler handler) {
    // A null handler is passed to native code as a zero pointer.
    bool ret = asapicsharpPINVOKE.ToolNode_dispatchToHandler(swigCPtr, ICategoryHandler.getCPtr(handler));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new owning native copy; a null argument reaches native code as a zero pointer.
  /// </summary>
  public ToolNode(ToolNode other) : this(asapicsharpPINVOKE.new_ToolNode(ToolNode.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
