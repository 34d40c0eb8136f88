/*
 * Selects general log entries by type uuid, guid, category, subcategory, a time range, key/value
 * pairs they must hold and a result limit. What is left unset does not restrict; a limit of 0 is no limit.
 */
namespace Meldanix.DataStore {

using System;
using System.Runtime.InteropServices;

public class GenericLogFilter : IDisposable {
  /// <summary>
  /// Native filter pointer; the HandleRef keeps this wrapper alive for the length of each native
  /// call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True for filters made with the public constructor, which Dispose must then delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal GenericLogFilter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GenericLogFilter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GenericLogFilter() {
    Dispose();
  }

  /// <summary>
  /// Clears the ownership flag before the delete and zeroes the handle after it, so repeated calls,
  /// or the finalizer after an explicit call, delete the native filter at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          datastorecsharpPINVOKE.delete_GenericLogFilter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Starts with nothing set, so until a setter is called the filter does not restrict.
  /// </summary>
  public GenericLogFilter() : this(datastorecsharpPINVOKE.new_GenericLogFilter(), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setAlertTypeUuid(string alertTypeUuid) {
    datastorecsharpPINVOKE.GenericLogFilter_setAlertTypeUuid(swigCPtr, alertTypeUuid);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setGuid(string guid) {
    datastorecsharpPINVOKE.GenericLogFilter_setGuid(swigCPtr, guid);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setCategories(string category, string subCategory) {
    datastorecsharpPINVOKE.GenericLogFilter_setCategories(swigCPtr, category, subCategory);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setTimeRange(TimeStamp fromTime, TimeStamp toTime) {
    // TimeStamp.getCPtr maps a null bound to a zero handle; only the native pointers are passed
    // on, so the TimeStamp wrappers keep their own ownership.
    datastorecsharpPINVOKE.GenericLogFilter_setTimeRange(swigCPtr, TimeStamp.getCPtr(fromTime), TimeStamp.getCPtr(toTime));
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setResultLimit(uint resultLimit) {
    datastorecsharpPINVOKE.GenericLogFilter_setResultLimit(swigCPtr, resultLimit);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addKeyValueRequirement(string key, string value) {
    datastorecsharpPINVOKE.GenericLogFilter_addKeyValueRequirement(swigCPtr, key, value);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
