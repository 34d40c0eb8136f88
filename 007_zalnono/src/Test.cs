/*
 * Wraps one native test object behind a handle and forwards every query to the native engine
 * through asapicsharpPINVOKE. Each call passes the stored handle, then checks for a pending
 * exception recorded during the call and rethrows it before any result is returned. Strings come
 * back as native string objects that are wrapped as owned and converted to managed strings. Other
 * objects come back as new wrappers, most of them marked as owning their native memory. The handle
 * and the ownership flag together decide whether Dispose, called directly or from the finalizer,
 * deletes the native object.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;
using meldanix;

public class Test : IDisposable {
  /// <summary>
  /// Native handle for this object, zeroed by Dispose so that a later disposal does nothing; the
  /// HandleRef also keeps this wrapper reachable for the length of each native call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before the delete so the
  /// object is deleted at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer, and cMemoryOwn decides whether Dispose deletes it; every
  /// public constructor and operatorAssign go through here.
  /// </summary>
  internal Test(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Yields a zero handle for null, so a null Test passed to a native call arrives as a null
  /// pointer instead of throwing here.
  /// </summary>
  public static HandleRef getCPtr(Test obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reaches the same Dispose, so an undisposed wrapper that owns its pointer still frees the
  /// native object when collected.
  /// </summary>
  ~Test() {
    Dispose();
  }

  /// <summary>
  /// Runs under the lock. The first call deletes the native object if it is owned and zeroes the
  /// handle; later calls find a zero handle and only suppress finalization. A wrapper that does not
  /// own its pointer only forgets it and never deletes it.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_Test(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The chained internal constructor has already stored the new pointer as owned by the time the
  /// pending-exception check runs.
  /// </summary>
  public Test() : this(asapicsharpPINVOKE.new_Test__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies rhs on the native side; a null rhs reaches the native constructor as a zero pointer.
  /// </summary>
  public Test(Test rhs) : this(asapicsharpPINVOKE.new_Test__SWIG_1(Test.getCPtr(rhs)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Assigns rhs into this native object, then returns null if the native call gives back a zero
  /// pointer, and otherwise a new wrapper marked as owning that pointer.
  /// </summary>
  public Test operatorAssign(Test rhs) {
    IntPtr cPtr = asapicsharpPINVOKE.Test_operatorAssign(swigCPtr, Test.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Test(cPtr, true);
  }

  public bool isValid() {
    bool ret = asapicsharpPINVOKE.Test_isValid(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string guid() {
    // The helper is handed ownership of the returned native string and ToString yields the managed
    // text; the other string getters below take the same steps.
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Test_guid(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string keyInModule() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Test_keyInModule(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string localizedName() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Test_localizedName(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string localizedDescription() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Test_localizedDescription(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string customerErrorCode() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Test_customerErrorCode(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string helpConcept() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Test_helpConcept(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isInteractive() {
    bool ret = asapicsharpPINVOKE.Test_isInteractive(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool createsOwnGUI() {
    bool ret = asapicsharpPINVOKE.Test_createsOwnGUI(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isDestructive() {
    bool ret = asapicsharpPINVOKE.Test_isDestructive(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DeviceCapability deviceCapabilitiesSupported() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.Test_deviceCapabilitiesSupported(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool supportsParallelTesting() {
    bool ret = asapicsharpPINVOKE.Test_supportsParallelTesting(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_meldanix__OperatingSystemSet disabledOperatingSystems() {
    // Unlike the other getters, this one wraps its result with ownership false, so the returned
    // wrapper is not responsible for the native set.
    SWIGTYPE_p_meldanix__OperatingSystemSet ret = new SWIGTYPE_p_meldanix__OperatingSystemSet(asapicsharpPINVOKE.Test_disabledOperatingSystems(swigCPtr), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_std__vectorT_zalnono5__TestParameter_t parameters() {
    SWIGTYPE_p_std__vectorT_zalnono5__TestParameter_t ret = new SWIGTYPE_p_std__vectorT_zalnono5__TestParameter_t(asapicsharpPINVOKE.Test_parameters(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No zero-pointer test is made here, so the result is always a non-null wrapper, whatever the
  /// key.
  /// </summary>
  public TestParameter parameter(string parameterKey) {
    TestParameter ret = new TestParameter(asapicsharpPINVOKE.Test_parameter(swigCPtr, parameterKey), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Device_Vector devices() {
    Device_Vector ret = new Device_Vector(asapicsharpPINVOKE.Test_devices(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native side reports no device through a zero pointer; module below does
  /// the same.
  /// </summary>
  public Device firstDevice() {
    IntPtr cPtr = asapicsharpPINVOKE.Test_firstDevice(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
  }

  public Module module() {
    IntPtr cPtr = asapicsharpPINVOKE.Test_module(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Module(cPtr, true);
  }

  public bool isEnabled() {
    bool ret = asapicsharpPINVOKE.Test_isEnabled(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint tipCount() {
    uint ret = asapicsharpPINVOKE.Test_tipCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is a uint, so it can't be negative; read tipCount first to bound it, since an
  /// out-of-range index is handled only by the native side.
  /// </summary>
  public Tip tip(uint index) {
    Tip ret = new Tip(asapicsharpPINVOKE.Test_tip(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three overloads map to three native entry points, and the shorter ones leave indent and
  /// smallVersion to the native side.
  /// </summary>
  public string toString(uint indent, bool smallVersion) {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Test_toString__SWIG_0(swigCPtr, indent, smallVersion), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString(uint indent) {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Test_toString__SWIG_1(swigCPtr, indent), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Test_toString__SWIG_2(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The comparison is native; a null arg0 is sent as a zero pointer.
  /// </summary>
  public bool operatorEquals(Test arg0) {
    bool ret = asapicsharpPINVOKE.Test_operatorEquals(swigCPtr, Test.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Test(SWIGTYPE_p_meldanix__api__TestPtr arg0) : this(asapicsharpPINVOKE.new_Test__SWIG_2(SWIGTYPE_p_meldanix__api__TestPtr.getCPtr(arg0)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the underlying native implementation pointer, wrapped as owned.
  /// </summary>
  public SWIGTYPE_p_meldanix__api__ConstTestPtr getImp() {
    SWIGTYPE_p_meldanix__api__ConstTestPtr ret = new SWIGTYPE_p_meldanix__api__ConstTestPtr(asapicsharpPINVOKE.Test_getImp(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
