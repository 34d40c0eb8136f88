/*
 * Wraps one native diagnostic run record, either taken from a list or built from a database result
 * row by fromDbRow. Each accessor asks the native object for one field and turns native strings
 * into managed strings. It then checks for a pending native exception before returning.
 */
namespace Meldanix.DataStore {

using System;
using System.Runtime.InteropServices;

public class SoftwareDiagnosticLog : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SoftwareDiagnosticLog(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SoftwareDiagnosticLog obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SoftwareDiagnosticLog() {
    Dispose();
  }

  /// <summary>
  /// Uses the same once-only, owner-only delete as the list wrapper. After it the handle is zero,
  /// so a later accessor call passes a null native pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          datastorecsharpPINVOKE.delete_SoftwareDiagnosticLog(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The row is passed as its raw handle, and a null row becomes a zero handle. The returned record
  /// is owned by the new wrapper and deleted on Dispose or finalization.
  /// </summary>
  public static SoftwareDiagnosticLog fromDbRow(SWIGTYPE_p_ResultSetRow row) {
    SoftwareDiagnosticLog ret = new SoftwareDiagnosticLog(datastorecsharpPINVOKE.SoftwareDiagnosticLog_fromDbRow(SWIGTYPE_p_ResultSetRow.getCPtr(row)), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The ids come straight from the native record as 64-bit values, with no conversion here.
  /// </summary>
  public long softwareDiagnosticId() {
    long ret = datastorecsharpPINVOKE.SoftwareDiagnosticLog_softwareDiagnosticId(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long sessionId() {
    long ret = datastorecsharpPINVOKE.SoftwareDiagnosticLog_sessionId(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long runTransactionId() {
    long ret = datastorecsharpPINVOKE.SoftwareDiagnosticLog_runTransactionId(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string diagnosticUuid() {
    // The helper receives the returned native string with its ownership flag set and converts it
    // to a managed string. The pending-exception check runs only after that conversion.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.SoftwareDiagnosticLog_diagnosticUuid(swigCPtr), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string diagnosticName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.SoftwareDiagnosticLog_diagnosticName(swigCPtr), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string diagnosticResult() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.SoftwareDiagnosticLog_diagnosticResult(swigCPtr), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TimeStamp startTimeStamp() {
    // Created with ownership false, so disposing or finalizing the returned TimeStamp never
    // deletes the native value; it only clears the handle.
    TimeStamp ret = new TimeStamp(datastorecsharpPINVOKE.SoftwareDiagnosticLog_startTimeStamp(swigCPtr), false);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TimeStamp endTimeStamp() {
    TimeStamp ret = new TimeStamp(datastorecsharpPINVOKE.SoftwareDiagnosticLog_endTimeStamp(swigCPtr), false);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
