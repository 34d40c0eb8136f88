/*
 * Wraps a native enumeration of where a setting came from: not set, a settings file, or the
 * client. Values are native objects built from an enum member, a per-value static factory, a name
 * lookup, or an index counted by constantCount. Each factory returns a new owning wrapper.
 * Comparison and text forms are computed natively. Distinct wrappers match by value only through
 * operatorEquals, because C# == here compares references.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class ParameterSource : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ParameterSource(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ParameterSource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ParameterSource() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_ParameterSource(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// ParameterSource_MAX and ParameterSource_UNDEFINED share the value 3. After a cast they compare
  /// equal and cannot be told apart.
  /// </summary>
  public enum ParameterSource_ENUM {
    NOTSET_VAL = 0,
    SETTINGSFILE_VAL = 1,
    CLIENT_VAL = 2,
    ParameterSource_MAX = 3,
    ParameterSource_UNDEFINED = 3
  }

  /// <summary>
  /// The enum is sent as its int value. Nothing in C# checks that it names one of the listed
  /// members.
  /// </summary>
  public ParameterSource(ParameterSource.ParameterSource_ENUM enum_val) : this(asapicsharpPINVOKE.new_ParameterSource__SWIG_0((int)enum_val), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public ParameterSource.ParameterSource_ENUM enumValue() {
    // The native int is cast straight to the enum, so a value with no named member still casts
    // without error.
    ParameterSource.ParameterSource_ENUM ret = (ParameterSource.ParameterSource_ENUM)asapicsharpPINVOKE.ParameterSource_enumValue(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorEquals(ParameterSource rhs) {
    bool ret = asapicsharpPINVOKE.ParameterSource_operatorEquals(swigCPtr, ParameterSource.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(ParameterSource rhs) {
    bool ret = asapicsharpPINVOKE.ParameterSource_operatorNotEquals(swigCPtr, ParameterSource.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint constantCount() {
    uint ret = asapicsharpPINVOKE.ParameterSource_constantCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is counted by constantCount. How an index at or beyond that count is handled is left
  /// to the native side.
  /// </summary>
  public static ParameterSource getConstantByIndex(uint index) {
    ParameterSource ret = new ParameterSource(asapicsharpPINVOKE.ParameterSource_getConstantByIndex(index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// toString and stringValue call different native functions. Both return an owned string helper's
  /// ToString result.
  /// </summary>
  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ParameterSource_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ParameterSource getConstantByString(string value, bool caseMatters) {
    ParameterSource ret = new ParameterSource(asapicsharpPINVOKE.ParameterSource_getConstantByString__SWIG_0(value, caseMatters), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native entry point that sends no caseMatters flag.
  /// </summary>
  public static ParameterSource getConstantByString(string value) {
    ParameterSource ret = new ParameterSource(asapicsharpPINVOKE.ParameterSource_getConstantByString__SWIG_1(value), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string stringValue() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ParameterSource_stringValue(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// NOTSET, SETTINGSFILE and CLIENT build a new owned native object on every call. Each returned
  /// wrapper must be disposed or left to its finalizer.
  /// </summary>
  public static ParameterSource NOTSET() {
    ParameterSource ret = new ParameterSource(asapicsharpPINVOKE.ParameterSource_NOTSET(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ParameterSource SETTINGSFILE() {
    ParameterSource ret = new ParameterSource(asapicsharpPINVOKE.ParameterSource_SETTINGSFILE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ParameterSource CLIENT() {
    ParameterSource ret = new ParameterSource(asapicsharpPINVOKE.ParameterSource_CLIENT(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null other sends a zero handle to the native copy.
  /// </summary>
  public ParameterSource(ParameterSource other) : this(asapicsharpPINVOKE.new_ParameterSource__SWIG_1(getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
