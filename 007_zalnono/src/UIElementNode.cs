/*
 * Wraps a native category-tree node for a user-interface element, so managed code can read its
 * text fields and type and pass it to a handler. Every query hands swigCPtr to a native call and
 * converts the result. It then checks for a native error waiting to be rethrown before it returns.
 * The ICategoryNode base holds an upcast pointer to the same native node and shares the ownership
 * flag, so Dispose releases the node at most once before handing over to the base.
 */
using System;
using System.Runtime.InteropServices;

namespace zalnono {

public class UIElementNode : ICategoryNode {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted to its own type while this class keeps the original, so
  /// both levels address one native object and only the ownership flag decides whether it is
  /// deleted.
  /// </summary>
  internal UIElementNode(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.UIElementNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer rather than a
  /// managed exception being thrown here.
  /// </summary>
  internal static HandleRef getCPtr(UIElementNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~UIElementNode() {
    Dispose();
  }

  /// <summary>
  /// A second call finds a zero handle and deletes nothing. Clearing swigCMemOwn before
  /// base.Dispose means the shared flag already reads false when the base runs.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_UIElementNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public string key() {
    // The returned native string is wrapped with ownership true and copied into a managed string.
    // A pending native error then replaces the result with an exception.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.UIElementNode_key(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string name() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.UIElementNode_name(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string title() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.UIElementNode_title(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string icon() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.UIElementNode_icon(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string description() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.UIElementNode_description(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string elementType() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.UIElementNode_elementType(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string elementData() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.UIElementNode_elementData(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ICategoryNode.TYPE type() {
    // The native integer is cast straight to the enum, and C# does not check such casts, so a
    // number with no named member comes back as that bare value.
    ICategoryNode.TYPE ret = (ICategoryNode.TYPE)asapicsharpPINVOKE.UIElementNode_type(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool dispatchToHandler(ICategoryHandler handler) {
    bool ret = asapicsharpPINVOKE.UIElementNode_dispatchToHandler(swigCPtr, ICategoryHandler.getCPtr(handler));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Makes a native copy of other that this wrapper owns; a null argument is passed on as a null
  /// pointer.
  /// </summary>
  public UIElementNode(UIElementNode other) : this(asapicsharpPINVOKE.new_UIElementNode(UIElementNode.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
