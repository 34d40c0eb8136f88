/*
 * Holds a machine's identifying details for uploads in a native object, with a setter and a
 * matching getter for each field. A caller creates it, fills it by set calls or by import from an
 * XML element, and passes it to TrackingManager's packetize methods, which read it by handle. Each
 * setter marshals a managed string and rethrows any recorded native exception. Each getter turns
 * the native string back into a managed one through meldanix.MeldanixStringHelper. Comparison and text
 * output go through native calls, not through Equals or ToString.
 */
namespace tonopahclient {

using System;
using System.Runtime.InteropServices;

public class UploadGlobalInfo : IDisposable {
  /// <summary>
  /// Native pointer wrapped in a HandleRef so the wrapper is not collected during a P/Invoke call;
  /// it becomes a zero handle after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True for objects created by the constructors below; only then does Dispose delete the native
  /// object.
  /// </summary>
  protected bool swigCMemOwn;

  internal UploadGlobalInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// TrackingManager uses this to pass the info to native calls; a null argument there becomes a
  /// zero handle here.
  /// </summary>
  internal static HandleRef getCPtr(UploadGlobalInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~UploadGlobalInfo() {
    Dispose();
  }

  /// <summary>
  /// Clears the owning flag before deleting and zeroes the handle afterwards, so a second call from
  /// user code or the finalizer deletes nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_UploadGlobalInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Fills the fields from a native XML element reached through an opaque pointer wrapper. The bool
  /// result is the native return value, and no pending-exception check follows.
  /// </summary>
  public bool import(SWIGTYPE_p_meldanix__XmlElement pElement) {
    bool ret = tonopahclientcsharpPINVOKE.UploadGlobalInfo_import(swigCPtr, SWIGTYPE_p_meldanix__XmlElement.getCPtr(pElement));
    return ret;
  }

  /// <summary>
  /// Every setter has this shape: arg0 is marshalled to the native setter, then any exception the
  /// native side recorded is thrown here. So a setter either returns normally or throws.
  /// </summary>
  public void setSystemID(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setSystemID(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setBuildID(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setBuildID(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each setter writes exactly one field. A full record needs one call per field, or a single
  /// import.
  /// </summary>
  public void setT1Serial(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setT1Serial(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setT2Serial(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setT2Serial(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setT1Product(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setT1Product(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setT0Version(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setT0Version(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// OSString and OSName are distinct fields, read back by osString and osName respectively.
  /// </summary>
  public void setOSString(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setOSString(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setOSName(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setOSName(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setCustomer(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setCustomer(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setVariant(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setVariant(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setPpid(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setPpid(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The warranty end date is taken as a plain string. The managed side does not parse it or check
  /// its format.
  /// </summary>
  public void setWarrantyEndDate(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setWarrantyEndDate(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setT208SysID(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setT208SysID(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setServerID(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setServerID(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setTimeZone(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setTimeZone(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The MAC address is also passed as a plain string, with no managed-side format check.
  /// </summary>
  public void setSystemMac(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setSystemMac(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setAlias(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setAlias(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setGroup(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setGroup(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setConfig(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setConfig(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setPhase(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setPhase(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setNodeName(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setNodeName(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setCompanyName(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setCompanyName(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Company name and full address are separate fields, each with its own getter further down.
  /// </summary>
  public void setFullAddress(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setFullAddress(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Repair activity and its detail are stored separately and read back by repairActivity and
  /// repairActivityDetail.
  /// </summary>
  public void setRepairActivity(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setRepairActivity(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setRepairActivityDetail(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setRepairActivityDetail(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDongleStatus(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setDongleStatus(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each setter's getter drops "set" from the name, e.g. setNfsOS pairs with nfsOS and setOSString
  /// with osString.
  /// </summary>
  public void setNfsOS(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setNfsOS(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setNfsVersion(string arg0) {
    tonopahclientcsharpPINVOKE.UploadGlobalInfo_setNfsVersion(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public string systemID() {
    // Every getter has this shape: meldanix.MeldanixStringHelper wraps the native string result and ToString
    // yields a managed string. Strings are immutable, so a string already returned keeps its text
    // after a later setter call. No getter checks for a pending native exception.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_systemID(swigCPtr), true).ToString();
    return ret;
  }

  public string buildID() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_buildID(swigCPtr), true).ToString();
    return ret;
  }

  public string t1Serial() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_t1Serial(swigCPtr), true).ToString();
    return ret;
  }

  public string t2Serial() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_t2Serial(swigCPtr), true).ToString();
    return ret;
  }

  public string t1Product() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_t1Product(swigCPtr), true).ToString();
    return ret;
  }

  public string t0Version() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_t0Version(swigCPtr), true).ToString();
    return ret;
  }

  public string osString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_osString(swigCPtr), true).ToString();
    return ret;
  }

  public string osName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_osName(swigCPtr), true).ToString();
    return ret;
  }

  public string customer() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_customer(swigCPtr), true).ToString();
    return ret;
  }

  public string variant() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_variant(swigCPtr), true).ToString();
    return ret;
  }

  public string ppid() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_ppid(swigCPtr), true).ToString();
    return ret;
  }

  public string warrantyEndDate() {
    // Returns the stored text, not a DateTime; any date handling happens at the call site.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_warrantyEndDate(swigCPtr), true).ToString();
    return ret;
  }

  public string t208SysID() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_t208SysID(swigCPtr), true).ToString();
    return ret;
  }

  public string serverID() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_serverID(swigCPtr), true).ToString();
    return ret;
  }

  public string timeZone() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_timeZone(swigCPtr), true).ToString();
    return ret;
  }

  public string systemMac() {
    // Returns whatever string setSystemMac last stored, or the field's initial native value if it
    // was never set.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_systemMac(swigCPtr), true).ToString();
    return ret;
  }

  public string alias() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_alias(swigCPtr), true).ToString();
    return ret;
  }

  public string group() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_group(swigCPtr), true).ToString();
    return ret;
  }

  public string config() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_config(swigCPtr), true).ToString();
    return ret;
  }

  public string phase() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_phase(swigCPtr), true).ToString();
    return ret;
  }

  public string nodeName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_nodeName(swigCPtr), true).ToString();
    return ret;
  }

  public string companyName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_companyName(swigCPtr), true).ToString();
    return ret;
  }

  public string fullAddress() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_fullAddress(swigCPtr), true).ToString();
    return ret;
  }

  public string repairActivity() {
    // Returns the value set by setRepairActivity; the detail text has its own getter below.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_repairActivity(swigCPtr), true).ToString();
    return ret;
  }

  public string repairActivityDetail() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_repairActivityDetail(swigCPtr), true).ToString();
    return ret;
  }

  public string dongleStatus() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_dongleStatus(swigCPtr), true).ToString();
    return ret;
  }

  public string nfsOS() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_nfsOS(swigCPtr), true).ToString();
    return ret;
  }

  public string nfsVersion() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_nfsVersion(swigCPtr), true).ToString();
    return ret;
  }

  public bool operatorEquals(UploadGlobalInfo rhs) {
    // Compares through a native call, not by reference. C# == and Equals are not overridden here,
    // so on two wrappers they still compare references. A null rhs is passed as a zero handle.
    bool ret = tonopahclientcsharpPINVOKE.UploadGlobalInfo_operatorEquals(swigCPtr, UploadGlobalInfo.getCPtr(rhs));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(UploadGlobalInfo rhs) {
    // A separate native call, not a managed negation of operatorEquals; it keeps the same null and
    // exception handling.
    bool ret = tonopahclientcsharpPINVOKE.UploadGlobalInfo_operatorNotEquals(swigCPtr, UploadGlobalInfo.getCPtr(rhs));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    // Lowercase toString is a separate method. ToString is not overridden, so string interpolation
    // of the object gives only the type name; call toString for the native text.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadGlobalInfo_toString(swigCPtr), true).ToString();
    return ret;
  }

  /// <summary>
  /// Creates an empty native record owned by this wrapper, which is then filled with the setters or
  /// import.
  /// </summary>
  public UploadGlobalInfo() : this(tonopahclientcsharpPINVOKE.new_UploadGlobalInfo__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a new owned native copy of other, so changing the copy through its setters leaves other
  /// unchanged. A null other is passed as a zero handle, and any recorded native exception is
  /// rethrown.
  /// </summary>
  public UploadGlobalInfo(UploadGlobalInfo other) : this(tonopahclientcsharpPINVOKE.new_UploadGlobalInfo__SWIG_1(UploadGlobalInfo.getCPtr(other)), true) {
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
