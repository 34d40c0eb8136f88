/*
 * Wraps one native scanner object held through a pointer handle, and forwards each public call
 * with that handle to a native entry point. The ownership flag decides whether disposal deletes
 * the native object. The finalizer also runs Dispose. ScanDrive is the only call that rethrows an
 * exception the native side left pending.
 */
using System;
using System.Runtime.InteropServices;

namespace libDiskScanner {

public class DiskScanner : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// When cMemoryOwn is true, Dispose later deletes the native object; when false, it only drops
  /// the pointer.
  /// </summary>
  internal DiskScanner(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero pointer, so native calls receive null rather than throwing here.
  /// </summary>
  internal static HandleRef getCPtr(DiskScanner obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DiskScanner() {
    Dispose();
  }

  public virtual void Dispose() {
    // The zero-handle check makes repeat calls no-ops, and clearing swigCMemOwn before deleting
    // keeps a second pass from deleting again.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DiskScannerCSharpPINVOKE.delete_DiskScanner(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public DiskScanner() : this(DiskScannerCSharpPINVOKE.new_DiskScanner(), true) {
  }

  public void Stop() {
    DiskScannerCSharpPINVOKE.DiskScanner_Stop(swigCPtr);
  }

  public void StopCaching() {
    DiskScannerCSharpPINVOKE.DiskScanner_StopCaching(swigCPtr);
  }

  public bool ScanDrive(string driveLetter, bool bEnableLite) {
    bool ret = DiskScannerCSharpPINVOKE.DiskScanner_ScanDrive(swigCPtr, driveLetter, bEnableLite);
    // Native errors are recorded, not thrown across the boundary, so they surface here after the
    // call returns.
    if (DiskScannerCSharpPINVOKE.SWIGPendingException.Pending) throw DiskScannerCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Observers are passed as raw pointers, so a null observer reaches the native side as a zero
  /// pointer.
  /// </summary>
  public void Add(NamedDiskScannerObserver po) {
    DiskScannerCSharpPINVOKE.DiskScanner_Add(swigCPtr, NamedDiskScannerObserver.getCPtr(po));
  }

  public void Remove(NamedDiskScannerObserver po) {
    DiskScannerCSharpPINVOKE.DiskScanner_Remove(swigCPtr, NamedDiskScannerObserver.getCPtr(po));
  }

  public void AddProgress(NamedProgresssObserver po) {
    DiskScannerCSharpPINVOKE.DiskScanner_AddProgress(swigCPtr, NamedProgresssObserver.getCPtr(po));
  }

  public void RemoveProgress(NamedProgresssObserver po) {
    DiskScannerCSharpPINVOKE.DiskScanner_RemoveProgress(swigCPtr, NamedProgresssObserver.getCPtr(po));
  }

}

}
