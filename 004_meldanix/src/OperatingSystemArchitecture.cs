/*
 * Wraps a native processor-architecture value behind a pointer handle that every instance method
 * passes to CSharpcommonPINVOKE. After each native call, the code checks SWIGPendingException and
 * rethrows any exception the native side queued, so native errors surface as managed exceptions.
 * Factories, lookups and string or number accessors wrap returned pointers with ownership set to
 * true, so each result frees its own native memory when disposed or finalized. After Dispose the
 * handle is zero, and later instance calls pass that zero pointer to native code.
 */
namespace meldanix {
using System;
using System.Runtime.InteropServices;

public class OperatingSystemArchitecture : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable until a P/Invoke call returns, so the finalizer cannot
  /// delete the native object while a call is still using it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object; Dispose clears it before deleting
  /// so the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;
  internal OperatingSystemArchitecture(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  /// <summary>
  /// A null wrapper maps to a zero handle, so calls such as operatorEquals(null) reach native code
  /// instead of failing with a managed NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(OperatingSystemArchitecture obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  /// <summary>
  /// Frees native memory for wrappers that were never disposed explicitly.
  /// </summary>
  ~OperatingSystemArchitecture() {
    Dispose();
  }
  public virtual void Dispose() {
    // The lock makes the ownership check and the clearing of the handle one step, so two threads
    // disposing at once cannot both delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CSharpcommonPINVOKE.delete_OperatingSystemArchitecture(swigCPtr);
      }
      // The handle is reset even for non-owning wrappers, so no disposed wrapper keeps pointing at
      // native memory.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // Once the object is disposed, the finalizer has nothing left to do, so it is suppressed.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The enum is passed as its ordinal, for example X86_64_VAL becomes 2.
  /// </summary>
  public OperatingSystemArchitecture(OperatingSystemArchitecture.OperatingSystemArchitecture_ENUM enum_val) : this(CSharpcommonPINVOKE.new_OperatingSystemArchitecture__SWIG_0((int)enum_val), true) {
    // This check follows every native call because native errors are queued rather than thrown
    // across the boundary.
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public OperatingSystemArchitecture.OperatingSystemArchitecture_ENUM enumValue() {
    OperatingSystemArchitecture.OperatingSystemArchitecture_ENUM ret = (OperatingSystemArchitecture.OperatingSystemArchitecture_ENUM)CSharpcommonPINVOKE.OperatingSystemArchitecture_enumValue(swigCPtr);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This compares the native values, unlike C# ==, which compares wrapper references.
  /// </summary>
  public bool operatorEquals(OperatingSystemArchitecture rhs) {
    bool ret = CSharpcommonPINVOKE.OperatingSystemArchitecture_operatorEquals(swigCPtr, OperatingSystemArchitecture.getCPtr(rhs));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(OperatingSystemArchitecture rhs) {
    bool ret = CSharpcommonPINVOKE.OperatingSystemArchitecture_operatorNotEquals(swigCPtr, OperatingSystemArchitecture.getCPtr(rhs));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Use with getConstantByIndex to enumerate the constants; every wrapper that comes back owns
  /// native memory and should be disposed.
  /// </summary>
  public static uint constantCount() {
    uint ret = CSharpcommonPINVOKE.OperatingSystemArchitecture_constantCount();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemArchitecture getConstantByIndex(uint index) {
    OperatingSystemArchitecture ret = new OperatingSystemArchitecture(CSharpcommonPINVOKE.OperatingSystemArchitecture_getConstantByIndex(index), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native string object is wrapped with ownership, turned into a managed string, and freed by
  /// MeldanixStringHelper rather than by this class.
  /// </summary>
  public string toString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.OperatingSystemArchitecture_toString(swigCPtr), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemArchitecture getConstantByString(string value, bool caseMatters) {
    OperatingSystemArchitecture ret = new OperatingSystemArchitecture(CSharpcommonPINVOKE.OperatingSystemArchitecture_getConstantByString__SWIG_0(value, caseMatters), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload calls a separate native entry point and passes no case flag.
  /// </summary>
  public static OperatingSystemArchitecture getConstantByString(string value) {
    OperatingSystemArchitecture ret = new OperatingSystemArchitecture(CSharpcommonPINVOKE.OperatingSystemArchitecture_getConstantByString__SWIG_1(value), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is an owning opaque wrapper around a native 64-bit value, not a managed number.
  /// </summary>
  public SWIGTYPE_p_Uint64 value() {
    SWIGTYPE_p_Uint64 ret = new SWIGTYPE_p_Uint64(CSharpcommonPINVOKE.OperatingSystemArchitecture_value(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string stringValue() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.OperatingSystemArchitecture_stringValue(swigCPtr), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string display() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.OperatingSystemArchitecture_display(swigCPtr), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call allocates a new owning wrapper, so two results are different objects; compare them
  /// with operatorEquals.
  /// </summary>
  public static OperatingSystemArchitecture ALL_ARCHITECTURES() {
    OperatingSystemArchitecture ret = new OperatingSystemArchitecture(CSharpcommonPINVOKE.OperatingSystemArchitecture_ALL_ARCHITECTURES(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemArchitecture X86_32() {
    OperatingSystemArchitecture ret = new OperatingSystemArchitecture(CSharpcommonPINVOKE.OperatingSystemArchitecture_X86_32(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemArchitecture X86_64() {
    OperatingSystemArchitecture ret = new OperatingSystemArchitecture(CSharpcommonPINVOKE.OperatingSystemArchitecture_X86_64(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemArchitecture OTHER_ARCHITECTURE() {
    OperatingSystemArchitecture ret = new OperatingSystemArchitecture(CSharpcommonPINVOKE.OperatingSystemArchitecture_OTHER_ARCHITECTURE(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OperatingSystemArchitecture() : this(CSharpcommonPINVOKE.new_OperatingSystemArchitecture__SWIG_1(), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Uint64 bitFieldValue() {
    SWIGTYPE_p_Uint64 ret = new SWIGTYPE_p_Uint64(CSharpcommonPINVOKE.OperatingSystemArchitecture_bitFieldValue(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Real values run from 0 to 3, so MAX is 4, the count of real values. UNDEFINED aliases MAX, so
  /// both names share the value 4.
  /// </summary>
  public enum OperatingSystemArchitecture_ENUM {
    ALL_ARCHITECTURES_VAL,
    X86_32_VAL,
    X86_64_VAL,
    OTHER_ARCHITECTURE_VAL,
    OperatingSystemArchitecture_MAX,
    OperatingSystemArchitecture_UNDEFINED = OperatingSystemArchitecture_MAX
  }

}

}
