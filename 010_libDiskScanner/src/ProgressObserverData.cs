/*
 * Wraps one native progress report. It exposes a full-path field as an opaque meldanix string
 * handle and, through GetUpdate, a .NET string.
 */
namespace libDiskScanner {

using System;
using System.Runtime.InteropServices;

public class ProgressObserverData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ProgressObserverData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ProgressObserverData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ProgressObserverData() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DiskScannerCSharpPINVOKE.delete_ProgressObserverData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public SWIGTYPE_p_meldanix__String m_FileFullPath {
    set {
      DiskScannerCSharpPINVOKE.ProgressObserverData_m_FileFullPath_set(swigCPtr, SWIGTYPE_p_meldanix__String.getCPtr(value));
    } 
    get {
      IntPtr cPtr = DiskScannerCSharpPINVOKE.ProgressObserverData_m_FileFullPath_get(swigCPtr);
      // This getter returns a non-owning wrapper and checks no pending native exception, unlike
      // the wstring fields elsewhere. A zero pointer gives null.
      SWIGTYPE_p_meldanix__String ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_meldanix__String(cPtr, false);
      return ret;
    } 
  }

  public string GetUpdate() {
    // Converts the native result with meldanix.MeldanixStringHelper and ToString, giving the form
    // a ReceiveData override can use as text.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(DiskScannerCSharpPINVOKE.ProgressObserverData_GetUpdate(swigCPtr), true).ToString();
    return ret;
  }

  public ProgressObserverData() : this(DiskScannerCSharpPINVOKE.new_ProgressObserverData(), true) {
  }

}

}
