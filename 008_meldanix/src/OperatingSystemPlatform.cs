/*
 * Wraps a native platform value (all, Windows, Linux, other) in a disposable managed object. It
 * follows the same pattern as the major version wrapper: a HandleRef with an ownership flag, a
 * Dispose that deletes at most once, and a pending-exception check after every native call that
 * rethrows native errors. Static factories and lookups by index or text each return a fresh owned
 * wrapper. The major and minor version classes return and accept these objects to tie a release to
 * its platform.
 */
using System;
using System.Runtime.InteropServices;

namespace meldanix {

public class OperatingSystemPlatform : IDisposable {
  /// <summary>
  /// Codes 1 to 3 are the concrete platforms. MAX and UNDEFINED both equal 4, one past the last
  /// code, so a switch cannot list them as separate cases, and Enum.ToString on 4 may give either
  /// name.
  /// </summary>
  public enum OperatingSystemPlatform_ENUM {
    ALL_PLATFORMS_VAL = 0,
    WINDOWS_VAL = 1,
    LINUX_VAL = 2,
    OTHER_PLATFORM_VAL = 3,
    OperatingSystemPlatform_MAX = 4,
    OperatingSystemPlatform_UNDEFINED = 4
  }

  /// <summary>
  /// The cast does not validate: a native code of 4 comes back as MAX/UNDEFINED, and any unnamed
  /// number passes through as is.
  /// </summary>
  public OperatingSystemPlatform_ENUM enumValue() {
    OperatingSystemPlatform_ENUM ret = (OperatingSystemPlatform_ENUM)CommonCSharpPINVOKE.OperatingSystemPlatform_enumValue(swigCPtr);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Factories pass true, so the wrapper owns the pointer. With false it only borrows the pointer,
  /// and Dispose just clears the handle.
  /// </summary>
  internal OperatingSystemPlatform(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, which is how a null platform reaches native code from
  /// OperatingSystemMinorVersion's constructor.
  /// </summary>
  internal static HandleRef getCPtr(OperatingSystemPlatform obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OperatingSystemPlatform() {
    Dispose();
  }

  /// <summary>
  /// A second call deletes nothing, because ownership is cleared before the delete and the handle
  /// is zeroed after it. SuppressFinalize stops the finalizer from running this again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CommonCSharpPINVOKE.delete_OperatingSystemPlatform(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The comparison is done in native code by value, while == compares references; a null rhs is
  /// sent as a zero handle.
  /// </summary>
  public bool operatorEquals(OperatingSystemPlatform rhs) {
    bool ret = CommonCSharpPINVOKE.OperatingSystemPlatform_operatorEquals(swigCPtr, OperatingSystemPlatform.getCPtr(rhs));
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(OperatingSystemPlatform rhs) {
    bool ret = CommonCSharpPINVOKE.OperatingSystemPlatform_operatorNotEquals(swigCPtr, OperatingSystemPlatform.getCPtr(rhs));
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Counts the constants that getConstantByIndex can reach. To list them all, loop from 0 while
  /// the index is below this count.
  /// </summary>
  public static uint constantCount() {
    uint ret = CommonCSharpPINVOKE.OperatingSystemPlatform_constantCount();
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemPlatform getConstantByIndex(uint index) {
    OperatingSystemPlatform ret = new OperatingSystemPlatform(CommonCSharpPINVOKE.OperatingSystemPlatform_getConstantByIndex(index), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CommonCSharpPINVOKE.OperatingSystemPlatform_toString(swigCPtr), true).ToString();
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// With caseMatters false, text that differs only in letter case can still match a constant.
  /// </summary>
  public static OperatingSystemPlatform getConstantByString(string value, bool caseMatters) {
    OperatingSystemPlatform ret = new OperatingSystemPlatform(CommonCSharpPINVOKE.OperatingSystemPlatform_getConstantByString__SWIG_0(value, caseMatters), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemPlatform getConstantByString(string value) {
    OperatingSystemPlatform ret = new OperatingSystemPlatform(CommonCSharpPINVOKE.OperatingSystemPlatform_getConstantByString__SWIG_1(value), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned wrapper around a native 64-bit value, not a managed number; enumValue() gives
  /// a managed code.
  /// </summary>
  public SWIGTYPE_p_Sint64 value() {
    SWIGTYPE_p_Sint64 ret = new SWIGTYPE_p_Sint64(CommonCSharpPINVOKE.OperatingSystemPlatform_value(swigCPtr), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string stringValue() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CommonCSharpPINVOKE.OperatingSystemPlatform_stringValue(swigCPtr), true).ToString();
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OperatingSystemPlatform() : this(CommonCSharpPINVOKE.new_OperatingSystemPlatform__SWIG_0(), true) {
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sends the enum as an int, so a cast unnamed number such as 9 is passed unchanged to native
  /// code.
  /// </summary>
  public OperatingSystemPlatform(OperatingSystemPlatform_ENUM enum_val) : this(CommonCSharpPINVOKE.new_OperatingSystemPlatform__SWIG_1((int)enum_val), true) {
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call creates and owns a new native object, which the caller should dispose or leave for
  /// the finalizer to free.
  /// </summary>
  public static OperatingSystemPlatform ALL_PLATFORMS() {
    OperatingSystemPlatform ret = new OperatingSystemPlatform(CommonCSharpPINVOKE.OperatingSystemPlatform_ALL_PLATFORMS(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemPlatform WINDOWS() {
    OperatingSystemPlatform ret = new OperatingSystemPlatform(CommonCSharpPINVOKE.OperatingSystemPlatform_WINDOWS(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemPlatform LINUX() {
    OperatingSystemPlatform ret = new OperatingSystemPlatform(CommonCSharpPINVOKE.OperatingSystemPlatform_LINUX(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemPlatform OTHER_PLATFORM() {
    OperatingSystemPlatform ret = new OperatingSystemPlatform(CommonCSharpPINVOKE.OperatingSystemPlatform_OTHER_PLATFORM(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
