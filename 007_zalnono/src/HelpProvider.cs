/*
 * Exposes a native tree of help topics, with a provider object as the root and each node reporting
 * its name, content and key. Callers start from HelpProvider, read its child count and fetch
 * children by index, then repeat the same pair of calls on each HelpNode to go deeper. Every
 * wrapper holds a native pointer plus an ownership flag, and Dispose frees the native object only
 * when that flag is set.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class HelpNode : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the garbage collector until each native call that
  /// uses the pointer has returned.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal HelpNode(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HelpNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HelpNode() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_HelpNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public HelpNode() : this(asapicsharpPINVOKE.new_HelpNode__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public HelpNode(HelpNode rhs) : this(asapicsharpPINVOKE.new_HelpNode__SWIG_1(HelpNode.getCPtr(rhs)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public HelpNode operatorAssign(HelpNode rhs) {
    // The result is created as non-owning, so disposing it leaves the native object in place for
    // whoever owns it.
    HelpNode ret = new HelpNode(asapicsharpPINVOKE.HelpNode_operatorAssign(swigCPtr, HelpNode.getCPtr(rhs)), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint numChildren() {
    uint ret = asapicsharpPINVOKE.HelpNode_numChildren(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public HelpNode childAt(uint idx) {
    // Passing true means every call produces a separate wrapper, and each one frees its own native
    // node on Dispose.
    HelpNode ret = new HelpNode(asapicsharpPINVOKE.HelpNode_childAt(swigCPtr, idx), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string name() {
    // The native call returns a string object; the helper takes ownership of it and converts it to
    // a managed string.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.HelpNode_name(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string content() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.HelpNode_content(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string key() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.HelpNode_key(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
public class HelpProvider : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal HelpProvider(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HelpProvider obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HelpProvider() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_HelpProvider(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a new native provider and owns it, so disposing this wrapper deletes that native
  /// provider object.
  /// </summary>
  public HelpProvider() : this(asapicsharpPINVOKE.new_HelpProvider(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint numChildren() {
    uint ret = asapicsharpPINVOKE.HelpProvider_numChildren(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a top-level topic; each call yields a new owning HelpNode, whose children are reached
  /// through that node's own numChildren and childAt.
  /// </summary>
  public HelpNode childAt(uint idx) {
    HelpNode ret = new HelpNode(asapicsharpPINVOKE.HelpProvider_childAt(swigCPtr, idx), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
