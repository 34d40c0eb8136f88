/*
 * Describes, inside a test script, a rule for matching devices: capabilities, OS and hardware
 * locators, name, module, type, a device index and a required-device count, set and read through
 * native calls. It can be built from an XML node, turned back into XML, compared with other script
 * elements, and asked to enumerate the system objects it matches. Every member calls into the
 * native object and then checks SWIGPendingException, so native failures reach callers as managed
 * exceptions. Strings come back as native string handles that are owned, wrapped and converted to
 * managed strings.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;
using meldanix;

public class DeviceMatch : ScriptElement {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer upcast to ScriptElement, while this class keeps the original
  /// pointer for its own native calls.
  /// </summary>
  internal DeviceMatch(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.DeviceMatch_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeviceMatch obj) {
    // A null argument gives a zero handle, so callers such as the copy constructor pass a null
    // pointer to native code instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceMatch() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Deletion happens only while the handle is non-zero and owned; resetting both first means
      // the finalizer and a later explicit call cannot delete twice.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_DeviceMatch(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Creates a new native match that this wrapper owns.
  /// </summary>
  public DeviceMatch() : this(asapicsharpPINVOKE.new_DeviceMatch__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static DeviceMatch createFromXmlNode(SWIGTYPE_p_meldanix__XmlNode deviceNode) {
    // The result is wrapped as owned even before the pending-exception check, so a native error is
    // rethrown only after the wrapper exists.
    DeviceMatch ret = new DeviceMatch(asapicsharpPINVOKE.DeviceMatch_createFromXmlNode(SWIGTYPE_p_meldanix__XmlNode.getCPtr(deviceNode)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string getItemNotEnumeratedMessage(string parentDescription) {
    // parentDescription is handed to native code, which builds the message text; the three message
    // methods differ only in which native call they make.
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceMatch_getItemNotEnumeratedMessage(swigCPtr, parentDescription), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string getItemHasNoAssociationsMessage(string parentDescription) {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceMatch_getItemHasNoAssociationsMessage(swigCPtr, parentDescription), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string getItemNotAssociatedMessage(string parentDescription) {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceMatch_getItemNotAssociatedMessage(swigCPtr, parentDescription), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setCapabilities(string capabilities) {
    // Setters store the value on the native object and return nothing; any validation happens
    // natively and would surface through the pending-exception check.
    asapicsharpPINVOKE.DeviceMatch_setCapabilities(swigCPtr, capabilities);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setOsLocator(string osLocator) {
    asapicsharpPINVOKE.DeviceMatch_setOsLocator(swigCPtr, osLocator);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setHwLocator(string hwLocator) {
    asapicsharpPINVOKE.DeviceMatch_setHwLocator(swigCPtr, hwLocator);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setName(string name) {
    asapicsharpPINVOKE.DeviceMatch_setName(swigCPtr, name);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setModule(string module) {
    asapicsharpPINVOKE.DeviceMatch_setModule(swigCPtr, module);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setType(string type) {
    asapicsharpPINVOKE.DeviceMatch_setType(swigCPtr, type);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDeviceIndex(uint deviceIndex) {
    // The index and the required-device count are unsigned, so negative values cannot be passed
    // from C#.
    asapicsharpPINVOKE.DeviceMatch_setDeviceIndex(swigCPtr, deviceIndex);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setRequiredDevices(uint requiredDevices) {
    asapicsharpPINVOKE.DeviceMatch_setRequiredDevices(swigCPtr, requiredDevices);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public string capabilities() {
    // The native string handle is wrapped as owned and converted to a managed string; the
    // conversion runs before the exception check.
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceMatch_capabilities(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string osLocator() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceMatch_osLocator(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string hwLocator() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceMatch_hwLocator(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string module() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceMatch_module(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string type() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceMatch_type(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint deviceIndex() {
    // Returns the index stored natively, as set through setDeviceIndex.
    uint ret = asapicsharpPINVOKE.DeviceMatch_deviceIndex(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string toShortString() {
    // The short form and the full form come from separate native calls.
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceMatch_toShortString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string toString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceMatch_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__ScriptSystemObject_t enumerateSystemObjects(SWIGTYPE_p_meldanix__ArrayT_meldanix__String_t errors) {
    // The errors array is passed by its native handle, and the returned array wrapper owns the
    // native array.
    SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__ScriptSystemObject_t ret = new SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__ScriptSystemObject_t(asapicsharpPINVOKE.DeviceMatch_enumerateSystemObjects(swigCPtr, SWIGTYPE_p_meldanix__ArrayT_meldanix__String_t.getCPtr(errors)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_meldanix__XmlElement createXmlNode() {
    IntPtr cPtr = asapicsharpPINVOKE.DeviceMatch_createXmlNode(swigCPtr);
    // Wrapped with ownership false, so disposing the returned element never deletes the native
    // node; a zero pointer gives null.
    SWIGTYPE_p_meldanix__XmlElement ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_meldanix__XmlElement(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool operatorEquals(ScriptElement rhs) {
    // rhs can be any ScriptElement; a null rhs is passed as a zero handle, and the comparison
    // itself is native.
    bool ret = asapicsharpPINVOKE.DeviceMatch_operatorEquals(swigCPtr, ScriptElement.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int classId() {
    // Returns the native class identifier used to tell script element kinds apart.
    int ret = asapicsharpPINVOKE.DeviceMatch_classId(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void viewAssociationWith(ScriptElement rhs, AssociationViewer viewer) {
    // The viewer is passed by handle; how the association with rhs is reported to it is decided
    // natively.
    asapicsharpPINVOKE.DeviceMatch_viewAssociationWith(swigCPtr, ScriptElement.getCPtr(rhs), AssociationViewer.getCPtr(viewer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void viewAssociationWithTestMatch(ScriptElement rhs, AssociationViewer viewer) {
    // Same call pattern as viewAssociationWith, but it goes to the native test-match variant.
    asapicsharpPINVOKE.DeviceMatch_viewAssociationWithTestMatch(swigCPtr, ScriptElement.getCPtr(rhs), AssociationViewer.getCPtr(viewer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies the native match through the native copy constructor; the new wrapper owns the copy.
  /// </summary>
  public DeviceMatch(DeviceMatch other) : this(asapicsharpPINVOKE.new_DeviceMatch__SWIG_1(DeviceMatch.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
