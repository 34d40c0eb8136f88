/*
 * Wraps a native operating-system platform object. Callers create it from an enum value or a named
 * factory, read it back as an enum, number or string, compare two of them, and look one up by
 * index or by name. Every method sends the stored handle to CSharpcommonPINVOKE, then rethrows
 * whatever exception the native call left pending. The minor-version constructor takes a platform,
 * and a major version returns its own platform as a new instance of this class.
 */
namespace meldanix {

using System;
using System.Runtime.InteropServices;

public class OperatingSystemPlatform : IDisposable {
  /// <summary>
  /// Holds the native pointer together with this wrapper. Keeping the wrapper in the HandleRef
  /// stops it from being collected in the middle of a native call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// All public constructors and factories pass true here, so the created wrapper deletes its
  /// native object.
  /// </summary>
  internal OperatingSystemPlatform(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OperatingSystemPlatform obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~OperatingSystemPlatform() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // These checks make Dispose idempotent: after one run, the handle is zero and ownership is
      // false.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CSharpcommonPINVOKE.delete_OperatingSystemPlatform(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The enum ordinal is passed as an int; for example, LINUX_VAL is 2.
  /// </summary>
  public OperatingSystemPlatform(OperatingSystemPlatform.OperatingSystemPlatform_ENUM enum_val) : this(CSharpcommonPINVOKE.new_OperatingSystemPlatform__SWIG_0((int)enum_val), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public OperatingSystemPlatform.OperatingSystemPlatform_ENUM enumValue() {
    // A native int of 4 casts to OperatingSystemPlatform_UNDEFINED, and any out-of-range int still
    // casts without error.
    OperatingSystemPlatform.OperatingSystemPlatform_ENUM ret = (OperatingSystemPlatform.OperatingSystemPlatform_ENUM)CSharpcommonPINVOKE.OperatingSystemPlatform_enumValue(swigCPtr);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorEquals(OperatingSystemPlatform rhs) {
    // A null rhs is sent as a zero handle; the native side decides how that compares.
    bool ret = CSharpcommonPINVOKE.OperatingSystemPlatform_operatorEquals(swigCPtr, OperatingSystemPlatform.getCPtr(rhs));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(OperatingSystemPlatform rhs) {
    bool ret = CSharpcommonPINVOKE.OperatingSystemPlatform_operatorNotEquals(swigCPtr, OperatingSystemPlatform.getCPtr(rhs));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint constantCount() {
    uint ret = CSharpcommonPINVOKE.OperatingSystemPlatform_constantCount();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemPlatform getConstantByIndex(uint index) {
    // Builds a new owning wrapper on each call. Any native error for the index is rethrown on the
    // next line, and in that case the wrapper is left to its finalizer.
    OperatingSystemPlatform ret = new OperatingSystemPlatform(CSharpcommonPINVOKE.OperatingSystemPlatform_getConstantByIndex(index), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.OperatingSystemPlatform_toString(swigCPtr), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemPlatform getConstantByString(string value, bool caseMatters) {
    // Passes caseMatters through as-is. The overload without it uses a separate native entry
    // point.
    OperatingSystemPlatform ret = new OperatingSystemPlatform(CSharpcommonPINVOKE.OperatingSystemPlatform_getConstantByString__SWIG_0(value, caseMatters), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemPlatform getConstantByString(string value) {
    OperatingSystemPlatform ret = new OperatingSystemPlatform(CSharpcommonPINVOKE.OperatingSystemPlatform_getConstantByString__SWIG_1(value), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Uint64 value() {
    SWIGTYPE_p_Uint64 ret = new SWIGTYPE_p_Uint64(CSharpcommonPINVOKE.OperatingSystemPlatform_value(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string stringValue() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.OperatingSystemPlatform_stringValue(swigCPtr), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemPlatform ALL_PLATFORMS() {
    OperatingSystemPlatform ret = new OperatingSystemPlatform(CSharpcommonPINVOKE.OperatingSystemPlatform_ALL_PLATFORMS(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new wrapper on each call, so compare results with operatorEquals rather than
  /// reference equality.
  /// </summary>
  public static OperatingSystemPlatform WINDOWS() {
    OperatingSystemPlatform ret = new OperatingSystemPlatform(CSharpcommonPINVOKE.OperatingSystemPlatform_WINDOWS(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemPlatform LINUX() {
    OperatingSystemPlatform ret = new OperatingSystemPlatform(CSharpcommonPINVOKE.OperatingSystemPlatform_LINUX(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemPlatform OTHER_PLATFORM() {
    OperatingSystemPlatform ret = new OperatingSystemPlatform(CSharpcommonPINVOKE.OperatingSystemPlatform_OTHER_PLATFORM(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OperatingSystemPlatform() : this(CSharpcommonPINVOKE.new_OperatingSystemPlatform__SWIG_1(), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Uint64 bitFieldValue() {
    SWIGTYPE_p_Uint64 ret = new SWIGTYPE_p_Uint64(CSharpcommonPINVOKE.OperatingSystemPlatform_bitFieldValue(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Members count from 0 in declaration order, so ALL_PLATFORMS_VAL is 0 and OTHER_PLATFORM_VAL is
  /// 3.
  /// </summary>
  public enum OperatingSystemPlatform_ENUM {
    ALL_PLATFORMS_VAL,
    WINDOWS_VAL,
    LINUX_VAL,
    OTHER_PLATFORM_VAL,
    OperatingSystemPlatform_MAX,
    /// <summary>
    /// Aliases the count sentinel, 4, so UNDEFINED and MAX cannot be told apart.
    /// </summary>
    OperatingSystemPlatform_UNDEFINED = OperatingSystemPlatform_MAX
  }

}

}
