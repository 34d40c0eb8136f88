/*
 * Wraps one native category node. It reads the node's key, name, title, icon, description and help
 * concept as managed strings, and also its type, its script and the modules it lists. It can also
 * pass itself to an ICategoryHandler. The wrapper holds two handles: its own pointer, and the
 * upcast pointer kept by the ICategoryNode base. Dispose releases this layer first and then the
 * base layer.
 */
using System;
using System.Runtime.InteropServices;

namespace zalnono {

public class CategoryNode : ICategoryNode {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer after the native upcast, while this class keeps the original.
  /// Each layer passes its own pointer to its native calls.
  /// </summary>
  internal CategoryNode(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.CategoryNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CategoryNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CategoryNode() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is inherited, so it is cleared here before the delete. By the time
        // base.Dispose runs below, it sees the node as no longer owned.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_CategoryNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public string key() {
    // Each string accessor here wraps the returned native string as owned and converts it with
    // ToString.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.CategoryNode_key(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Script script() {
    // Unlike ModuleAtIndex, this does not check for a zero pointer. A Script wrapper that owns
    // whatever native returned always comes back.
    Script ret = new Script(asapicsharpPINVOKE.CategoryNode_script(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string name() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.CategoryNode_name(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string title() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.CategoryNode_title(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string icon() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.CategoryNode_icon(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string description() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.CategoryNode_description(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string helpConcept() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.CategoryNode_helpConcept(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ICategoryNode.TYPE type() {
    // The native int is cast without a range check, so a value outside ICategoryNode.TYPE comes
    // through as an unnamed enum value.
    ICategoryNode.TYPE ret = (ICategoryNode.TYPE)asapicsharpPINVOKE.CategoryNode_type(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint ModuleCount() {
    uint ret = asapicsharpPINVOKE.CategoryNode_ModuleCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Module ModuleAtIndex(uint index) {
    // The pending-exception check runs before the pointer is wrapped, so a native failure never
    // leaves an owned Module behind.
    IntPtr cPtr = asapicsharpPINVOKE.CategoryNode_ModuleAtIndex(swigCPtr, index);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    // A zero native pointer becomes null. Any other pointer becomes a Module that owns it, so the
    // caller should dispose it.
    Module ret = (cPtr == IntPtr.Zero) ? null : new Module(cPtr, true);
    return ret;
  }

  public override bool dispatchToHandler(ICategoryHandler handler) {
    // A null handler is sent as a zero pointer. The bool is whatever native reports.
    bool ret = asapicsharpPINVOKE.CategoryNode_dispatchToHandler(swigCPtr, ICategoryHandler.getCPtr(handler));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A copy built here owns its native node, unlike the non-owning wrapper from Categorizer.root.
  /// </summary>
  public CategoryNode(CategoryNode other) : this(asapicsharpPINVOKE.new_CategoryNode(CategoryNode.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
