/*
 * Wraps one native repair-transaction record, made by a list's get or from a database result row.
 * It reads the ids, restore point and time stamps through native getters, and each getter rethrows
 * any pending native exception. Unlike the repair-action record, it has no state, summary or
 * result.
 */
namespace Meldanix.DataStore {

using System;
using System.Runtime.InteropServices;
using meldanix;

public class FixTransactionLog : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FixTransactionLog(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FixTransactionLog obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FixTransactionLog() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          datastorecsharpPINVOKE.delete_FixTransactionLog(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Builds an owned record from a result-set row. A null row reaches native code as a zero
  /// pointer, and any failure that causes surfaces only through the pending-exception check.
  /// </summary>
  public static FixTransactionLog fromDbRow(SWIGTYPE_p_ResultSetRow row) {
    FixTransactionLog ret = new FixTransactionLog(datastorecsharpPINVOKE.FixTransactionLog_fromDbRow(SWIGTYPE_p_ResultSetRow.getCPtr(row)), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long fixTransactionId() {
    long ret = datastorecsharpPINVOKE.FixTransactionLog_fixTransactionId(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long sessionId() {
    long ret = datastorecsharpPINVOKE.FixTransactionLog_sessionId(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The restore point id is copied into a managed string, so the result stays usable after this
  /// record is disposed.
  /// </summary>
  public string restorePointUuid() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.FixTransactionLog_restorePointUuid(swigCPtr), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is a non-owning wrapper, so disposing the returned TimeStamp leaves the native value
  /// alone.
  /// </summary>
  public TimeStamp startTimeStamp() {
    TimeStamp ret = new TimeStamp(datastorecsharpPINVOKE.FixTransactionLog_startTimeStamp(swigCPtr), false);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TimeStamp endTimeStamp() {
    TimeStamp ret = new TimeStamp(datastorecsharpPINVOKE.FixTransactionLog_endTimeStamp(swigCPtr), false);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
