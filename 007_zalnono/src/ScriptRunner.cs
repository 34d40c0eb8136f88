/*
 * Wraps a native script-runner object behind a managed handle so that managed code can set, run,
 * abort and clear scripts and query running state. Every call passes the stored native pointer to
 * an asapicsharpPINVOKE entry point, then rethrows any exception the native side left pending, so
 * native errors surface as managed exceptions. Scripts cross the boundary as their raw handles
 * through Script.getCPtr.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class ScriptRunner : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; it is cleared before the delete so a later
  /// Dispose or the finalizer cannot delete it a second time.
  /// </summary>
  protected bool swigCMemOwn;

  internal ScriptRunner(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ScriptRunner obj) {
    // A null wrapper maps to a zero handle, so the native call receives a null pointer instead of
    // throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScriptRunner() {
    // Dispose suppresses finalization, so after an explicit Dispose this finalizer no longer runs.
    Dispose();
  }

  public virtual void Dispose() {
    // The handle is zeroed inside the lock, so a repeated or concurrent Dispose finds IntPtr.Zero
    // and does nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_ScriptRunner(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ScriptRunner instance() {
    // The ownership flag is false, so disposing this wrapper only clears its handle and never
    // deletes the native instance.
    ScriptRunner ret = new ScriptRunner(asapicsharpPINVOKE.ScriptRunner_instance(), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void runScript() {
    asapicsharpPINVOKE.ScriptRunner_runScript__SWIG_0(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setScript(Script pScript) {
    asapicsharpPINVOKE.ScriptRunner_setScript(swigCPtr, Script.getCPtr(pScript));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void runScript(Script pScript) {
    asapicsharpPINVOKE.ScriptRunner_runScript__SWIG_1(swigCPtr, Script.getCPtr(pScript));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void abort() {
    asapicsharpPINVOKE.ScriptRunner_abort(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void clear(bool bSilent) {
    asapicsharpPINVOKE.ScriptRunner_clear__SWIG_0(swigCPtr, bSilent);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void clear() {
    asapicsharpPINVOKE.ScriptRunner_clear__SWIG_1(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool areTestsRunning() {
    bool ret = asapicsharpPINVOKE.ScriptRunner_areTestsRunning(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Script currentScript() {
    IntPtr cPtr = asapicsharpPINVOKE.ScriptRunner_currentScript(swigCPtr);
    // A zero pointer yields null; otherwise the wrapper is non-owning, so disposing it leaves the
    // native script alive.
    Script ret = (cPtr == IntPtr.Zero) ? null : new Script(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
