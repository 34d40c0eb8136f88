/*
 * Wraps a native test-match element of a test script, a ScriptElement holding key, module,
 * capabilities and other fields as text. Construction passes the derived pointer to the base
 * through TestMatch_SWIGUpcast, so the base and this class each hold their own handle to the same
 * native object and share the inherited ownership flag. The element can be built from an XML node,
 * written back to one, compared with other elements and asked for its messages and associations.
 * Every native call is followed by a pending-exception check that rethrows in managed code.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;
using meldanix;

public class TestMatch : ScriptElement {
  /// <summary>
  /// Handle typed for the derived native class; the base keeps the upcast handle separately.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast happens before the base constructor runs, because base calls must receive the
  /// base-class pointer while this class's calls need the derived one.
  /// </summary>
  internal TestMatch(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.TestMatch_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle; the method is internal, so only this assembly can pass TestMatch
  /// handles to native calls.
  /// </summary>
  internal static HandleRef getCPtr(TestMatch obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TestMatch() {
    Dispose();
  }

  /// <summary>
  /// Deletes through the derived delete entry point and clears the inherited swigCMemOwn before
  /// base.Dispose runs, so the base sees the object as not owned. Both steps run under the same
  /// lock, and a second call finds the zeroed handle and skips the delete.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_TestMatch(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public TestMatch() : this(asapicsharpPINVOKE.new_TestMatch__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owned TestMatch from the XML node on the native side; any exception recorded
  /// there is rethrown here instead of returning the wrapper.
  /// </summary>
  public static TestMatch createFromXmlNode(SWIGTYPE_p_meldanix__XmlNode testNode) {
    TestMatch ret = new TestMatch(asapicsharpPINVOKE.TestMatch_createFromXmlNode(SWIGTYPE_p_meldanix__XmlNode.getCPtr(testNode)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// All three message getters pass parentDescription in and return text built natively, so the
  /// wording is decided on the native side.
  /// </summary>
  public override string getItemNotEnumeratedMessage(string parentDescription) {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_getItemNotEnumeratedMessage(swigCPtr, parentDescription), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string getItemHasNoAssociationsMessage(string parentDescription) {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_getItemHasNoAssociationsMessage(swigCPtr, parentDescription), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string getItemNotAssociatedMessage(string parentDescription) {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_getItemNotAssociatedMessage(swigCPtr, parentDescription), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every setter stores text, flags and times included; the native side alone decides which
  /// strings are accepted.
  /// </summary>
  public void setCapabilities(string capabilities) {
    asapicsharpPINVOKE.TestMatch_setCapabilities(swigCPtr, capabilities);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setKey(string key) {
    asapicsharpPINVOKE.TestMatch_setKey(swigCPtr, key);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setModule(string module) {
    asapicsharpPINVOKE.TestMatch_setModule(swigCPtr, module);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setIsInteractive(string isInteractive) {
    asapicsharpPINVOKE.TestMatch_setIsInteractive(swigCPtr, isInteractive);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setIsDestructive(string isDestructive) {
    asapicsharpPINVOKE.TestMatch_setIsDestructive(swigCPtr, isDestructive);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setMinTimePerTest(string minTimePerTest) {
    asapicsharpPINVOKE.TestMatch_setMinTimePerTest(swigCPtr, minTimePerTest);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setMaxTime(string maxTime) {
    asapicsharpPINVOKE.TestMatch_setMaxTime(swigCPtr, maxTime);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes text, while isRequired reads the value back as a bool, so the native side converts
  /// between the two forms.
  /// </summary>
  public void setIsRequired(string required) {
    asapicsharpPINVOKE.TestMatch_setIsRequired(swigCPtr, required);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setIsEnabled(string isEnabled) {
    asapicsharpPINVOKE.TestMatch_setIsEnabled(swigCPtr, isEnabled);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public string capabilities() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_capabilities(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string key() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_key(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string module() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_module(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Apart from isRequired, the flags come back as strings rather than bools, so callers must
  /// interpret the text themselves.
  /// </summary>
  public string isInteractive() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_isInteractive(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string isDestructive() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_isDestructive(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string minTimePerTest() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_minTimePerTest(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string maxTime() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_maxTime(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string isEnabled() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_isEnabled(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isRequired() {
    bool ret = asapicsharpPINVOKE.TestMatch_isRequired(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The short and the full text forms both come from the native side; these overrides mean a
  /// ScriptElement reference reaches the TestMatch versions.
  /// </summary>
  public override string toShortString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_toShortString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string toString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatch_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// errors is passed by its native handle, so whatever the native call writes into it is seen
  /// through the caller's wrapper; the returned array is wrapped as owned.
  /// </summary>
  public override SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__ScriptSystemObject_t enumerateSystemObjects(SWIGTYPE_p_meldanix__ArrayT_meldanix__String_t errors) {
    SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__ScriptSystemObject_t ret = new SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__ScriptSystemObject_t(asapicsharpPINVOKE.TestMatch_enumerateSystemObjects(swigCPtr, SWIGTYPE_p_meldanix__ArrayT_meldanix__String_t.getCPtr(errors)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null for a zero pointer; otherwise the element is wrapped with ownership false, so
  /// this wrapper takes no responsibility for it.
  /// </summary>
  public override SWIGTYPE_p_meldanix__XmlElement createXmlNode() {
    IntPtr cPtr = asapicsharpPINVOKE.TestMatch_createXmlNode(swigCPtr);
    SWIGTYPE_p_meldanix__XmlElement ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_meldanix__XmlElement(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Accepts any ScriptElement by its base handle, sending null as a zero pointer; the comparison
  /// itself is native.
  /// </summary>
  public override bool operatorEquals(ScriptElement rhs) {
    bool ret = asapicsharpPINVOKE.TestMatch_operatorEquals(swigCPtr, ScriptElement.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base member so that a ScriptElement reference returns the native TestMatch
  /// identifier.
  /// </summary>
  public override int classId() {
    int ret = asapicsharpPINVOKE.TestMatch_classId(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards rhs and viewer by their handles. This override is reached through ScriptElement
  /// references, while the device-match variant below can only be called on a TestMatch.
  /// </summary>
  public override void viewAssociationWith(ScriptElement rhs, AssociationViewer viewer) {
    asapicsharpPINVOKE.TestMatch_viewAssociationWith(swigCPtr, ScriptElement.getCPtr(rhs), AssociationViewer.getCPtr(viewer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void viewAssociationWithDeviceMatch(ScriptElement rhs, AssociationViewer viewer) {
    asapicsharpPINVOKE.TestMatch_viewAssociationWithDeviceMatch(swigCPtr, ScriptElement.getCPtr(rhs), AssociationViewer.getCPtr(viewer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies other natively; the new wrapper owns the copy, and a null other is sent as a zero
  /// pointer.
  /// </summary>
  public TestMatch(TestMatch other) : this(asapicsharpPINVOKE.new_TestMatch__SWIG_1(TestMatch.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
