/*
 * Wraps one native node of the category tree. A node reports its kind through type(), its display
 * strings through name, title, icon and description, and its children through childrenCount and
 * childAt. dispatchToHandler and iterate pass an ICategoryHandler to the native side, which makes
 * the handler calls.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class ICategoryNode : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal ICategoryNode(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICategoryNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICategoryNode() {
    Dispose();
  }

  /// <summary>
  /// This uses the same once-only deletion as the other wrappers: only an owning wrapper deletes,
  /// and the pointer is set to zero either way.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_ICategoryNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual bool dispatchToHandler(ICategoryHandler handler) {
    bool ret = asapicsharpPINVOKE.ICategoryNode_dispatchToHandler(swigCPtr, ICategoryHandler.getCPtr(handler));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICategoryNode.TYPE type() {
    // The native int is cast straight to TYPE, so the member order must match the native
    // numbering, with 0 as CATEGORY_NODE up to 5 as ALERT_NODE. A value outside that range still
    // casts and gives an unnamed TYPE.
    ICategoryNode.TYPE ret = (ICategoryNode.TYPE)asapicsharpPINVOKE.ICategoryNode_type(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string name() {
    // The native string goes through meldanix.MeldanixStringHelper and ToString, so each call returns a new
    // managed string.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ICategoryNode_name(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string title() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ICategoryNode_title(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string icon() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ICategoryNode_icon(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string description() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ICategoryNode_description(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Script script() {
    // The Script is wrapped as owning, so it deletes its native object when disposed or finalized.
    // Each call yields a separate owner that the caller should dispose.
    Script ret = new Script(asapicsharpPINVOKE.ICategoryNode_script(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint childrenCount() {
    uint ret = asapicsharpPINVOKE.ICategoryNode_childrenCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ICategoryNode childAt(uint idx) {
    // The wrapper is non-owning and always of the base ICategoryNode class, whatever type()
    // reports. It is built before the pending-exception check, so on failure it is dropped without
    // deleting anything.
    IntPtr cPtr = asapicsharpPINVOKE.ICategoryNode_childAt(swigCPtr, idx);
    ICategoryNode ret = new ICategoryNode(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool hasExplicitScript() {
    bool ret = asapicsharpPINVOKE.ICategoryNode_hasExplicitScript(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void iterate(ICategoryHandler handler) {
    // A null handler reaches native code as a null pointer through getCPtr.
    asapicsharpPINVOKE.ICategoryNode_iterate(swigCPtr, ICategoryHandler.getCPtr(handler));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public enum TYPE {
    CATEGORY_NODE,
    DEVICE_NODE,
    TOOL_NODE,
    UIELEMENT_NODE,
    PROPERTY_NODE,
    ALERT_NODE
  }

}

}
