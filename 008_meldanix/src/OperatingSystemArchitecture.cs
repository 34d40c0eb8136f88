/*
 * Wraps a native processor-architecture value that is reached only through a pointer, with an
 * ownership flag deciding whether this wrapper deletes that value. Every member passes the pointer
 * to a native entry point, then checks for a pending native exception and rethrows it before
 * returning. Constructors and static factories always build wrappers that own their native value,
 * and Dispose or the finalizer releases it exactly once. Text forms arrive as native string
 * objects and are turned into managed strings through a helper call given the returned pointer and
 * true.
 */
namespace meldanix {
using System;
using System.Runtime.InteropServices;

public class OperatingSystemArchitecture : IDisposable {
  /// <summary>
  /// Values count up from 0, so ALL_ARCHITECTURES_VAL is 0 and OTHER_ARCHITECTURE_VAL is 7. MAX is
  /// therefore 8, the number of real constants, and UNDEFINED shares that 8, one past the last
  /// valid value.
  /// </summary>
  public enum OperatingSystemArchitecture_ENUM {
    ALL_ARCHITECTURES_VAL = 0,
    X86_32_VAL,
    X86_64_VAL,
    ARM_VAL,
    AARCH64_VAL,
    PPC_VAL,
    PPC64_VAL,
    OTHER_ARCHITECTURE_VAL,
    OperatingSystemArchitecture_MAX,
    OperatingSystemArchitecture_UNDEFINED = OperatingSystemArchitecture_MAX
  }

  /// <summary>
  /// The pointer is paired with this wrapper so the garbage collector keeps the wrapper alive until
  /// each native call that receives it returns.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native value. The internal constructor can pass
  /// false to borrow a pointer without freeing it.
  /// </summary>
  protected bool    swigCMemOwn;

  internal OperatingSystemArchitecture(IntPtr cPtr, bool cMemoryOwn){
    swigCMemOwn = cMemoryOwn;
    swigCPtr    = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero pointer, so comparisons against null reach native code instead
  /// of dereferencing a missing object.
  /// </summary>
  internal static HandleRef getCPtr(OperatingSystemArchitecture obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~OperatingSystemArchitecture() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes Dispose calls on this object, so two concurrent calls cannot both delete
    // the native value.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The flag is cleared before the delete call, so a repeated Dispose never frees the same
          // value twice.
          swigCMemOwn = false;
          CommonCSharpPINVOKE.delete_OperatingSystemArchitecture(swigCPtr);
        }
        // A zeroed handle makes later Dispose calls no-ops. Any other member called afterwards
        // passes a zero pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public OperatingSystemArchitecture() : this(CommonCSharpPINVOKE.new_OperatingSystemArchitecture__SWIG_0(), true) {
    // Native failures are queued rather than thrown across the boundary, and every call ends with
    // this check to surface them as managed exceptions.
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public OperatingSystemArchitecture(OperatingSystemArchitecture_ENUM enum_val) : this(CommonCSharpPINVOKE.new_OperatingSystemArchitecture__SWIG_1((int)enum_val), true) {
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public OperatingSystemArchitecture_ENUM enumValue() {
    // The native int is cast without a range check. A result of 8 matches both MAX and UNDEFINED.
    OperatingSystemArchitecture_ENUM ret = (OperatingSystemArchitecture_ENUM)CommonCSharpPINVOKE.OperatingSystemArchitecture_enumValue(swigCPtr);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorEquals(OperatingSystemArchitecture rhs) {
    // Equality is decided natively on the wrapped values. Reference equality would fail, because
    // every factory call returns a new wrapper.
    bool ret = CommonCSharpPINVOKE.OperatingSystemArchitecture_operatorEquals(swigCPtr, OperatingSystemArchitecture.getCPtr(rhs));
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(OperatingSystemArchitecture rhs) {
    bool ret = CommonCSharpPINVOKE.OperatingSystemArchitecture_operatorNotEquals(swigCPtr, OperatingSystemArchitecture.getCPtr(rhs));
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint constantCount() {
    uint ret = CommonCSharpPINVOKE.OperatingSystemArchitecture_constantCount();
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemArchitecture getConstantByIndex(uint index) {
    // The returned wrapper owns its native value, so each lookup allocates an object the caller
    // should dispose.
    OperatingSystemArchitecture ret = new OperatingSystemArchitecture(CommonCSharpPINVOKE.OperatingSystemArchitecture_getConstantByIndex(index), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CommonCSharpPINVOKE.OperatingSystemArchitecture_toString(swigCPtr), true).ToString();
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// caseMatters chooses whether the native match compares letter case.
  /// </summary>
  public static OperatingSystemArchitecture getConstantByString(string value, bool caseMatters) {
    OperatingSystemArchitecture ret = new OperatingSystemArchitecture(CommonCSharpPINVOKE.OperatingSystemArchitecture_getConstantByString__SWIG_0(value, caseMatters), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The case behaviour for this overload is left entirely to native code.
  /// </summary>
  public static OperatingSystemArchitecture getConstantByString(string value) {
    OperatingSystemArchitecture ret = new OperatingSystemArchitecture(CommonCSharpPINVOKE.OperatingSystemArchitecture_getConstantByString__SWIG_1(value), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Sint64 value() {
    // Returns an opaque owning wrapper around a native pointer rather than a managed number.
    SWIGTYPE_p_Sint64 ret = new SWIGTYPE_p_Sint64(CommonCSharpPINVOKE.OperatingSystemArchitecture_value(swigCPtr), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string stringValue() {
    // Reads the native string value rather than the display form, and the helper converts it to a
    // managed string.
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CommonCSharpPINVOKE.OperatingSystemArchitecture_stringValue(swigCPtr), true).ToString();
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string display() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CommonCSharpPINVOKE.OperatingSystemArchitecture_display(swigCPtr), true).ToString();
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each factory call creates a fresh owned wrapper. Compare results with operatorEquals and
  /// dispose them when done.
  /// </summary>
  public static OperatingSystemArchitecture ALL_ARCHITECTURES() {
    OperatingSystemArchitecture ret = new OperatingSystemArchitecture(CommonCSharpPINVOKE.OperatingSystemArchitecture_ALL_ARCHITECTURES(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemArchitecture X86_32() {
    OperatingSystemArchitecture ret = new OperatingSystemArchitecture(CommonCSharpPINVOKE.OperatingSystemArchitecture_X86_32(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemArchitecture X86_64() {
    OperatingSystemArchitecture ret = new OperatingSystemArchitecture(CommonCSharpPINVOKE.OperatingSystemArchitecture_X86_64(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemArchitecture ARM() {
    OperatingSystemArchitecture ret = new OperatingSystemArchitecture(CommonCSharpPINVOKE.OperatingSystemArchitecture_ARM(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemArchitecture AARCH64() {
    OperatingSystemArchitecture ret = new OperatingSystemArchitecture(CommonCSharpPINVOKE.OperatingSystemArchitecture_AARCH64(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemArchitecture PPC() {
    OperatingSystemArchitecture ret = new OperatingSystemArchitecture(CommonCSharpPINVOKE.OperatingSystemArchitecture_PPC(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemArchitecture PPC64() {
    OperatingSystemArchitecture ret = new OperatingSystemArchitecture(CommonCSharpPINVOKE.OperatingSystemArchitecture_PPC64(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemArchitecture OTHER_ARCHITECTURE() {
    OperatingSystemArchitecture ret = new OperatingSystemArchitecture(CommonCSharpPINVOKE.OperatingSystemArchitecture_OTHER_ARCHITECTURE(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
