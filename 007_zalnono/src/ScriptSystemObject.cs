/*
 * Wraps a native object that exposes an identifier, a source element, a class id and association
 * queries against other objects of the same kind. Each method forwards the stored native pointer,
 * and the other object's pointer where one is taken, to an asapicsharpPINVOKE entry point. It then
 * rethrows any pending native exception before returning. Returned values are wrapped with
 * different ownership flags: the source element as non-owning, association results and the
 * default-association array as owning. All query methods are virtual, so subclasses can replace
 * them.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class ScriptSystemObject : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; it is reset before the delete so a repeated
  /// Dispose or the finalizer cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal ScriptSystemObject(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ScriptSystemObject obj) {
    // A null wrapper becomes a zero handle, so association queries given null pass a null pointer
    // to the native side.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScriptSystemObject() {
    Dispose();
  }

  public virtual void Dispose() {
    // The handle is cleared inside the lock, so a repeated or concurrent Dispose sees IntPtr.Zero
    // and skips the delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_ScriptSystemObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual string guid() {
    // The native string is wrapped with the ownership flag true and converted with ToString before
    // the pending-exception check.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ScriptSystemObject_guid(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ScriptElement sourceScriptElement() {
    IntPtr cPtr = asapicsharpPINVOKE.ScriptSystemObject_sourceScriptElement(swigCPtr);
    // A zero pointer yields null; otherwise the element is wrapped with ownership false, so
    // disposing it never deletes the native element.
    ScriptElement ret = (cPtr == IntPtr.Zero) ? null : new ScriptElement(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool canAssociateWith(ScriptSystemObject rhs) {
    bool ret = asapicsharpPINVOKE.ScriptSystemObject_canAssociateWith(swigCPtr, ScriptSystemObject.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool canAssociateWithDefault(ScriptSystemObject rhs) {
    bool ret = asapicsharpPINVOKE.ScriptSystemObject_canAssociateWithDefault(swigCPtr, ScriptSystemObject.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual TestRunSpec getAssociationWith(ScriptSystemObject rhs) {
    // The result is wrapped with the ownership flag true, unlike the false used by
    // sourceScriptElement.
    TestRunSpec ret = new TestRunSpec(asapicsharpPINVOKE.ScriptSystemObject_getAssociationWith(swigCPtr, ScriptSystemObject.getCPtr(rhs)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual TestRunSpec getAssociationWithDefault(ScriptSystemObject rhs) {
    TestRunSpec ret = new TestRunSpec(asapicsharpPINVOKE.ScriptSystemObject_getAssociationWithDefault(swigCPtr, ScriptSystemObject.getCPtr(rhs)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool hasDefaultAssociations() {
    bool ret = asapicsharpPINVOKE.ScriptSystemObject_hasDefaultAssociations(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__TestRunSpec_t getDefaultAssociations() {
    // The array wrapper is constructed with the ownership flag true, the same flag the association
    // results receive.
    SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__TestRunSpec_t ret = new SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__TestRunSpec_t(asapicsharpPINVOKE.ScriptSystemObject_getDefaultAssociations(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int classId() {
    int ret = asapicsharpPINVOKE.ScriptSystemObject_classId(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
