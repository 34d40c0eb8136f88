/*
 * Represents a device entry in a script's category tree. It exposes the owning script, the device,
 * the node type, display text, a header flag and handler dispatch, each read from the native node.
 * Instances come from the internal pointer constructor or from copying another node, and Dispose
 * frees the native node only when this wrapper owns it. Each call checks SWIGPendingException
 * afterwards, so native failures become managed exceptions.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;
using meldanix;

public class DeviceNode : ICategoryNode {
  /// <summary>
  /// Pointer to the native DeviceNode, kept separately from the upcast ICategoryNode pointer held
  /// by the base.
  /// </summary>
  private HandleRef swigCPtr;

  internal DeviceNode(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.DeviceNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeviceNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceNode() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The ownership flag is reset before the delete and the handle is zeroed after it, so the
      // finalizer's repeated call does nothing native.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_DeviceNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override Script script() {
    // Always wraps the returned pointer as an owned Script, with no zero check, so this method
    // never returns null.
    Script ret = new Script(asapicsharpPINVOKE.DeviceNode_script(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Device device() {
    IntPtr cPtr = asapicsharpPINVOKE.DeviceNode_device(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    // Unlike script, a zero pointer here gives null; a non-zero one becomes an owned Device.
    Device ret = (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
    return ret;
  }

  public override ICategoryNode.TYPE type() {
    // The native integer is cast straight to ICategoryNode.TYPE without a range check.
    ICategoryNode.TYPE ret = (ICategoryNode.TYPE)asapicsharpPINVOKE.DeviceNode_type(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string name() {
    // Name, icon and description each go through a native string handle that is owned and
    // converted to a managed string.
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceNode_name(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string icon() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceNode_icon(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string description() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceNode_description(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool showHeader() {
    bool ret = asapicsharpPINVOKE.DeviceNode_showHeader(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool dispatchToHandler(ICategoryHandler handler) {
    // The handler is passed by handle; the bool result comes straight from the native dispatch.
    bool ret = asapicsharpPINVOKE.DeviceNode_dispatchToHandler(swigCPtr, ICategoryHandler.getCPtr(handler));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copies through the native copy constructor; a null other gives a zero handle.
  /// </summary>
  public DeviceNode(DeviceNode other) : this(asapicsharpPINVOKE.new_DeviceNode(DeviceNode.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
