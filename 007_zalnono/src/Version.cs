/*
 * Creates and reads native version records that hold major and minor numbers, a build id text and
 * a revision. A record can be built from parts or from a string, copied, or obtained from the
 * running engine through engineVersion. Each call passes swigCPtr to native code and then rethrows
 * any pending native error. Wrappers made here own their native object, except those returned by
 * operatorAssign and getMELDANIXVersion, which refer to memory owned elsewhere.
 */
using System;
using System.Runtime.InteropServices;

namespace zalnono {

public class Version : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Version(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Version obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Version() {
    Dispose();
  }

  /// <summary>
  /// Works like the other wrappers: a locked, repeatable release that deletes the native version
  /// only while this wrapper owns it.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_Version(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Static, and each call returns a new owned wrapper that the caller should dispose.
  /// </summary>
  public static Version engineVersion() {
    Version ret = new Version(asapicsharpPINVOKE.Version_engineVersion(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Version() : this(asapicsharpPINVOKE.new_Version__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Version(SWIGTYPE_p_meldanix__VersionImp meldanixVersion) : this(asapicsharpPINVOKE.new_Version__SWIG_1(SWIGTYPE_p_meldanix__VersionImp.getCPtr(meldanixVersion)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The shorter overloads drop revision, then buildid, then both, and each one reaches its own
  /// native constructor.
  /// </summary>
  public Version(uint major, uint minor, string buildid, uint revision) : this(asapicsharpPINVOKE.new_Version__SWIG_2(major, minor, buildid, revision), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Version(uint major, uint minor, string buildid) : this(asapicsharpPINVOKE.new_Version__SWIG_3(major, minor, buildid), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Version(uint major, uint minor) : this(asapicsharpPINVOKE.new_Version__SWIG_4(major, minor), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// versionString goes to native code as is; if native code rejects it, that shows up as the
  /// pending-exception throw below.
  /// </summary>
  public Version(string versionString) : this(asapicsharpPINVOKE.new_Version__SWIG_5(versionString), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Version(Version rhs) : this(asapicsharpPINVOKE.new_Version__SWIG_6(Version.getCPtr(rhs)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Version operatorAssign(Version rhs) {
    // The returned wrapper does not own its pointer, so disposing it frees nothing.
    Version ret = new Version(asapicsharpPINVOKE.Version_operatorAssign(swigCPtr, Version.getCPtr(rhs)), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint major() {
    uint ret = asapicsharpPINVOKE.Version_major(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint minor() {
    uint ret = asapicsharpPINVOKE.Version_minor(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string buildid() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Version_buildid(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint revision() {
    uint ret = asapicsharpPINVOKE.Version_revision(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not an override of object.ToString, so string formatting of a Version prints the type name
  /// rather than this text.
  /// </summary>
  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Version_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// There is no inequality method, so test with !operatorEquals. The C# == operator on Version
  /// wrappers still compares references.
  /// </summary>
  public bool operatorEquals(Version rhs) {
    bool ret = asapicsharpPINVOKE.Version_operatorEquals(swigCPtr, Version.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_meldanix__VersionImp getMELDANIXVersion() {
    // The wrapper is made with ownership false, so disposing it never frees the inner version
    // object, whose lifetime stays with its native owner.
    SWIGTYPE_p_meldanix__VersionImp ret = new SWIGTYPE_p_meldanix__VersionImp(asapicsharpPINVOKE.Version_getMELDANIXVersion(swigCPtr), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
