/*
 * Wraps a native minor-version object, built either with no arguments or from a platform and an
 * int. It offers reads of the object's value, bit-field value and text, equality tests against
 * another wrapper, and the native prefix strings and wildcard constant. As with the other
 * wrappers, each call passes the stored handle to CSharpcommonPINVOKE and rethrows any pending
 * native exception. Owning wrappers delete their native object once, from Dispose or the
 * finalizer.
 */
namespace meldanix {

using System;
using System.Runtime.InteropServices;

public class OperatingSystemMinorVersion : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  internal OperatingSystemMinorVersion(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OperatingSystemMinorVersion obj) {
      // Null maps to a zero handle instead of throwing here.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OperatingSystemMinorVersion() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Deletes only when a pointer is held and owned. Clearing swigCMemOwn first makes repeat
      // calls from Dispose and the finalizer harmless.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CSharpcommonPINVOKE.delete_OperatingSystemMinorVersion(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public static string WINDOWS_MINOR_PREFIX() {
    // A static call that needs no instance. The native string is converted to a managed string
    // through the helper on each call.
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.OperatingSystemMinorVersion_WINDOWS_MINOR_PREFIX(), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string LINUX_MINOR_PREFIX() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.OperatingSystemMinorVersion_LINUX_MINOR_PREFIX(), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMinorVersion ALL_MINORS() {
    OperatingSystemMinorVersion ret = new OperatingSystemMinorVersion(CSharpcommonPINVOKE.OperatingSystemMinorVersion_ALL_MINORS(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OperatingSystemMinorVersion() : this(CSharpcommonPINVOKE.new_OperatingSystemMinorVersion__SWIG_0(), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The platform is passed by handle for this call only; a null platform becomes a zero handle.
  /// </summary>
  public OperatingSystemMinorVersion(OperatingSystemPlatform platform, int value) : this(CSharpcommonPINVOKE.new_OperatingSystemMinorVersion__SWIG_1(OperatingSystemPlatform.getCPtr(platform), value), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Sint32 value() {
    // Returns an owning SWIGTYPE_p_Sint32 wrapper rather than a managed int, even though the
    // constructor takes a plain int.
    SWIGTYPE_p_Sint32 ret = new SWIGTYPE_p_Sint32(CSharpcommonPINVOKE.OperatingSystemMinorVersion_value(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Uint32 bitFieldValue() {
    SWIGTYPE_p_Uint32 ret = new SWIGTYPE_p_Uint32(CSharpcommonPINVOKE.OperatingSystemMinorVersion_bitFieldValue(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.OperatingSystemMinorVersion_toString(swigCPtr), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorEquals(OperatingSystemMinorVersion rhs) {
    bool ret = CSharpcommonPINVOKE.OperatingSystemMinorVersion_operatorEquals(swigCPtr, OperatingSystemMinorVersion.getCPtr(rhs));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(OperatingSystemMinorVersion rhs) {
    bool ret = CSharpcommonPINVOKE.OperatingSystemMinorVersion_operatorNotEquals(swigCPtr, OperatingSystemMinorVersion.getCPtr(rhs));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code during type initialization, so the native library must load when
  /// this class is first used. A failure at that point surfaces as a TypeInitializationException.
  /// </summary>
  public static readonly int ALL_MINORS_VAL = CSharpcommonPINVOKE.OperatingSystemMinorVersion_ALL_MINORS_VAL_get();
}

}
