/*
 * Wraps one native disk diagnostic record so managed code can read whether the check passed, when
 * it ran, and which disk and volumes it concerned. Each instance holds a native handle and a flag
 * saying whether it must delete that object; Dispose or the finalizer releases it once. Each
 * getter passes the handle to a native accessor and wraps the result: an owning EventDateTime for
 * the time, managed strings for the device details.
 */
namespace meldanix {

using System;
using System.Runtime.InteropServices;

public class DiskDiagnosticEvent : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared before deletion so that a
  /// later Dispose cannot delete it twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal DiskDiagnosticEvent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DiskDiagnosticEvent obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of the
    // call failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DiskDiagnosticEvent() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          oswindowscsharpPINVOKE.delete_DiskDiagnosticEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public DiskDiagnosticEvent(SWIGTYPE_p_meldanix__ArrayT_meldanix__MELDANIXValue_t values) : this(oswindowscsharpPINVOKE.new_DiskDiagnosticEvent(SWIGTYPE_p_meldanix__ArrayT_meldanix__MELDANIXValue_t.getCPtr(values)), true) {
    // The native constructor signals failure by flagging a pending exception, which is rethrown
    // here after the pointer is wrapped.
    if (oswindowscsharpPINVOKE.SWIGPendingException.Pending) throw oswindowscsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static SWIGTYPE_p_libOSWindows__QueryParameters queryParameters() {
    SWIGTYPE_p_libOSWindows__QueryParameters ret = new SWIGTYPE_p_libOSWindows__QueryParameters(oswindowscsharpPINVOKE.DiskDiagnosticEvent_queryParameters(), false);
    return ret;
  }

  public bool passed() {
    bool ret = oswindowscsharpPINVOKE.DiskDiagnosticEvent_passed(swigCPtr);
    return ret;
  }

  public EventDateTime dateTime() {
    // The returned EventDateTime owns its native copy, so the caller should dispose it.
    EventDateTime ret = new EventDateTime(oswindowscsharpPINVOKE.DiskDiagnosticEvent_dateTime(swigCPtr), true);
    return ret;
  }

  public string diskFriendlyName() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(oswindowscsharpPINVOKE.DiskDiagnosticEvent_diskFriendlyName(swigCPtr), true).ToString();
    return ret;
  }

  public string diskHardwareId() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(oswindowscsharpPINVOKE.DiskDiagnosticEvent_diskHardwareId(swigCPtr), true).ToString();
    return ret;
  }

  public string diskVolumeNames() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(oswindowscsharpPINVOKE.DiskDiagnosticEvent_diskVolumeNames(swigCPtr), true).ToString();
    return ret;
  }

}

}
