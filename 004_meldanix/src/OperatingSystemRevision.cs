/*
 * Wraps a native revision object. It is built with no arguments or from an int, and it can be read
 * back as a value, a bit-field value or text, compared with another revision, or obtained from the
 * ALL_REVISIONS factory. Each method passes the stored handle to CSharpcommonPINVOKE and rethrows
 * any pending native exception. Owning wrappers delete their native object once, from Dispose or
 * the finalizer.
 */
namespace meldanix {
    using CSharpcommonPINVOKE = CommonCSharpPINVOKE;

using System;
using System.Runtime.InteropServices;

public class OperatingSystemRevision : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  internal OperatingSystemRevision(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OperatingSystemRevision obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OperatingSystemRevision() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Clearing swigCMemOwn before the delete means a repeat Dispose, including the finalizer's,
      // skips deletion.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CSharpcommonPINVOKE.delete_OperatingSystemRevision(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public static OperatingSystemRevision ALL_REVISIONS() {
    // Each call makes a new owning wrapper that the caller should dispose.
    OperatingSystemRevision ret = new OperatingSystemRevision(CSharpcommonPINVOKE.OperatingSystemRevision_ALL_REVISIONS(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OperatingSystemRevision() : this(CSharpcommonPINVOKE.new_OperatingSystemRevision__SWIG_0(), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The int is passed straight through. Any error the native side flags for it surfaces as the
  /// pending exception.
  /// </summary>
  public OperatingSystemRevision(int value) : this(CSharpcommonPINVOKE.new_OperatingSystemRevision__SWIG_1(value), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Sint32 value() {
    SWIGTYPE_p_Sint32 ret = new SWIGTYPE_p_Sint32(CSharpcommonPINVOKE.OperatingSystemRevision_value(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Uint32 bitFieldValue() {
    SWIGTYPE_p_Uint32 ret = new SWIGTYPE_p_Uint32(CSharpcommonPINVOKE.OperatingSystemRevision_bitFieldValue(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.OperatingSystemRevision_toString(swigCPtr), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorEquals(OperatingSystemRevision rhs) {
    // A null rhs becomes a zero handle rather than raising a managed exception here.
    bool ret = CSharpcommonPINVOKE.OperatingSystemRevision_operatorEquals(swigCPtr, OperatingSystemRevision.getCPtr(rhs));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(OperatingSystemRevision rhs) {
    bool ret = CSharpcommonPINVOKE.OperatingSystemRevision_operatorNotEquals(swigCPtr, OperatingSystemRevision.getCPtr(rhs));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Initialized from native code when the type is first set up, so a native load failure at that
  /// point shows up as a TypeInitializationException.
  /// </summary>
  public static readonly int ALL_REVISIONS_VAL = CSharpcommonPINVOKE.OperatingSystemRevision_ALL_REVISIONS_VAL_get();
}

}
