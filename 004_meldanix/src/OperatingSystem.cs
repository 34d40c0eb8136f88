/*
 * Wraps a native operating-system description made of platform, architecture, major and minor
 * version, distribution and revision parts, each itself a wrapper type. The constructors and the
 * static getCurrent methods return owning wrappers, while the instance getters wrap parts of an
 * existing object with ownership set to false. Equality and string conversion are delegated to the
 * native side. After each native call the pending-exception slot is checked and any stored
 * exception is thrown, and Dispose deletes an owned native object at most once before zeroing the
 * handle.
 */
namespace meldanix {

public class OperatingSystem : System.IDisposable {
  /// <summary>
  /// Keeps this wrapper reachable while a native call that received the handle is running.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Set only when this wrapper must delete the native object; cleared inside Dispose before the
  /// delete.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts a native pointer; the ownership flag decides whether Dispose deletes it.
  /// </summary>
  internal OperatingSystem(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null becomes a zero handle, so operatorEquals and operatorNotEquals pass a zero pointer when
  /// given null.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(OperatingSystem obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Falls back to Dispose when the wrapper is collected without having been disposed.
  /// </summary>
  ~OperatingSystem() {
    Dispose();
  }

  /// <summary>
  /// The lock keeps two Dispose calls on this object from both seeing the owned flag set. Whether
  /// or not it owned the object, the wrapper ends with a zero handle and its finalizer suppressed.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        // Cleared before the delete so any later Dispose skips the delete.
        swigCMemOwn = false;
        CSharpcommonPINVOKE.delete_OperatingSystem(swigCPtr);
      }
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// No-argument native constructor; the resulting field values are set natively.
  /// </summary>
  public OperatingSystem() : this(CSharpcommonPINVOKE.new_OperatingSystem__SWIG_0(), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each part is turned into its handle through getCPtr, so a null part reaches the native
  /// constructor as a zero pointer.
  /// </summary>
  public OperatingSystem(OperatingSystemPlatform platform, OperatingSystemArchitecture architecture, OperatingSystemMajorVersion major, OperatingSystemDistribution distribution, OperatingSystemMinorVersion minor, OperatingSystemRevision revision) : this(CSharpcommonPINVOKE.new_OperatingSystem__SWIG_1(OperatingSystemPlatform.getCPtr(platform), OperatingSystemArchitecture.getCPtr(architecture), OperatingSystemMajorVersion.getCPtr(major), OperatingSystemDistribution.getCPtr(distribution), OperatingSystemMinorVersion.getCPtr(minor), OperatingSystemRevision.getCPtr(revision)), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the six-part constructor but with no revision, using a separate native entry point.
  /// </summary>
  public OperatingSystem(OperatingSystemPlatform platform, OperatingSystemArchitecture architecture, OperatingSystemMajorVersion major, OperatingSystemDistribution distribution, OperatingSystemMinorVersion minor) : this(CSharpcommonPINVOKE.new_OperatingSystem__SWIG_2(OperatingSystemPlatform.getCPtr(platform), OperatingSystemArchitecture.getCPtr(architecture), OperatingSystemMajorVersion.getCPtr(major), OperatingSystemDistribution.getCPtr(distribution), OperatingSystemMinorVersion.getCPtr(minor)), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes the minor version as an opaque pointer wrapper of type SWIGTYPE_p_Sint32 instead of an
  /// OperatingSystemMinorVersion.
  /// </summary>
  public OperatingSystem(OperatingSystemPlatform platform, OperatingSystemArchitecture architecture, OperatingSystemMajorVersion major, OperatingSystemDistribution distribution, SWIGTYPE_p_Sint32 minor) : this(CSharpcommonPINVOKE.new_OperatingSystem__SWIG_3(OperatingSystemPlatform.getCPtr(platform), OperatingSystemArchitecture.getCPtr(architecture), OperatingSystemMajorVersion.getCPtr(major), OperatingSystemDistribution.getCPtr(distribution), SWIGTYPE_p_Sint32.getCPtr(minor)), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Omits the architecture argument; the native side decides what architecture the object gets.
  /// </summary>
  public OperatingSystem(OperatingSystemPlatform platform, OperatingSystemMajorVersion major, OperatingSystemDistribution distribution, OperatingSystemMinorVersion minor) : this(CSharpcommonPINVOKE.new_OperatingSystem__SWIG_4(OperatingSystemPlatform.getCPtr(platform), OperatingSystemMajorVersion.getCPtr(major), OperatingSystemDistribution.getCPtr(distribution), OperatingSystemMinorVersion.getCPtr(minor)), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// No architecture, with the minor version given as a SWIGTYPE_p_Sint32 pointer wrapper.
  /// </summary>
  public OperatingSystem(OperatingSystemPlatform platform, OperatingSystemMajorVersion major, OperatingSystemDistribution distribution, SWIGTYPE_p_Sint32 minor) : this(CSharpcommonPINVOKE.new_OperatingSystem__SWIG_5(OperatingSystemPlatform.getCPtr(platform), OperatingSystemMajorVersion.getCPtr(major), OperatingSystemDistribution.getCPtr(distribution), SWIGTYPE_p_Sint32.getCPtr(minor)), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning wrapper, so each call needs its own Dispose.
  /// </summary>
  public static OperatingSystem getCurrentOperatingSystem() { OperatingSystem ret = new OperatingSystem(CSharpcommonPINVOKE.OperatingSystem_getCurrentOperatingSystem(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  /// <summary>
  /// The getters from here through getRevision pass false as the ownership flag, unlike the static
  /// getCurrent methods below, which pass true.
  /// </summary>
  public OperatingSystemPlatform getPlatform() { OperatingSystemPlatform ret = new OperatingSystemPlatform(CSharpcommonPINVOKE.OperatingSystem_getPlatform(swigCPtr), false); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public OperatingSystemArchitecture getArchitecture() { OperatingSystemArchitecture ret = new OperatingSystemArchitecture(CSharpcommonPINVOKE.OperatingSystem_getArchitecture(swigCPtr), false); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public OperatingSystemMajorVersion getMajor() { OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CSharpcommonPINVOKE.OperatingSystem_getMajor(swigCPtr), false); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public OperatingSystemDistribution getDistribution() { OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystem_getDistribution(swigCPtr), false); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public OperatingSystemMinorVersion getMinor() { OperatingSystemMinorVersion ret = new OperatingSystemMinorVersion(CSharpcommonPINVOKE.OperatingSystem_getMinor(swigCPtr), false); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public OperatingSystemRevision getRevision() { OperatingSystemRevision ret = new OperatingSystemRevision(CSharpcommonPINVOKE.OperatingSystem_getRevision(swigCPtr), false); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  /// <summary>
  /// Converts the native string pointer through a short-lived MeldanixStringHelper created with
  /// true and read with ToString.
  /// </summary>
  public string toString() { string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.OperatingSystem_toString(swigCPtr), true).ToString(); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  /// <summary>
  /// Native comparison; C# == on two OperatingSystem wrappers compares references, since this class
  /// does not overload it.
  /// </summary>
  public bool operatorEquals(OperatingSystem rhs) { bool ret = CSharpcommonPINVOKE.OperatingSystem_operatorEquals(swigCPtr, OperatingSystem.getCPtr(rhs)); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public bool operatorNotEquals(OperatingSystem rhs) { bool ret = CSharpcommonPINVOKE.OperatingSystem_operatorNotEquals(swigCPtr, OperatingSystem.getCPtr(rhs)); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  /// <summary>
  /// Each static getCurrent method from here down returns one part of the current system as a new
  /// wrapper created with ownership true, without building a whole OperatingSystem.
  /// </summary>
  public static OperatingSystemPlatform getCurrentOperatingSystemPlatform() { OperatingSystemPlatform ret = new OperatingSystemPlatform(CSharpcommonPINVOKE.OperatingSystem_getCurrentOperatingSystemPlatform(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static OperatingSystemArchitecture getCurrentOperatingSystemArchitecture() { OperatingSystemArchitecture ret = new OperatingSystemArchitecture(CSharpcommonPINVOKE.OperatingSystem_getCurrentOperatingSystemArchitecture(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static OperatingSystemMajorVersion getCurrentOperatingSystemMajor() { OperatingSystemMajorVersion ret = new OperatingSystemMajorVersion(CSharpcommonPINVOKE.OperatingSystem_getCurrentOperatingSystemMajor(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static OperatingSystemDistribution getCurrentOperatingSystemDistribution() { OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystem_getCurrentOperatingSystemDistribution(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static OperatingSystemMinorVersion getCurrentOperatingSystemMinor() { OperatingSystemMinorVersion ret = new OperatingSystemMinorVersion(CSharpcommonPINVOKE.OperatingSystem_getCurrentOperatingSystemMinor(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static OperatingSystemRevision getCurrentOperatingSystemRevision() { OperatingSystemRevision ret = new OperatingSystemRevision(CSharpcommonPINVOKE.OperatingSystem_getCurrentOperatingSystemRevision(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  

}

}
