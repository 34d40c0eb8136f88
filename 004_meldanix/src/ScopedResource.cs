/*
 * Owns a native resource object that is opened from a directory, and optionally a file name, and
 * forwards string, setting and default-value lookups to it by key within a base name. Every call
 * passes swigCPtr to a CSharpcommonPINVOKE entry point and then checks SWIGPendingException,
 * rethrowing any exception the native side recorded. Lookups either fill a caller-supplied
 * MeldanixStringReference and return a success flag, or return a managed string directly. The
 * native object is deleted at most once, by Dispose or the finalizer, and only when this wrapper
 * owns it.
 */
namespace meldanix {
    using CSharpcommonPINVOKE = CommonCSharpPINVOKE;

using System;
using System.Runtime.InteropServices;

public class ScopedResource : IDisposable {
  /// <summary>
  /// Native object address. The HandleRef also refers to this wrapper, so the wrapper is not
  /// collected while a native call using the handle is still running. Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. The public constructors pass true;
  /// internal callers can pass false for an object that something else deletes.
  /// </summary>
  protected bool swigCMemOwn;

  internal ScopedResource(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls. A null wrapper becomes a zero pointer
  /// rather than raising a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(ScopedResource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~ScopedResource() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps a concurrent Dispose and finalizer from both reaching the delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Ownership is cleared before deleting so that any later Dispose skips the delete and the
        // same object is never freed twice.
        swigCMemOwn = false;
        CSharpcommonPINVOKE.delete_ScopedResource(swigCPtr);
      }
      // With the handle zeroed, later native calls through this wrapper receive a null pointer
      // instead of a freed address.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates the native object from a directory and a file name and takes ownership. A failure in
  /// the native constructor is stored as a pending exception, which is checked after construction
  /// and rethrown here.
  /// </summary>
  public ScopedResource(string resourceDirectory, string resourceFileName) : this(CSharpcommonPINVOKE.new_ScopedResource__SWIG_0(resourceDirectory, resourceFileName), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Directory-only variant, with the same ownership and exception handling as the two-argument
  /// constructor.
  /// </summary>
  public ScopedResource(string resourceDirectory) : this(CSharpcommonPINVOKE.new_ScopedResource__SWIG_1(resourceDirectory), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Looks up key under baseName for the given locale and writes the text into output through its
  /// native pointer. It returns the native success flag.
  /// </summary>
  public bool getString(string baseName, string key, MeldanixStringReference output, MELDANIXLocale locale) {
    bool ret = CSharpcommonPINVOKE.ScopedResource_getString__SWIG_0(swigCPtr, baseName, key, MeldanixStringReference.getNativePtr(output), MELDANIXLocale.getCPtr(locale));
    // An error raised on the native side is stored instead of being thrown across the boundary, so
    // it must be retrieved and rethrown after every native call.
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same lookup without a locale argument; the native overload decides which locale applies.
  /// </summary>
  public bool getString(string baseName, string key, MeldanixStringReference output) {
    bool ret = CSharpcommonPINVOKE.ScopedResource_getString__SWIG_1(swigCPtr, baseName, key, MeldanixStringReference.getNativePtr(output));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// tokenValues is passed as its native table pointer, and a null table becomes a zero pointer
  /// through its getCPtr.
  /// </summary>
  public bool getString(string baseName, string key, MeldanixStringReference output, SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t tokenValues, MELDANIXLocale locale) {
    bool ret = CSharpcommonPINVOKE.ScopedResource_getString__SWIG_2(swigCPtr, baseName, key, MeldanixStringReference.getNativePtr(output), SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t.getCPtr(tokenValues), MELDANIXLocale.getCPtr(locale));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Token-table variant without a locale.
  /// </summary>
  public bool getString(string baseName, string key, MeldanixStringReference output, SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t tokenValues) {
    bool ret = CSharpcommonPINVOKE.ScopedResource_getString__SWIG_3(swigCPtr, baseName, key, MeldanixStringReference.getNativePtr(output), SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t.getCPtr(tokenValues));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the text directly. The native result is wrapped by MeldanixStringHelper with true and
  /// converted with ToString, and only after that is the pending exception checked, so a native
  /// error still throws after conversion.
  /// </summary>
  public string getString(string baseName, string key, MELDANIXLocale locale) {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.ScopedResource_getString__SWIG_4(swigCPtr, baseName, key, MELDANIXLocale.getCPtr(locale)), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// String-returning lookup with neither a locale nor tokens.
  /// </summary>
  public string getString(string baseName, string key) {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.ScopedResource_getString__SWIG_5(swigCPtr, baseName, key), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// String-returning lookup with a token table and a locale. A null tokenValues is passed as a
  /// zero pointer.
  /// </summary>
  public string getString(string baseName, string key, SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t tokenValues, MELDANIXLocale locale) {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.ScopedResource_getString__SWIG_6(swigCPtr, baseName, key, SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t.getCPtr(tokenValues), MELDANIXLocale.getCPtr(locale)), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// String-returning lookup with a token table and no locale.
  /// </summary>
  public string getString(string baseName, string key, SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t tokenValues) {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.ScopedResource_getString__SWIG_7(swigCPtr, baseName, key, SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t.getCPtr(tokenValues)), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The getSetting overloads mirror the output-parameter getString overloads, including the locale
  /// and token-table variants, but call the native getSetting entry points.
  /// </summary>
  public bool getSetting(string baseName, string key, MeldanixStringReference output, MELDANIXLocale locale) {
    bool ret = CSharpcommonPINVOKE.ScopedResource_getSetting__SWIG_0(swigCPtr, baseName, key, MeldanixStringReference.getNativePtr(output), MELDANIXLocale.getCPtr(locale));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool getSetting(string baseName, string key, MeldanixStringReference output) {
    bool ret = CSharpcommonPINVOKE.ScopedResource_getSetting__SWIG_1(swigCPtr, baseName, key, MeldanixStringReference.getNativePtr(output));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool getSetting(string baseName, string key, MeldanixStringReference output, SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t szTokenValues, MELDANIXLocale locale) {
    bool ret = CSharpcommonPINVOKE.ScopedResource_getSetting__SWIG_2(swigCPtr, baseName, key, MeldanixStringReference.getNativePtr(output), SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t.getCPtr(szTokenValues), MELDANIXLocale.getCPtr(locale));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool getSetting(string baseName, string key, MeldanixStringReference output, SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t szTokenValues) {
    bool ret = CSharpcommonPINVOKE.ScopedResource_getSetting__SWIG_3(swigCPtr, baseName, key, MeldanixStringReference.getNativePtr(output), SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t.getCPtr(szTokenValues));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a default value for key under baseName. customer is passed to the native call as a
  /// plain string, and the result is written into output.
  /// </summary>
  public bool getDefaultValue(string baseName, string key, MeldanixStringReference output, string customer) {
    bool ret = CSharpcommonPINVOKE.ScopedResource_getDefaultValue__SWIG_0(swigCPtr, baseName, key, MeldanixStringReference.getNativePtr(output), customer);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Variant without a customer argument.
  /// </summary>
  public bool getDefaultValue(string baseName, string key, MeldanixStringReference output) {
    bool ret = CSharpcommonPINVOKE.ScopedResource_getDefaultValue__SWIG_1(swigCPtr, baseName, key, MeldanixStringReference.getNativePtr(output));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
