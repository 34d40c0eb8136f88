/*
 * Wraps one native repair-action record, built either by a list's get or from a database result
 * row, and reads its fields through native getters. Strings are copied out as managed strings, the
 * state is cast to FixActionState, and the two time stamps come back as non-owning wrappers. Each
 * getter checks for a pending native exception before it returns.
 */
namespace Meldanix.DataStore {

using System;
using System.Runtime.InteropServices;
using meldanix;

public class FixActionLog : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FixActionLog(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FixActionLog obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FixActionLog() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          datastorecsharpPINVOKE.delete_FixActionLog(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The row is passed as a raw pointer, and a null row becomes a zero pointer. The returned
  /// wrapper owns the new native record and deletes it on Dispose.
  /// </summary>
  public static FixActionLog fromDbRow(SWIGTYPE_p_ResultSetRow row) {
    FixActionLog ret = new FixActionLog(datastorecsharpPINVOKE.FixActionLog_fromDbRow(SWIGTYPE_p_ResultSetRow.getCPtr(row)), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long fixActionId() {
    long ret = datastorecsharpPINVOKE.FixActionLog_fixActionId(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long sessionId() {
    long ret = datastorecsharpPINVOKE.FixActionLog_sessionId(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FixActionState fixState() {
    // The native integer is cast without a check, so a value with no matching member still comes
    // back as a FixActionState. A switch over the result therefore needs a default case.
    FixActionState ret = (FixActionState)datastorecsharpPINVOKE.FixActionLog_fixState(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string fixTypeUuid() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.FixActionLog_fixTypeUuid(swigCPtr), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string fixSummary() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.FixActionLog_fixSummary(swigCPtr), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string fixResult() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.FixActionLog_fixResult(swigCPtr), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The wrapper is created with ownership false, so disposing this TimeStamp never deletes the
  /// native value, which stays under native control.
  /// </summary>
  public TimeStamp startTimeStamp() {
    TimeStamp ret = new TimeStamp(datastorecsharpPINVOKE.FixActionLog_startTimeStamp(swigCPtr), false);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This stamp is wrapped the same way as the start time. The two are read independently, so
  /// nothing here ensures the end comes after the start.
  /// </summary>
  public TimeStamp endTimeStamp() {
    TimeStamp ret = new TimeStamp(datastorecsharpPINVOKE.FixActionLog_endTimeStamp(swigCPtr), false);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
