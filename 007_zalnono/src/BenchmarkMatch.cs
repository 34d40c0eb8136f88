/*
 * Wraps a native benchmark match, a ScriptElement whose capabilities, key, module and destructive,
 * required and enabled settings are set as strings. It can be built empty, copied, or read from an
 * XML node. Setters and getters forward straight to asapicsharpPINVOKE, and string results come
 * back through MeldanixStringHelper and are converted with ToString. The overrides for messages,
 * XML output, equality, class id, system-object enumeration and association viewing let it stand
 * wherever a ScriptElement is expected. After every native call a pending native exception is
 * rethrown as a managed one, so a failed call returns no value.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class BenchmarkMatch : ScriptElement {
  /// <summary>
  /// Pointer typed as BenchmarkMatch; the base class keeps its own upcast pointer for its calls.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives BenchmarkMatchUpcast(cPtr) together with the ownership flag, while this
  /// class stores the original cPtr, so each level calls native code with the pointer of its own
  /// type.
  /// </summary>
  internal BenchmarkMatch(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.BenchmarkMatchUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Used when a BenchmarkMatch is passed to native code; null maps to a zero pointer rather than
  /// throwing.
  /// </summary>
  internal static HandleRef getCPtr(BenchmarkMatch obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BenchmarkMatch() {
    Dispose();
  }

  /// <summary>
  /// Deletes through the BenchmarkMatch entry point, then lets the base clear its own handle; the
  /// inherited ownership flag is already false by then, so base.Dispose does not delete the same
  /// object again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_BenchmarkMatch(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Creates a new native object and owns it, so Dispose or the finalizer deletes it.
  /// </summary>
  public BenchmarkMatch() : this(asapicsharpPINVOKE.new_BenchmarkMatch__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper owns the native object built from testNode; a null testNode is passed as
  /// a zero pointer.
  /// </summary>
  public static BenchmarkMatch createFromXmlNode(SWIGTYPE_p_meldanix__XmlNode testNode) {
    BenchmarkMatch ret = new BenchmarkMatch(asapicsharpPINVOKE.BenchmarkMatch_createFromXmlNode(SWIGTYPE_p_meldanix__XmlNode.getCPtr(testNode)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string getItemNotEnumeratedMessage(string parentDescription) {
    // The native result is wrapped in a MeldanixStringHelper with true as its second argument and
    // turned into a managed string before the pending-exception check runs.
    string ret = (meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.BenchmarkMatch_getItemNotEnumeratedMessage(swigCPtr, parentDescription), true)).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string getItemHasNoAssociationsMessage(string parentDescription) {
    string ret = (meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.BenchmarkMatch_getItemHasNoAssociationsMessage(swigCPtr, parentDescription), true)).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string getItemNotAssociatedMessage(string parentDescription) {
    string ret = (meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.BenchmarkMatch_getItemNotAssociatedMessage(swigCPtr, parentDescription), true)).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Setters pass every value as a string, including the destructive, required and enabled
  /// settings; nothing is checked on the managed side.
  /// </summary>
  public void setCapabilities(string capabilities) {
    asapicsharpPINVOKE.BenchmarkMatch_setCapabilities(swigCPtr, capabilities);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setKey(string key) {
    asapicsharpPINVOKE.BenchmarkMatch_setKey(swigCPtr, key);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setModule(string module) {
    asapicsharpPINVOKE.BenchmarkMatch_setModule(swigCPtr, module);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setIsDestructive(string isDestructive) {
    asapicsharpPINVOKE.BenchmarkMatch_setIsDestructive(swigCPtr, isDestructive);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The value goes in as a string, while isRequired below reads it back as a bool.
  /// </summary>
  public void setIsRequired(string required) {
    asapicsharpPINVOKE.BenchmarkMatch_setIsRequired(swigCPtr, required);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setIsEnabled(string isEnabled) {
    asapicsharpPINVOKE.BenchmarkMatch_setIsEnabled(swigCPtr, isEnabled);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public string capabilities() {
    string ret = (meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.BenchmarkMatch_capabilities(swigCPtr), true)).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string key() {
    string ret = (meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.BenchmarkMatch_key(swigCPtr), true)).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string module() {
    string ret = (meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.BenchmarkMatch_module(swigCPtr), true)).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// isDestructive and isEnabled return the stored value as a string, not as a bool.
  /// </summary>
  public string isDestructive() {
    string ret = (meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.BenchmarkMatch_isDestructive(swigCPtr), true)).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string isEnabled() {
    string ret = (meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.BenchmarkMatch_isEnabled(swigCPtr), true)).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isRequired() {
    bool ret = asapicsharpPINVOKE.BenchmarkMatch_isRequired(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string toShortString() {
    string ret = (meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.BenchmarkMatch_toShortString(swigCPtr), true)).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string toString() {
    string ret = (meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.BenchmarkMatch_toString(swigCPtr), true)).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_meldanix__ManagedArrayTasapi5__ScriptSystemObject_t enumerateSystemObjects() {
    // Wrapped with true, so the returned array wrapper owns what the native call returns.
    SWIGTYPE_p_meldanix__ManagedArrayTasapi5__ScriptSystemObject_t ret = new SWIGTYPE_p_meldanix__ManagedArrayTasapi5__ScriptSystemObject_t(asapicsharpPINVOKE.BenchmarkMatch_enumerateSystemObjects(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_meldanix__XmlElement createXmlNode() {
    // A zero native pointer yields null; any other element is wrapped with false, so the returned
    // wrapper is not the owner of the native element.
    IntPtr cPtr = asapicsharpPINVOKE.BenchmarkMatch_createXmlNode(swigCPtr);
    SWIGTYPE_p_meldanix__XmlElement ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_meldanix__XmlElement(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool operatorEquals(ScriptElement rhs) {
    // rhs is passed by its ScriptElement handle, so any element kind can be compared; a null rhs
    // reaches native code as a zero pointer.
    bool ret = asapicsharpPINVOKE.BenchmarkMatch_operatorEquals(swigCPtr, ScriptElement.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the number the native side reports for this element's class.
  /// </summary>
  public override int classId() {
    int ret = asapicsharpPINVOKE.BenchmarkMatch_classId(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Override reached through a ScriptElement reference; rhs and viewer go to native code as raw
  /// handles, with null becoming zero.
  /// </summary>
  public override void viewAssociationWith(ScriptElement rhs, AssociationViewer viewer) {
    asapicsharpPINVOKE.BenchmarkMatch_viewAssociationWith(swigCPtr, ScriptElement.getCPtr(rhs), AssociationViewer.getCPtr(viewer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Separate entry point with the same arguments, calling the native DeviceMatch variant directly
  /// instead of going through the override.
  /// </summary>
  public void viewAssociationWithDeviceMatch(ScriptElement rhs, AssociationViewer viewer) {
    asapicsharpPINVOKE.BenchmarkMatch_viewAssociationWithDeviceMatch(swigCPtr, ScriptElement.getCPtr(rhs), AssociationViewer.getCPtr(viewer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native object from other's pointer and owns it, so the two wrappers are disposed
  /// independently.
  /// </summary>
  public BenchmarkMatch(BenchmarkMatch other) : this(asapicsharpPINVOKE.new_BenchmarkMatch__SWIG_1(BenchmarkMatch.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
