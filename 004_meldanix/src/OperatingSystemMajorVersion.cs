/*
 * Wraps a native major-version object behind a managed handle. Callers can build one from an enum
 * value or a named factory, read it back as an enum, number or string, compare two of them, look
 * one up by index or by name, and get its platform. Every public path calls CSharpcommonPINVOKE
 * with the stored handle, then checks the pending-exception slot and rethrows anything the native
 * call left there before returning. Each wrapper returned by a public constructor or factory owns
 * its native object, so Dispose or the finalizer deletes that object once.
 */
namespace meldanix {

using System;
using System.Runtime.InteropServices;

public class OperatingSystemMajorVersion : IDisposable {
  /// <summary>
  /// Handle to the native object. The HandleRef also holds this wrapper, so the wrapper cannot be
  /// collected while a native call that uses it is still running. Dispose resets it to a zero
  /// handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Every public constructor and factory
  /// below passes true.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Used by all constructors and factories. It records ownership first, then wraps the raw
  /// pointer.
  /// </summary>
  internal OperatingSystemMajorVersion(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OperatingSystemMajorVersion obj) {
      // A null wrapper becomes a zero handle, so native calls such as operatorEquals receive a
      // null pointer and reading obj.swigCPtr never throws here.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path for wrappers that were never disposed. It reuses Dispose, whose guard stops a
  /// second delete.
  /// </summary>
  ~OperatingSystemMajorVersion() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on the instance stops two concurrent Dispose calls from both deleting the same
    // native object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Ownership is cleared before the delete call, so if Dispose runs again the guard above
        // fails and the delete is not repeated.
        swigCMemOwn = false;
        CSharpcommonPINVOKE.delete_OperatingSystemMajorVersion(swigCPtr);
      }
      // The handle is zeroed whether or not this wrapper owned it, so any later call passes a null
      // pointer to the native side.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // After disposal the finalizer has nothing left to do, so it is skipped.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Passes the enum's ordinal as an int; for example, WIN_7_VAL is 11. Reordering the enum changes
  /// which int reaches the native constructor.
  /// </summary>
  public OperatingSystemMajorVersion(OperatingSystemMajorVersion.OperatingSystemMajorVersion_ENUM enum_val) : this(CSharpcommonPINVOKE.new_OperatingSystemMajorVersion__SWIG_0((int)enum_val), true) {
    // This check runs after the chained constructor has already wrapped the pointer. If an
    // exception is pending it is rethrown, and the partly built wrapper is left to its finalizer.
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public OperatingSystemMajorVersion.OperatingSystemMajorVersion_ENUM enumValue() {
    // The native int is cast straight back to the enum. C# accepts values outside the declared
    // members, so a result of 13 reads as OperatingSystemMajorVersion_UNDEFINED.
    OperatingSystemMajorVersion.OperatingSystemMajorVersion_ENUM ret = (OperatingSystemMajorVersion.OperatingSystemMajorVersion_ENUM)CSharpcommonPINVOKE.OperatingSystemMajorVersion_enumValue(swigCPtr);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorEquals(OperatingSystemMajorVersion rhs) {
    // rhs may be null; getCPtr then sends a zero handle.
    bool ret = CSharpcommonPINVOKE.OperatingSystemMajorVersion_operatorEquals(swigCPtr, OperatingSystemMajorVersion.getCPtr(rhs));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(OperatingSystemMajorVersion rhs) {
    bool ret = CSharpcommonPINVOKE.OperatingSystemMajorVersion_operatorNotEquals(swigCPtr, OperatingSystemMajorVersion.getCPtr(rhs));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint constantCount() {
    uint ret = CSharpcommonPINVOKE.OperatingSystemMajorVersion_constantCount();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion getConstantByIndex(uint index) {
    // Each call builds a new owning wrapper that the caller must dispose. Any error the native
    // side flags for the index is rethrown on the next line.
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CSharpcommonPINVOKE.OperatingSystemMajorVersion_getConstantByIndex(index), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    // The native string result is wrapped in a helper created with its flag set to true, then
    // converted to a managed string at once.
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.OperatingSystemMajorVersion_toString(swigCPtr), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion getConstantByString(string value, bool caseMatters) {
    // caseMatters is passed through unchanged. The one-argument overload below calls a separate
    // native entry point instead.
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CSharpcommonPINVOKE.OperatingSystemMajorVersion_getConstantByString__SWIG_0(value, caseMatters), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion getConstantByString(string value) {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CSharpcommonPINVOKE.OperatingSystemMajorVersion_getConstantByString__SWIG_1(value), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OperatingSystemPlatform platform() {
    // Returns a new owning OperatingSystemPlatform wrapper, which the caller must dispose
    // separately from this one.
    OperatingSystemPlatform ret = new OperatingSystemPlatform(CSharpcommonPINVOKE.OperatingSystemMajorVersion_platform(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Uint64 value() {
    // The result is an owning SWIGTYPE_p_Uint64 wrapper, not a managed ulong, and it also needs
    // disposing.
    SWIGTYPE_p_Uint64 ret = new SWIGTYPE_p_Uint64(CSharpcommonPINVOKE.OperatingSystemMajorVersion_value(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string stringValue() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.OperatingSystemMajorVersion_stringValue(swigCPtr), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion ALL_MAJORS() {
    // This factory, like every named factory below, makes a new wrapper on each call. Two calls
    // therefore return different managed objects, so compare them with operatorEquals, not
    // reference equality.
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CSharpcommonPINVOKE.OperatingSystemMajorVersion_ALL_MAJORS(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion WIN_2000() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CSharpcommonPINVOKE.OperatingSystemMajorVersion_WIN_2000(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion WIN_XP() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CSharpcommonPINVOKE.OperatingSystemMajorVersion_WIN_XP(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion WIN_SERVER_2003() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CSharpcommonPINVOKE.OperatingSystemMajorVersion_WIN_SERVER_2003(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion WIN_SERVER_2003_R2() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CSharpcommonPINVOKE.OperatingSystemMajorVersion_WIN_SERVER_2003_R2(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion WIN_SERVER_2008() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CSharpcommonPINVOKE.OperatingSystemMajorVersion_WIN_SERVER_2008(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion WIN_VISTA() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CSharpcommonPINVOKE.OperatingSystemMajorVersion_WIN_VISTA(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion WIN_OTHER_MAJOR() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CSharpcommonPINVOKE.OperatingSystemMajorVersion_WIN_OTHER_MAJOR(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion LIN_2_4() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CSharpcommonPINVOKE.OperatingSystemMajorVersion_LIN_2_4(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion LIN_2_6() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CSharpcommonPINVOKE.OperatingSystemMajorVersion_LIN_2_6(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion LIN_OTHER_KERNEL() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CSharpcommonPINVOKE.OperatingSystemMajorVersion_LIN_OTHER_KERNEL(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion WIN_7() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CSharpcommonPINVOKE.OperatingSystemMajorVersion_WIN_7(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion WIN_SERVER_2008_R2() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CSharpcommonPINVOKE.OperatingSystemMajorVersion_WIN_SERVER_2008_R2(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The default constructor uses a separate native entry point that takes no arguments. The value
  /// it holds is set on the native side.
  /// </summary>
  public OperatingSystemMajorVersion() : this(CSharpcommonPINVOKE.new_OperatingSystemMajorVersion__SWIG_1(), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Uint64 bitFieldValue() {
    // A separate native call from value(). Its result is also an owning opaque wrapper that needs
    // disposing.
    SWIGTYPE_p_Uint64 ret = new SWIGTYPE_p_Uint64(CSharpcommonPINVOKE.OperatingSystemMajorVersion_bitFieldValue(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Members take implicit values 0 through 12 in declaration order and are sent to native code as
  /// those numbers, so inserting a member shifts every later value.
  /// </summary>
  public enum OperatingSystemMajorVersion_ENUM {
    ALL_MAJORS_VAL,
    WIN_2000_VAL,
    WIN_XP_VAL,
    WIN_SERVER_2003_VAL,
    WIN_SERVER_2003_R2_VAL,
    WIN_SERVER_2008_VAL,
    WIN_VISTA_VAL,
    WIN_OTHER_MAJOR_VAL,
    LIN_2_4_VAL,
    LIN_2_6_VAL,
    LIN_OTHER_KERNEL_VAL,
    WIN_7_VAL,
    WIN_SERVER_2008_R2_VAL,
    /// <summary>
    /// Count sentinel equal to 13, one past WIN_SERVER_2008_R2_VAL.
    /// </summary>
    OperatingSystemMajorVersion_MAX,
    /// <summary>
    /// Aliases the sentinel, so UNDEFINED and MAX are the same value and cannot be told apart after
    /// a cast.
    /// </summary>
    OperatingSystemMajorVersion_UNDEFINED = OperatingSystemMajorVersion_MAX
  }

}

}
