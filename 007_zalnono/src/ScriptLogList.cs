/*
 * Wraps a native list of script logs with the same handle, ownership and pending-exception pattern
 * as ScriptLog. size and get give indexed access, and overallResult returns a TestResult produced
 * by the native side for the list.
 */
using System;
using System.Runtime.InteropServices;

namespace zalnono {

public class ScriptLogList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ScriptLogList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ScriptLogList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScriptLogList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before the native delete, so a repeated Dispose skips the delete.
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_ScriptLogList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = asapicsharpPINVOKE.ScriptLogList_size(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ScriptLog get(uint index) {
    // Each call wraps a new owning ScriptLog, so every fetched element needs its own Dispose; no
    // index check is made here.
    ScriptLog ret = new ScriptLog(asapicsharpPINVOKE.ScriptLogList_get(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestResult overallResult() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.ScriptLogList_overallResult(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null other reaches the native call as a zero handle via getCPtr.
  /// </summary>
  public ScriptLogList(ScriptLogList other) : this(asapicsharpPINVOKE.new_ScriptLogList(ScriptLogList.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
