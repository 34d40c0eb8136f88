/*
 * Wraps a native description of an operating system built from six parts: platform, architecture,
 * major version, distribution, minor version and revision, each its own wrapper type. An instance
 * comes from one of the constructors or from getCurrentOperatingSystem, while the static
 * getCurrentOperatingSystem* methods return one part directly. The instance getters return
 * non-owning wrappers, but the static methods return owned ones that the caller should dispose. As
 * in Language, every native call is followed by a check that rethrows any exception it left
 * pending.
 */
namespace meldanix {

using System;
using System.Runtime.InteropServices;

public class OperatingSystem : IDisposable {
  /// <summary>
  /// Native pointer, paired with this wrapper so the wrapper stays alive during native calls. It is
  /// zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object. Every public constructor and
  /// getCurrentOperatingSystem set it to true.
  /// </summary>
  protected bool swigCMemOwn;

  internal OperatingSystem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument becomes a zero handle, so a constructor below that is given a null
  /// OperatingSystem part forwards a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(OperatingSystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OperatingSystem() {
    Dispose();
  }

  /// <summary>
  /// Releases the native object once, as in Language.Dispose: the flag is cleared before the delete
  /// and the handle zeroed after it, so the finalizer or a repeat call does nothing further.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CommonCSharpPINVOKE.delete_OperatingSystem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The parts of the resulting object are set by the native constructor.
  /// </summary>
  public OperatingSystem() : this(CommonCSharpPINVOKE.new_OperatingSystem__SWIG_0(), true) {
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Every part goes through its getCPtr, so a null argument is forwarded as a null pointer and is
  /// not rejected here. The overloads differ only in which parts they take, and each calls its own
  /// native entry point.
  /// </summary>
  public OperatingSystem(OperatingSystemPlatform platform, OperatingSystemArchitecture architecture, OperatingSystemMajorVersion major, OperatingSystemDistribution distribution, OperatingSystemMinorVersion minor, OperatingSystemRevision revision) : this(CommonCSharpPINVOKE.new_OperatingSystem__SWIG_1(OperatingSystemPlatform.getCPtr(platform), OperatingSystemArchitecture.getCPtr(architecture), OperatingSystemMajorVersion.getCPtr(major), OperatingSystemDistribution.getCPtr(distribution), OperatingSystemMinorVersion.getCPtr(minor), OperatingSystemRevision.getCPtr(revision)), true) {
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public OperatingSystem(OperatingSystemPlatform platform, OperatingSystemArchitecture architecture, OperatingSystemMajorVersion major, OperatingSystemDistribution distribution, OperatingSystemMinorVersion minor) : this(CommonCSharpPINVOKE.new_OperatingSystem__SWIG_2(OperatingSystemPlatform.getCPtr(platform), OperatingSystemArchitecture.getCPtr(architecture), OperatingSystemMajorVersion.getCPtr(major), OperatingSystemDistribution.getCPtr(distribution), OperatingSystemMinorVersion.getCPtr(minor)), true) {
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Matches the five-part overload above except that minor is a SWIGTYPE_p_Sint32, so the static
  /// type of the last argument picks the overload. Passing a literal null there is ambiguous and
  /// does not compile.
  /// </summary>
  public OperatingSystem(OperatingSystemPlatform platform, OperatingSystemArchitecture architecture, OperatingSystemMajorVersion major, OperatingSystemDistribution distribution, SWIGTYPE_p_Sint32 minor) : this(CommonCSharpPINVOKE.new_OperatingSystem__SWIG_3(OperatingSystemPlatform.getCPtr(platform), OperatingSystemArchitecture.getCPtr(architecture), OperatingSystemMajorVersion.getCPtr(major), OperatingSystemDistribution.getCPtr(distribution), SWIGTYPE_p_Sint32.getCPtr(minor)), true) {
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes no architecture argument, so whatever architecture the object gets is set on the native
  /// side.
  /// </summary>
  public OperatingSystem(OperatingSystemPlatform platform, OperatingSystemMajorVersion major, OperatingSystemDistribution distribution, OperatingSystemMinorVersion minor) : this(CommonCSharpPINVOKE.new_OperatingSystem__SWIG_4(OperatingSystemPlatform.getCPtr(platform), OperatingSystemMajorVersion.getCPtr(major), OperatingSystemDistribution.getCPtr(distribution), OperatingSystemMinorVersion.getCPtr(minor)), true) {
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public OperatingSystem(OperatingSystemPlatform platform, OperatingSystemMajorVersion major, OperatingSystemDistribution distribution, SWIGTYPE_p_Sint32 minor) : this(CommonCSharpPINVOKE.new_OperatingSystem__SWIG_5(OperatingSystemPlatform.getCPtr(platform), OperatingSystemMajorVersion.getCPtr(major), OperatingSystemDistribution.getCPtr(distribution), SWIGTYPE_p_Sint32.getCPtr(minor)), true) {
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an owned wrapper. Compare it with a constructed value through operatorEquals, because
  /// == only compares wrapper references.
  /// </summary>
  public static OperatingSystem getCurrentOperatingSystem() {
    OperatingSystem ret = new OperatingSystem(CommonCSharpPINVOKE.OperatingSystem_getCurrentOperatingSystem(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is created without ownership, so its Dispose deletes nothing. It also holds no
  /// reference to this OperatingSystem, so nothing here keeps this object alive while the part is
  /// in use. The other instance getters below work the same way.
  /// </summary>
  public OperatingSystemPlatform getPlatform() {
    OperatingSystemPlatform ret = new OperatingSystemPlatform(CommonCSharpPINVOKE.OperatingSystem_getPlatform(swigCPtr), false);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OperatingSystemArchitecture getArchitecture() {
    OperatingSystemArchitecture ret = new OperatingSystemArchitecture(CommonCSharpPINVOKE.OperatingSystem_getArchitecture(swigCPtr), false);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OperatingSystemMajorVersion getMajor() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystem_getMajor(swigCPtr), false);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OperatingSystemDistribution getDistribution() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystem_getDistribution(swigCPtr), false);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OperatingSystemMinorVersion getMinor() {
    OperatingSystemMinorVersion ret = new OperatingSystemMinorVersion(CommonCSharpPINVOKE.OperatingSystem_getMinor(swigCPtr), false);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OperatingSystemRevision getRevision() {
    OperatingSystemRevision ret = new OperatingSystemRevision(CommonCSharpPINVOKE.OperatingSystem_getRevision(swigCPtr), false);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Converts through the same string helper path as Language.toString.
  /// </summary>
  public string toString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CommonCSharpPINVOKE.OperatingSystem_toString(swigCPtr), true).ToString();
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null rhs reaches native code as a null pointer.
  /// </summary>
  public bool operatorEquals(OperatingSystem rhs) {
    bool ret = CommonCSharpPINVOKE.OperatingSystem_operatorEquals(swigCPtr, OperatingSystem.getCPtr(rhs));
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(OperatingSystem rhs) {
    bool ret = CommonCSharpPINVOKE.OperatingSystem_operatorNotEquals(swigCPtr, OperatingSystem.getCPtr(rhs));
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike getPlatform, returns an owned wrapper that the caller should dispose. The other static
  /// getCurrentOperatingSystem* methods below do the same for their part.
  /// </summary>
  public static OperatingSystemPlatform getCurrentOperatingSystemPlatform() {
    OperatingSystemPlatform ret = new OperatingSystemPlatform(CommonCSharpPINVOKE.OperatingSystem_getCurrentOperatingSystemPlatform(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemArchitecture getCurrentOperatingSystemArchitecture() {
    OperatingSystemArchitecture ret = new OperatingSystemArchitecture(CommonCSharpPINVOKE.OperatingSystem_getCurrentOperatingSystemArchitecture(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMajorVersion getCurrentOperatingSystemMajor() {
    OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CommonCSharpPINVOKE.OperatingSystem_getCurrentOperatingSystemMajor(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution getCurrentOperatingSystemDistribution() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystem_getCurrentOperatingSystemDistribution(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemMinorVersion getCurrentOperatingSystemMinor() {
    OperatingSystemMinorVersion ret = new OperatingSystemMinorVersion(CommonCSharpPINVOKE.OperatingSystem_getCurrentOperatingSystemMinor(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads only the revision part and needs no OperatingSystem instance.
  /// </summary>
  public static OperatingSystemRevision getCurrentOperatingSystemRevision() {
    OperatingSystemRevision ret = new OperatingSystemRevision(CommonCSharpPINVOKE.OperatingSystem_getCurrentOperatingSystemRevision(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
