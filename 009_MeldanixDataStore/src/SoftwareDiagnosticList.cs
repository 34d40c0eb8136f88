/*
 * Wraps a native list of diagnostic run records. size reports the count, and get wraps one entry
 * as a SoftwareDiagnosticLog that owns its native object. datastorecsharpPINVOKE records any
 * native error, and each call rethrows it before returning.
 */
namespace Meldanix.DataStore {

using System;
using System.Runtime.InteropServices;

public class SoftwareDiagnosticList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SoftwareDiagnosticList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SoftwareDiagnosticList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SoftwareDiagnosticList() {
    Dispose();
  }

  /// <summary>
  /// Runs under a lock so the finalizer and an explicit call cannot both delete. The native delete
  /// happens once, and only when this wrapper owns the pointer. Later calls find a zero handle and
  /// do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          datastorecsharpPINVOKE.delete_SoftwareDiagnosticList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = datastorecsharpPINVOKE.SoftwareDiagnosticList_size(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is not bounds-checked here; any error the native side reports comes back through the
  /// pending-exception check.
  /// </summary>
  public SoftwareDiagnosticLog get(uint index) {
    SoftwareDiagnosticLog ret = new SoftwareDiagnosticLog(datastorecsharpPINVOKE.SoftwareDiagnosticList_get(swigCPtr, index), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
