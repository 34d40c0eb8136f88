/*
 * Wraps one native script element so callers can walk and edit its tree of child elements and its
 * list of test settings, and get its text, XML and association messages. Every method passes the
 * wrapped native pointer to a matching asapicsharpPINVOKE entry, then checks SWIGPendingException
 * so that a native error surfaces as a managed exception before any result is returned. Wrappers
 * for parents, children, copies and test settings are built without ownership, so they borrow
 * storage that the tree owns. Only enumerateSystemObjects returns a wrapper that frees its native
 * result.
 */
using System;
using System.Runtime.InteropServices;

namespace zalnono {

  public class ScriptElement : IDisposable {
    /// <summary>
    /// Native object behind this wrapper. HandleRef keeps the wrapper reachable until each P/Invoke
    /// call returns, and the handle becomes zero once Dispose has run.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True only when this wrapper must delete the native element. Wrappers that borrow a node of
    /// another element's tree are created with false.
    /// </summary>
    protected bool swigCMemOwn;
    internal ScriptElement(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null maps to a zero handle, so callers may pass null where a native pointer is expected
    /// without a managed null check.
    /// </summary>
    internal static HandleRef getCPtr(ScriptElement obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Sends finalization through Dispose, so an owned native element is deleted even when the
    /// caller never disposes.
    /// </summary>
    ~ScriptElement() {
      Dispose();
    }

    /// <summary>
    /// The lock serializes a caller's Dispose with the finalizer's. The zero-handle test makes a
    /// second call do nothing.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The flag is cleared before the delete call, so no later path can delete the same
            // native object twice.
            swigCMemOwn = false;
            asapicsharpPINVOKE.delete_ScriptElement(swigCPtr);
          }
          // Zeroing the handle makes later calls on this wrapper pass a null native pointer rather
          // than a freed one.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Returns a non-owning wrapper over whatever pointer the native assignment returns, so
    /// disposing the result never deletes anything.
    /// </summary>
    public ScriptElement operatorAssign(ScriptElement rhs) {
      ScriptElement ret = new ScriptElement(asapicsharpPINVOKE.ScriptElement_operatorAssign(swigCPtr, ScriptElement.getCPtr(rhs)), false);
      // Native errors are stored as pending rather than thrown across the native boundary. This
      // check rethrows them on the managed side, and the same check follows every call below.
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual string toShortString() {
      // The string helper is created with ownership of the native string. ToString copies the text
      // into a managed string, which stays valid after the helper is gone.
      string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ScriptElement_toShortString(swigCPtr), true).ToString();
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual string toString() {
      string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ScriptElement_toString(swigCPtr), true).ToString();
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual SWIGTYPE_p_meldanix__XmlElement createXmlNode() {
      IntPtr cPtr = asapicsharpPINVOKE.ScriptElement_createXmlNode(swigCPtr);
      // A zero native pointer yields null instead of a wrapper, and any wrapper returned does not
      // own the XML node.
      SWIGTYPE_p_meldanix__XmlElement ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_meldanix__XmlElement(cPtr, false);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// parentDescription is marshaled as a managed string, and the native side builds the message
    /// text.
    /// </summary>
    public virtual string getItemNotEnumeratedMessage(string parentDescription) {
      string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ScriptElement_getItemNotEnumeratedMessage(swigCPtr, parentDescription), true).ToString();
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual string getItemHasNoAssociationsMessage(string parentDescription) {
      string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ScriptElement_getItemHasNoAssociationsMessage(swigCPtr, parentDescription), true).ToString();
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual string getItemNotAssociatedMessage(string parentDescription) {
      string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ScriptElement_getItemNotAssociatedMessage(swigCPtr, parentDescription), true).ToString();
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public ScriptElement parent() {
      IntPtr cPtr = asapicsharpPINVOKE.ScriptElement_parent(swigCPtr);
      // Returns null when the native side gives a zero pointer. Otherwise the wrapper borrows the
      // parent and must not be used to free it.
      ScriptElement ret = (cPtr == IntPtr.Zero) ? null : new ScriptElement(cPtr, false);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint indexInParent() {
      uint ret = asapicsharpPINVOKE.ScriptElement_indexInParent(swigCPtr);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool canContain(ScriptElement scriptElement) {
      bool ret = asapicsharpPINVOKE.ScriptElement_canContain(swigCPtr, ScriptElement.getCPtr(scriptElement));
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The result wraps the copy now held in this element's children and does not own it. Disposing
    /// it leaves the tree unchanged.
    /// </summary>
    public ScriptElement appendChildCopy(ScriptElement scriptElement) {
      ScriptElement ret = new ScriptElement(asapicsharpPINVOKE.ScriptElement_appendChildCopy(swigCPtr, ScriptElement.getCPtr(scriptElement)), false);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Unlike appendChildCopy, this returns nothing, and it leaves the passed wrapper's own
    /// ownership flag as it was.
    /// </summary>
    public void appendChildTransfer(ScriptElement pScriptElement) {
      asapicsharpPINVOKE.ScriptElement_appendChildTransfer(swigCPtr, ScriptElement.getCPtr(pScriptElement));
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// index says where the copy goes among this element's children. Its valid range is checked
    /// natively, and a bad value surfaces through the pending-exception check.
    /// </summary>
    public ScriptElement insertChildCopy(uint index, ScriptElement scriptElement) {
      ScriptElement ret = new ScriptElement(asapicsharpPINVOKE.ScriptElement_insertChildCopy(swigCPtr, index, ScriptElement.getCPtr(scriptElement)), false);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void insertChildTransfer(uint index, ScriptElement pScriptElement) {
      asapicsharpPINVOKE.ScriptElement_insertChildTransfer(swigCPtr, index, ScriptElement.getCPtr(pScriptElement));
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Removes by position, while detachChild below locates the child by its element pointer.
    /// </summary>
    public void removeChild(uint index) {
      asapicsharpPINVOKE.ScriptElement_removeChild(swigCPtr, index);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void detachChild(ScriptElement scriptElement) {
      asapicsharpPINVOKE.ScriptElement_detachChild(swigCPtr, ScriptElement.getCPtr(scriptElement));
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public uint childCount() {
      uint ret = asapicsharpPINVOKE.ScriptElement_childCount(swigCPtr);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Unlike parent, there is no zero-pointer test here, so a non-null wrapper is always returned.
    /// It borrows the child and does not own it.
    /// </summary>
    public ScriptElement getChild(uint index) {
      ScriptElement ret = new ScriptElement(asapicsharpPINVOKE.ScriptElement_getChild(swigCPtr, index), false);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void clearChildren() {
      asapicsharpPINVOKE.ScriptElement_clearChildren(swigCPtr);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The setting is passed by pointer only, and the managed wrapper keeps its own ownership
    /// state.
    /// </summary>
    public void addTestSetting(ScriptTestSetting testSetting) {
      asapicsharpPINVOKE.ScriptElement_addTestSetting(swigCPtr, ScriptTestSetting.getCPtr(testSetting));
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void removeTestSetting(uint index) {
      asapicsharpPINVOKE.ScriptElement_removeTestSetting(swigCPtr, index);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public uint testSettingCount() {
      uint ret = asapicsharpPINVOKE.ScriptElement_testSettingCount(swigCPtr);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The returned setting is borrowed from this element, so it should not outlive it.
    /// </summary>
    public ScriptTestSetting getTestSetting(uint index) {
      ScriptTestSetting ret = new ScriptTestSetting(asapicsharpPINVOKE.ScriptElement_getTestSetting(swigCPtr, index), false);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The only result in this class whose wrapper is created with ownership, so disposing it frees
    /// the native array.
    /// </summary>
    public virtual SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__ScriptSystemObject_t enumerateSystemObjects(SWIGTYPE_p_meldanix__ArrayT_meldanix__String_t arg0) {
      SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__ScriptSystemObject_t ret = new SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__ScriptSystemObject_t(asapicsharpPINVOKE.ScriptElement_enumerateSystemObjects(swigCPtr, SWIGTYPE_p_meldanix__ArrayT_meldanix__String_t.getCPtr(arg0)), true);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Compares through the native operator, not by reference. Two distinct wrappers may compare
    /// equal, and object.Equals is not overridden to match.
    /// </summary>
    public virtual bool operatorEquals(ScriptElement rhs) {
      bool ret = asapicsharpPINVOKE.ScriptElement_operatorEquals(swigCPtr, ScriptElement.getCPtr(rhs));
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual int classId() {
      int ret = asapicsharpPINVOKE.ScriptElement_classId(swigCPtr);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Both association calls hand the viewer a native pointer. The Default variant runs a separate
    /// native entry with the same arguments.
    /// </summary>
    public virtual void viewAssociationWith(ScriptElement rhs, AssociationViewer viewer) {
      asapicsharpPINVOKE.ScriptElement_viewAssociationWith(swigCPtr, ScriptElement.getCPtr(rhs), AssociationViewer.getCPtr(viewer));
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void viewAssociationWithDefault(ScriptElement rhs, AssociationViewer viewer) {
      asapicsharpPINVOKE.ScriptElement_viewAssociationWithDefault(swigCPtr, ScriptElement.getCPtr(rhs), AssociationViewer.getCPtr(viewer));
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
