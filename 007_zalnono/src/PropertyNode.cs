/*
 * Presents one device property as a node of a category tree. It reports the node's kind, name and
 * description, lets the native side dispatch a handler, and gives out the wrapped property. Like
 * the other wrappers, it keeps its own native pointer alongside the upcast one held by the base.
 * Every call rethrows any exception the native side recorded.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class PropertyNode : ICategoryNode {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer while this class keeps cPtr, because the two may differ and
  /// each level calls native code with its own.
  /// </summary>
  internal PropertyNode(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.PropertyNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PropertyNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PropertyNode() {
    Dispose();
  }

  /// <summary>
  /// The inherited ownership flag is cleared before the native delete, so base.Dispose sees it
  /// already false.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_PropertyNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Returns null for a null native pointer. Otherwise it returns a new owned DeviceProperty on
  /// each call.
  /// </summary>
  public DeviceProperty property() {
    IntPtr cPtr = asapicsharpPINVOKE.PropertyNode_property(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new DeviceProperty(cPtr, true);
  }

  public override ICategoryNode.TYPE type() {
    // The native int is cast straight to ICategoryNode.TYPE, with no range check made here.
    ICategoryNode.TYPE ret = (ICategoryNode.TYPE)asapicsharpPINVOKE.PropertyNode_type(swigCPtr);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string name() {
    // The native string helper is wrapped as owner, then converted to a managed string;
    // description does the same.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.PropertyNode_name(swigCPtr), true).ToString();
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string description() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.PropertyNode_description(swigCPtr), true).ToString();
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the handler's pointer to the native side, which performs the dispatch, and a null
  /// handler crosses as a zero pointer. The bool result is returned unchanged.
  /// </summary>
  public override bool dispatchToHandler(ICategoryHandler handler) {
    bool ret = asapicsharpPINVOKE.PropertyNode_dispatchToHandler(swigCPtr, ICategoryHandler.getCPtr(handler));
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copy constructor: the new native node is owned by this wrapper, separately from other.
  /// </summary>
  public PropertyNode(PropertyNode other) : this(asapicsharpPINVOKE.new_PropertyNode(PropertyNode.getCPtr(other)), true) {
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
