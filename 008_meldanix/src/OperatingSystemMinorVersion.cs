/*
 * Wraps a native minor version, which pairs a platform with an integer. Unlike the major version
 * and platform classes, there is no enum or constant list, so the constructor accepts any int.
 * Instances own their native pointer and free it once in Dispose. Every native call is followed by
 * the pending-exception check that rethrows native errors. The prefix methods and ALL_MINORS
 * expose shared native constants.
 */
using System;
using System.Runtime.InteropServices;

namespace meldanix {

public class OperatingSystemMinorVersion : IDisposable {
  /// <summary>
  /// Same ownership scheme as the other wrappers: HandleRef keeps this object alive during calls,
  /// and the flag decides whether Dispose deletes the native object.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OperatingSystemMinorVersion(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OperatingSystemMinorVersion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OperatingSystemMinorVersion() {
    Dispose();
  }

  /// <summary>
  /// The first call deletes an owned object and zeroes the handle; later calls skip the delete
  /// because the handle is already zero.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CommonCSharpPINVOKE.delete_OperatingSystemMinorVersion(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Read from native code once, when the type initializes, and not on each access; the value then
  /// stays fixed for the life of the process.
  /// </summary>
  public static readonly int ALL_MINORS_VAL = CommonCSharpPINVOKE.OperatingSystemMinorVersion_ALL_MINORS_VAL_get();

  /// <summary>
  /// Builds a new managed string on every call from an owned native string; LINUX_MINOR_PREFIX
  /// works the same way.
  /// </summary>
  public static string WINDOWS_MINOR_PREFIX() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CommonCSharpPINVOKE.OperatingSystemMinorVersion_WINDOWS_MINOR_PREFIX(), true).ToString();
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string LINUX_MINOR_PREFIX() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CommonCSharpPINVOKE.OperatingSystemMinorVersion_LINUX_MINOR_PREFIX(), true).ToString();
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMinorVersion ALL_MINORS() {
    OperatingSystemMinorVersion ret = new OperatingSystemMinorVersion(CommonCSharpPINVOKE.OperatingSystemMinorVersion_ALL_MINORS(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OperatingSystemMinorVersion() : this(CommonCSharpPINVOKE.new_OperatingSystemMinorVersion__SWIG_0(), true) {
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The platform's handle is passed to native code, and a null platform becomes a zero handle.
  /// value is sent exactly as given, with no range check in managed code.
  /// </summary>
  public OperatingSystemMinorVersion(OperatingSystemPlatform platform, int value) : this(CommonCSharpPINVOKE.new_OperatingSystemMinorVersion__SWIG_1(OperatingSystemPlatform.getCPtr(platform), value), true) {
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public OperatingSystemPlatform platform() {
    OperatingSystemPlatform ret = new OperatingSystemPlatform(CommonCSharpPINVOKE.OperatingSystemMinorVersion_platform(swigCPtr), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the 64-bit value wrappers on the major version and platform classes, this returns a
  /// 32-bit wrapper around a native pointer, and the wrapper owns that pointer.
  /// </summary>
  public SWIGTYPE_p_Sint32 value() {
    SWIGTYPE_p_Sint32 ret = new SWIGTYPE_p_Sint32(CommonCSharpPINVOKE.OperatingSystemMinorVersion_value(swigCPtr), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CommonCSharpPINVOKE.OperatingSystemMinorVersion_toString(swigCPtr), true).ToString();
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compares the native values. This class does not override == or Equals, so those compare only
  /// references.
  /// </summary>
  public bool operatorEquals(OperatingSystemMinorVersion rhs) {
    bool ret = CommonCSharpPINVOKE.OperatingSystemMinorVersion_operatorEquals(swigCPtr, OperatingSystemMinorVersion.getCPtr(rhs));
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(OperatingSystemMinorVersion rhs) {
    bool ret = CommonCSharpPINVOKE.OperatingSystemMinorVersion_operatorNotEquals(swigCPtr, OperatingSystemMinorVersion.getCPtr(rhs));
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
