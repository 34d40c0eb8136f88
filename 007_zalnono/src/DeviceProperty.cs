/*
 * Wraps a native device property and exposes its key, names, description, validity, type,
 * category, value, source module and children. Each getter calls into native code, then rethrows
 * any exception the native side recorded. String results are wrapped by the string helper and
 * copied into managed strings, object results get wrappers that own the native value, and lookups
 * that can find nothing return null for a zero pointer. Dispose deletes the native property only
 * when this wrapper owns it.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class DeviceProperty : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True for every wrapper built by the public constructors, so Dispose or the finalizer deletes
  /// the native property.
  /// </summary>
  protected bool swigCMemOwn;

  internal DeviceProperty(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null property maps to a zero handle, so native calls receive a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(DeviceProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceProperty() {
    Dispose();
  }

  /// <summary>
  /// Zeroes the handle after an owned delete so repeated calls, or the finalizer after an explicit
  /// Dispose, do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_DeviceProperty(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public DeviceProperty() : this(asapicsharpPINVOKE.new_DeviceProperty__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Compares the two native properties using the native equality operator; a null argument is
  /// passed as a zero handle.
  /// </summary>
  public bool operatorEquals(DeviceProperty arg0) {
    bool ret = asapicsharpPINVOKE.DeviceProperty_operatorEquals(swigCPtr, DeviceProperty.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string key() {
    // The native string is wrapped by the helper with true, as with the owned object wrappers
    // below, and then copied into a managed string.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceProperty_key(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string englishName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceProperty_englishName(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string localizedName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceProperty_localizedName(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string localizedDescription() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DeviceProperty_localizedDescription(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isValid() {
    bool ret = asapicsharpPINVOKE.DeviceProperty_isValid(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DataType type() {
    // The returned wrapper owns its native copy, so the caller disposes it independently of this
    // property.
    DataType ret = new DataType(asapicsharpPINVOKE.DeviceProperty_type(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PropertyCategory category() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.DeviceProperty_category(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Value value() {
    Value ret = new Value(asapicsharpPINVOKE.DeviceProperty_value(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Module sourceModule() {
    // The pending exception is checked before the pointer is wrapped, so no wrapper is created for
    // a failed call.
    IntPtr cPtr = asapicsharpPINVOKE.DeviceProperty_sourceModule(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    // A zero pointer means no source module and gives null instead of an empty wrapper.
    return (cPtr == IntPtr.Zero) ? null : new Module(cPtr, true);
  }

  public uint childPropertyCount() {
    uint ret = asapicsharpPINVOKE.DeviceProperty_childPropertyCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Needs the owning device to resolve children; the returned vector owns its native storage.
  /// </summary>
  public DeviceProperty_Vector children(Device device) {
    DeviceProperty_Vector ret = new DeviceProperty_Vector(asapicsharpPINVOKE.DeviceProperty_children(swigCPtr, Device.getCPtr(device)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DeviceProperty childPropertyByKey(Device device, string key) {
    IntPtr cPtr = asapicsharpPINVOKE.DeviceProperty_childPropertyByKey(swigCPtr, Device.getCPtr(device), key);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    // Returns null when no child has the key; a found child gets an owned wrapper of its own.
    return (cPtr == IntPtr.Zero) ? null : new DeviceProperty(cPtr, true);
  }

  public SWIGTYPE_p_meldanix__ArrayT_meldanix__String_t toArray() {
    SWIGTYPE_p_meldanix__ArrayT_meldanix__String_t ret = new SWIGTYPE_p_meldanix__ArrayT_meldanix__String_t(asapicsharpPINVOKE.DeviceProperty_toArray(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool willBeDiscoveredLater() {
    bool ret = asapicsharpPINVOKE.DeviceProperty_willBeDiscoveredLater(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds an owned native property from a native property pointer wrapper.
  /// </summary>
  public DeviceProperty(SWIGTYPE_p_meldanix__api__ConstPropertyPtr imp) : this(asapicsharpPINVOKE.new_DeviceProperty__SWIG_1(SWIGTYPE_p_meldanix__api__ConstPropertyPtr.getCPtr(imp)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a separate owned native property from the other one, so disposing either leaves the
  /// other valid.
  /// </summary>
  public DeviceProperty(DeviceProperty other) : this(asapicsharpPINVOKE.new_DeviceProperty__SWIG_2(DeviceProperty.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
