/*
 * Wraps a native major-release object in a managed, disposable handle. Each instance holds a
 * native pointer and an ownership flag. Every public method passes that pointer to a
 * CommonCSharpPINVOKE entry point, then checks the pending-exception slot and rethrows before
 * returning, so native errors reach the caller as managed exceptions. Static factories and lookups
 * by index or text each return a new wrapper that owns the pointer it got back, so callers should
 * Dispose what they obtain. The enum holds the managed numeric codes, and platform() links a
 * release to an OperatingSystemPlatform wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace meldanix {

public class OperatingSystemMajorVersion : IDisposable {
  /// <summary>
  /// These codes cross to and from native code as plain ints, through the enum_val constructor and
  /// enumValue(), so each number must match the native side. The numbers are not grouped by
  /// platform: LIN_4_VAL is 11 while WIN_7_VAL is 13, so a range test such as 1 to 7 for Windows
  /// misses Windows 7 (13) and later; ask platform() instead.
  /// </summary>
  public enum OperatingSystemMajorVersion_ENUM {
    ALL_MAJORS_VAL = 0,
    WIN_2000_VAL = 1,
    WIN_XP_VAL = 2,
    WIN_SERVER_2003_VAL = 3,
    WIN_SERVER_2003_R2_VAL = 4,
    WIN_SERVER_2008_VAL = 5,
    WIN_VISTA_VAL = 6,
    WIN_OTHER_MAJOR_VAL = 7,
    LIN_2_4_VAL = 8,
    LIN_2_6_VAL = 9,
    LIN_3_VAL = 10,
    LIN_4_VAL = 11,
    LIN_OTHER_KERNEL_VAL = 12,
    WIN_7_VAL = 13,
    WIN_SERVER_2008_R2_VAL = 14,
    WIN_8_VAL = 15,
    WIN_SERVER_2012_VAL = 16,
    WIN_8_1_VAL = 17,
    WIN_SERVER_2012_R2_VAL = 18,
    WIN_10_VAL = 19,
    WIN_SERVER_2016_VAL = 20,
    /// <summary>
    /// MAX and UNDEFINED share 21, one past the highest real code (WIN_SERVER_2016_VAL = 20).
    /// Because the two are equal, a switch cannot list both as separate cases, and Enum.ToString on
    /// 21 may give either name.
    /// </summary>
    OperatingSystemMajorVersion_MAX = 21,
    OperatingSystemMajorVersion_UNDEFINED = 21
  }

  /// <summary>
  /// Reads the numeric code from native code and casts it. An int-to-enum cast does not check
  /// range, so a number with no named member still comes back as an enum value.
  /// </summary>
  public OperatingSystemMajorVersion_ENUM enumValue() {
    OperatingSystemMajorVersion_ENUM ret = (OperatingSystemMajorVersion_ENUM)CommonCSharpPINVOKE.OperatingSystemMajorVersion_enumValue(swigCPtr);
    // The native call records an error in a shared pending slot instead of unwinding through
    // managed frames. This check must run right after the call and before ret is returned;
    // otherwise the error stays pending and is thrown by whichever later call checks next.
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, which keeps the wrapper reachable, and
  /// so not finalized, while a P/Invoke call that uses it is running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must free the native object. Dispose clears it before deleting, so the
  /// delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The factories in this class pass cMemoryOwn as true. A wrapper built with false only borrows
  /// the pointer, and Dispose will not delete it.
  /// </summary>
  internal OperatingSystemMajorVersion(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so methods that take rhs pass a null pointer to native
  /// code instead of failing in managed code.
  /// </summary>
  internal static HandleRef getCPtr(OperatingSystemMajorVersion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. It frees an
  /// owned native object that the caller did not dispose.
  /// </summary>
  ~OperatingSystemMajorVersion() {
    Dispose();
  }

  /// <summary>
  /// Repeated calls do no harm: the first call deletes an owned object and zeroes the handle, and
  /// later calls find a zero handle and only suppress finalization. After Dispose, other methods
  /// pass a zero handle to native code.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CommonCSharpPINVOKE.delete_OperatingSystemMajorVersion(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Compares the two native objects by value. This class does not override == or Equals, so those
  /// compare references: two wrappers from separate WIN_10() calls differ under == but can match
  /// here.
  /// </summary>
  public bool operatorEquals(OperatingSystemMajorVersion rhs) {
    bool ret = CommonCSharpPINVOKE.OperatingSystemMajorVersion_operatorEquals(swigCPtr, OperatingSystemMajorVersion.getCPtr(rhs));
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(OperatingSystemMajorVersion rhs) {
    bool ret = CommonCSharpPINVOKE.OperatingSystemMajorVersion_operatorNotEquals(swigCPtr, OperatingSystemMajorVersion.getCPtr(rhs));
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pair with getConstantByIndex to list every constant: loop the index from 0 while it is below
  /// this count, and dispose each wrapper when done.
  /// </summary>
  public static uint constantCount() {
    uint ret = CommonCSharpPINVOKE.OperatingSystemMajorVersion_constantCount();
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion getConstantByIndex(uint index) {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_getConstantByIndex(index), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is separate from the inherited ToString, which this class does not override and so
  /// returns the type name. The native string comes back as an owned pointer, and the helper turns
  /// it into a managed string.
  /// </summary>
  public string toString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CommonCSharpPINVOKE.OperatingSystemMajorVersion_toString(swigCPtr), true).ToString();
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a constant by its text; with caseMatters false, input that differs only in letter
  /// case can match. Native code decides what an unknown string yields, and any error it reports is
  /// thrown here.
  /// </summary>
  public static OperatingSystemMajorVersion getConstantByString(string value, bool caseMatters) {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_getConstantByString__SWIG_0(value, caseMatters), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native entry point with no case flag, so native code sets the case handling,
  /// not this overload.
  /// </summary>
  public static OperatingSystemMajorVersion getConstantByString(string value) {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_getConstantByString__SWIG_1(value), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owned OperatingSystemPlatform wrapper on each call, which the caller disposes
  /// separately from this object.
  /// </summary>
  public OperatingSystemPlatform platform() {
    OperatingSystemPlatform ret = new OperatingSystemPlatform(CommonCSharpPINVOKE.OperatingSystemMajorVersion_platform(swigCPtr), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result wraps a native pointer and owns it; it is not a managed integer. Use enumValue() to
  /// get a managed code.
  /// </summary>
  public SWIGTYPE_p_Sint64 value() {
    SWIGTYPE_p_Sint64 ret = new SWIGTYPE_p_Sint64(CommonCSharpPINVOKE.OperatingSystemMajorVersion_value(swigCPtr), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Differs from toString only in the native entry point it calls; both convert the native string
  /// the same way.
  /// </summary>
  public string stringValue() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CommonCSharpPINVOKE.OperatingSystemMajorVersion_stringValue(swigCPtr), true).ToString();
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a native object in its default state. If the pending check throws, the wrapper already
  /// owns the pointer, and .NET still finalizes an object whose constructor threw, so the finalizer
  /// deletes it.
  /// </summary>
  public OperatingSystemMajorVersion() : this(CommonCSharpPINVOKE.new_OperatingSystemMajorVersion__SWIG_0(), true) {
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum goes to native code as its int code, so a cast number outside the named members
  /// reaches native code unchanged.
  /// </summary>
  public OperatingSystemMajorVersion(OperatingSystemMajorVersion_ENUM enum_val) : this(CommonCSharpPINVOKE.new_OperatingSystemMajorVersion__SWIG_1((int)enum_val), true) {
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like every factory below, this builds a fresh owned wrapper on each call. Repeated calls that
  /// are not disposed leave native objects waiting for the finalizer.
  /// </summary>
  public static OperatingSystemMajorVersion ALL_MAJORS() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_ALL_MAJORS(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion WIN_2000() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_WIN_2000(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion WIN_XP() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_WIN_XP(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion WIN_SERVER_2003() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_WIN_SERVER_2003(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion WIN_SERVER_2003_R2() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_WIN_SERVER_2003_R2(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion WIN_SERVER_2008() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_WIN_SERVER_2008(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion WIN_VISTA() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_WIN_VISTA(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion WIN_OTHER_MAJOR() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_WIN_OTHER_MAJOR(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion LIN_2_4() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_LIN_2_4(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion LIN_2_6() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_LIN_2_6(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion LIN_3() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_LIN_3(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion LIN_4() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_LIN_4(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion LIN_OTHER_KERNEL() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_LIN_OTHER_KERNEL(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion WIN_7() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_WIN_7(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion WIN_SERVER_2008_R2() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_WIN_SERVER_2008_R2(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion WIN_8() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_WIN_8(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion WIN_SERVER_2012() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_WIN_SERVER_2012(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion WIN_8_1() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_WIN_8_1(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion WIN_SERVER_2012_R2() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_WIN_SERVER_2012_R2(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion WIN_10() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_WIN_10(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// WIN_SERVER_2016 maps to code 20, the highest named release. A new release needs an enum member
  /// with the code that native code uses, and MAX and UNDEFINED must stay one above the highest
  /// code.
  /// </summary>
  public static OperatingSystemMajorVersion WIN_SERVER_2016() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystemMajorVersion_WIN_SERVER_2016(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
