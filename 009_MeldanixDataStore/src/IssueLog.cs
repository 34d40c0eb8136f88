/*
 * One issue record that a diagnostic logged in a session: its ids, name, description and the time it was
 * logged. The TimeStamp it hands out lives as long as the record and owns nothing.
 */
namespace Meldanix.DataStore {

using System;
using System.Runtime.InteropServices;

public class IssueLog : IDisposable {
  /// <summary>
  /// Native issue record; the HandleRef keeps this wrapper reachable while a native call uses it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native record; records taken from an IssueList get true.
  /// </summary>
  protected bool swigCMemOwn;

  internal IssueLog(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IssueLog obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IssueLog() {
    Dispose();
  }

  /// <summary>
  /// The flag is cleared before the delete and the handle zeroed after it, so calling Dispose
  /// twice, or letting the finalizer run after it, deletes the record at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          datastorecsharpPINVOKE.delete_IssueLog(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The ids are 64-bit longs read from the native record; the pending-exception check throws
  /// before a value from a failed call is returned.
  /// </summary>
  public long issueId() {
    long ret = datastorecsharpPINVOKE.IssueLog_issueId(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long sessionId() {
    long ret = datastorecsharpPINVOKE.IssueLog_sessionId(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long softwareDiagnosticId() {
    long ret = datastorecsharpPINVOKE.IssueLog_softwareDiagnosticId(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string issueName() {
    // The returned native string is wrapped in the helper with true and turned into a managed
    // string.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.IssueLog_issueName(swigCPtr), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string issueDescription() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.IssueLog_issueDescription(swigCPtr), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TimeStamp timeStamp() {
    // false: disposing the returned TimeStamp leaves the native time stamp in place.
    TimeStamp ret = new TimeStamp(datastorecsharpPINVOKE.IssueLog_timeStamp(swigCPtr), false);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
