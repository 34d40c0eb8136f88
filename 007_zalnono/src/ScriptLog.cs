/*
 * Wraps a native script log object behind a HandleRef and forwards each query through
 * asapicsharpPINVOKE. After each native call it rethrows any exception the native side left
 * pending. Each accessor that returns an object wraps the returned pointer as an owner, so that
 * object must be disposed separately.
 */
using System;
using System.Runtime.InteropServices;

namespace zalnono {

public class ScriptLog : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; when false, another owner frees it and this
  /// wrapper only drops its handle.
  /// </summary>
  protected bool swigCMemOwn;

  internal ScriptLog(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ScriptLog obj) {
    // A null wrapper maps to a zero handle, so the native call receives a null pointer instead of
    // failing in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScriptLog() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so a later Dispose call only resets the handle
          // and never deletes again.
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_ScriptLog(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs even when nothing was freed, so the finalizer does not call Dispose again after
      // an explicit Dispose.
      GC.SuppressFinalize(this);
    }
  }

  public string name() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ScriptLog_name(swigCPtr), true).ToString();
    // The native call records an exception rather than throwing across the boundary; it is
    // rethrown here, after the result has already been wrapped.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestResult result() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.ScriptLog_result(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime timeStamp() {
    DateTime ret = new DateTime(asapicsharpPINVOKE.ScriptLog_timeStamp(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint totalPasses() {
    uint ret = asapicsharpPINVOKE.ScriptLog_totalPasses(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint testRunLogCount() {
    uint ret = asapicsharpPINVOKE.ScriptLog_testRunLogCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestRunLog testRunLogAtIndex(uint index) {
    TestRunLog ret = new TestRunLog(asapicsharpPINVOKE.ScriptLog_testRunLogAtIndex(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Script script() {
    Script ret = new Script(asapicsharpPINVOKE.ScriptLog_script(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a new native object from other's handle and owns it; a null other is passed as a zero
  /// handle.
  /// </summary>
  public ScriptLog(ScriptLog other) : this(asapicsharpPINVOKE.new_ScriptLog(ScriptLog.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
