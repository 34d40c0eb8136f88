/*
 * Wraps a native timestamp that can be created empty, from a Unix time, or as the current local or
 * UTC time. It is then compared, converted and formatted through native calls. Every constructor,
 * factory and conversion here returns a wrapper that owns its native object. Only the TimeStamps
 * handed out by SoftwareDiagnosticLog are non-owning.
 */
namespace Meldanix.DataStore {

using System;
using System.Runtime.InteropServices;

public class TimeStamp : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TimeStamp(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TimeStamp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TimeStamp() {
    Dispose();
  }

  /// <summary>
  /// Deletes once, and only when owned, under a lock so the finalizer and an explicit call cannot
  /// race. Later calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          datastorecsharpPINVOKE.delete_TimeStamp(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public TimeStamp() : this(datastorecsharpPINVOKE.new_TimeStamp__SWIG_0(), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes the same 64-bit input as fromUnixTimeStamp. Any native error raised while building is
  /// rethrown before the object can be used.
  /// </summary>
  public TimeStamp(long unixTimeStamp) : this(datastorecsharpPINVOKE.new_TimeStamp__SWIG_1(unixTimeStamp), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isInitialized() {
    bool ret = datastorecsharpPINVOKE.TimeStamp_isInitialized(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The comparison happens on the native side; a null rhs is sent as a zero handle rather than
  /// being rejected here.
  /// </summary>
  public bool operatorEquals(TimeStamp rhs) {
    bool ret = datastorecsharpPINVOKE.TimeStamp_operatorEquals(swigCPtr, TimeStamp.getCPtr(rhs));
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(TimeStamp rhs) {
    bool ret = datastorecsharpPINVOKE.TimeStamp_operatorNotEquals(swigCPtr, TimeStamp.getCPtr(rhs));
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TimeStamp getCurrentTimeStamp() {
    TimeStamp ret = new TimeStamp(datastorecsharpPINVOKE.TimeStamp_getCurrentTimeStamp(), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both current-time factories return owned values, so each call allocates a native object that
  /// is freed only by Dispose or finalization.
  /// </summary>
  public static TimeStamp getCurrentUTCTimeStamp() {
    TimeStamp ret = new TimeStamp(datastorecsharpPINVOKE.TimeStamp_getCurrentUTCTimeStamp(), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owned TimeStamp and leaves this one unchanged.
  /// </summary>
  public TimeStamp toLocalTime() {
    TimeStamp ret = new TimeStamp(datastorecsharpPINVOKE.TimeStamp_toLocalTime(swigCPtr), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long getUnixTimeStamp() {
    long ret = datastorecsharpPINVOKE.TimeStamp_getUnixTimeStamp(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TimeStamp fromUnixTimeStamp(long unixTimeStamp) {
    TimeStamp ret = new TimeStamp(datastorecsharpPINVOKE.TimeStamp_fromUnixTimeStamp(unixTimeStamp), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The lower-case name means it does not override object.ToString. The text comes from the native
  /// side, converted through the string helper.
  /// </summary>
  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.TimeStamp_toString(swigCPtr), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
