/*
 * Presents one alert as a node of the category tree. It returns the alert it holds, reports its
 * node type and forwards a handler to native dispatch. The base wrapper receives an upcast
 * pointer, while this class keeps the original pointer for its own native calls. Both layers share
 * the base class's ownership flag.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class AlertNode : ICategoryNode {
  private HandleRef swigCPtr;

  internal AlertNode(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.AlertNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AlertNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AlertNode() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is the inherited base field, so clearing it here also changes what
        // base.Dispose sees.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_AlertNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs after the derived delete, when the shared ownership flag is already false.
      base.Dispose();
    }
  }

  public Alert alert() {
    Alert ret = new Alert(asapicsharpPINVOKE.AlertNode_alert(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ICategoryNode.TYPE type() {
    // The native integer is cast straight to the enum; a cast never checks that the value is a
    // declared member.
    ICategoryNode.TYPE ret = (ICategoryNode.TYPE)asapicsharpPINVOKE.AlertNode_type(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool dispatchToHandler(ICategoryHandler handler) {
    // A null handler reaches the native side as a zero pointer.
    bool ret = asapicsharpPINVOKE.AlertNode_dispatchToHandler(swigCPtr, ICategoryHandler.getCPtr(handler));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AlertNode(AlertNode other) : this(asapicsharpPINVOKE.new_AlertNode(AlertNode.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
