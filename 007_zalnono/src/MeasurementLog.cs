/*
 * Read-only wrapper over a native measurement summary. It exposes a type name, the start, middle
 * and end of the time span, the maximum, minimum, average and median, and the sample count. Every
 * accessor makes one native call and rethrows any pending native error before returning. Only a
 * copy constructor is public, so logs normally come from MeasurementLogList.get.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class MeasurementLog : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MeasurementLog(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MeasurementLog obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MeasurementLog() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_MeasurementLog(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string type() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.MeasurementLog_type(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// DateTime here resolves to a type in this namespace, not System.DateTime, because it is built
  /// from a native pointer and an ownership flag. Each call returns a new wrapper that owns its
  /// native value and can be disposed separately.
  /// </summary>
  public DateTime spanStart() {
    DateTime ret = new DateTime(asapicsharpPINVOKE.MeasurementLog_spanStart(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like spanStart, this returns a new owned wrapper on every call rather than a cached value.
  /// </summary>
  public DateTime spanMiddle() {
    DateTime ret = new DateTime(asapicsharpPINVOKE.MeasurementLog_spanMiddle(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime spanEnd() {
    DateTime ret = new DateTime(asapicsharpPINVOKE.MeasurementLog_spanEnd(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each statistic is computed or stored on the native side. This wrapper only forwards the value
  /// and adds no caching, so repeated calls repeat the native call.
  /// </summary>
  public double maximum() {
    double ret = asapicsharpPINVOKE.MeasurementLog_maximum(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double minimum() {
    double ret = asapicsharpPINVOKE.MeasurementLog_minimum(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double average() {
    double ret = asapicsharpPINVOKE.MeasurementLog_average(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double median() {
    double ret = asapicsharpPINVOKE.MeasurementLog_median(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The count is unsigned, so it is never negative; zero is the smallest value.
  /// </summary>
  public uint numberOfSamples() {
    uint ret = asapicsharpPINVOKE.MeasurementLog_numberOfSamples(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copies the native log into a new object owned by this wrapper. A null other passes a null
  /// pointer.
  /// </summary>
  public MeasurementLog(MeasurementLog other) : this(asapicsharpPINVOKE.new_MeasurementLog(MeasurementLog.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
