/*
 * Wraps a native module object and exposes its descriptive data, contents and equality through
 * calls into asapicsharpPINVOKE. Each call is followed by a check that rethrows any exception the
 * native side left pending. String results are converted to managed strings on every call. Object
 * results such as Version, ModuleType, DeviceCapability, Device_Vector, Test_Vector and Tip come
 * back as new wrappers that own what native code returned. Three public constructors create an
 * owned native module: an empty one, one from a pointer-typed source, or a copy.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class Module : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Internal, so only code in this assembly can wrap an existing pointer and decide whether this
  /// wrapper deletes it.
  /// </summary>
  internal Module(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null module maps to a zero handle. This is what operatorEquals and the copy constructor pass
  /// for a null argument.
  /// </summary>
  internal static HandleRef getCPtr(Module obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Module() {
    Dispose();
  }

  /// <summary>
  /// The lock serializes Dispose with other callers locking the same instance. Zeroing the handle
  /// after the delete makes later calls skip deletion.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_Module(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Module() : this(asapicsharpPINVOKE.new_Module__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isValid() {
    bool ret = asapicsharpPINVOKE.Module_isValid(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every string accessor below converts the native result afresh on each call. No value is kept
  /// in the wrapper.
  /// </summary>
  public string guid() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Module_guid(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string localizedName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Module_localizedName(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string localizedDescription() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Module_localizedDescription(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string helpConcept() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Module_helpConcept(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Version version() {
    // Each call returns a new wrapper marked as owner. Disposing it deletes only what native code
    // returned for that call, and repeated calls give separate wrappers.
    Version ret = new Version(asapicsharpPINVOKE.Module_version(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string buildDate() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Module_buildDate(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string company() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Module_company(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ModuleType type() {
    ModuleType ret = new ModuleType(asapicsharpPINVOKE.Module_type(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DeviceCapability supportedCapabilities() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.Module_supportedCapabilities(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collections come back as owning vector wrappers built fresh per call, so changes to one
  /// returned vector are not seen through another.
  /// </summary>
  public Device_Vector devices() {
    Device_Vector ret = new Device_Vector(asapicsharpPINVOKE.Module_devices(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Test_Vector tests() {
    Test_Vector ret = new Test_Vector(asapicsharpPINVOKE.Module_tests(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint tipCount() {
    uint ret = asapicsharpPINVOKE.Module_tipCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is passed to native code unchanged, with no managed bounds check against tipCount.
  /// </summary>
  public Tip tip(uint index) {
    Tip ret = new Tip(asapicsharpPINVOKE.Module_tip(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each overload reaches a separate native entry point. Values for an omitted indent or
  /// smallVersion are therefore decided natively, not here.
  /// </summary>
  public string toString(uint indent, bool smallVersion) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Module_toString__SWIG_0(swigCPtr, indent, smallVersion), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString(uint indent) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Module_toString__SWIG_1(swigCPtr, indent), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Module_toString__SWIG_2(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compares through native code rather than by managed reference, so two distinct wrappers can
  /// compare equal. A null argument is passed as a zero handle.
  /// </summary>
  public bool operatorEquals(Module arg0) {
    bool ret = asapicsharpPINVOKE.Module_operatorEquals(swigCPtr, Module.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds and owns a new native module from the pointer-typed source. A null source is passed as
  /// a zero handle.
  /// </summary>
  public Module(SWIGTYPE_p_meldanix__api__ModulePtr arg0) : this(asapicsharpPINVOKE.new_Module__SWIG_1(SWIGTYPE_p_meldanix__api__ModulePtr.getCPtr(arg0)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an owning wrapper around the underlying const module pointer. It is separate from this
  /// wrapper's own handle and is disposed independently.
  /// </summary>
  public SWIGTYPE_p_meldanix__api__ConstModulePtr getImp() {
    SWIGTYPE_p_meldanix__api__ConstModulePtr ret = new SWIGTYPE_p_meldanix__api__ConstModulePtr(asapicsharpPINVOKE.Module_getImp(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native module from other and owns it. This handle is distinct from other's, so
  /// disposing one wrapper leaves the other's handle untouched.
  /// </summary>
  public Module(Module other) : this(asapicsharpPINVOKE.new_Module__SWIG_2(Module.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
