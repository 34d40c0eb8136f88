/*
 * Wraps a native date-time value, created from a Unix timestamp or from the native default. The
 * value can be read back as a Unix timestamp, compared natively and copied. Inside namespace zalnono
 * the name DateTime binds to this class ahead of System.DateTime, so code here must write
 * System.DateTime to mean the framework type.
 */
using System;
using System.Runtime.InteropServices;

namespace zalnono {

public class DateTime : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DateTime(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DateTime obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DateTime() {
    Dispose();
  }

  public virtual void Dispose() {
    // The flag is cleared before the delete and the handle is zeroed, so repeated Dispose calls
    // free the native value at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_DateTime(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The long is passed to native unchanged. No conversion to or from System.DateTime happens on
  /// the managed side.
  /// </summary>
  public DateTime(long unixTimeStamp) : this(asapicsharpPINVOKE.new_DateTime__SWIG_0(unixTimeStamp), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public DateTime() : this(asapicsharpPINVOKE.new_DateTime__SWIG_1(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public long getUnixTimeStamp() {
    long ret = asapicsharpPINVOKE.DateTime_getUnixTimeStamp(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorEquals(DateTime rhs) {
    // The comparison is made natively. == on two wrappers compares references only.
    bool ret = asapicsharpPINVOKE.DateTime_operatorEquals(swigCPtr, DateTime.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime(DateTime other) : this(asapicsharpPINVOKE.new_DateTime__SWIG_2(DateTime.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
