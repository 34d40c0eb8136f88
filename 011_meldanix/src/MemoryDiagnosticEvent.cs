/*
 * Wraps one native memory diagnostic record: pass/fail, when it ran, test duration, and counts of
 * tested, untested and bad pages. Each call passes the held handle to a native accessor. The
 * object is deleted once, through Dispose or the finalizer, and only when this wrapper owns it.
 */
namespace meldanix {

using System;
using System.Runtime.InteropServices;

public class MemoryDiagnosticEvent : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MemoryDiagnosticEvent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MemoryDiagnosticEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MemoryDiagnosticEvent() {
    Dispose();
  }

  /// <summary>
  /// The lock and the zeroed handle make repeated or concurrent calls safe against double deletion.
  /// A non-owning wrapper only drops its handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          oswindowscsharpPINVOKE.delete_MemoryDiagnosticEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public MemoryDiagnosticEvent(SWIGTYPE_p_meldanix__ArrayT_meldanix__MELDANIXValue_t values) : this(oswindowscsharpPINVOKE.new_MemoryDiagnosticEvent(SWIGTYPE_p_meldanix__ArrayT_meldanix__MELDANIXValue_t.getCPtr(values)), true) {
    // Native failures are reported through a pending-exception flag, which is checked after
    // construction.
    if (oswindowscsharpPINVOKE.SWIGPendingException.Pending) throw oswindowscsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static SWIGTYPE_p_libOSWindows__QueryParameters queryParameters() {
    // The method is static and non-owning. The query parameters stay with the native side, and
    // this wrapper never frees them.
    SWIGTYPE_p_libOSWindows__QueryParameters ret = new SWIGTYPE_p_libOSWindows__QueryParameters(oswindowscsharpPINVOKE.MemoryDiagnosticEvent_queryParameters(), false);
    return ret;
  }

  public bool passed() {
    bool ret = oswindowscsharpPINVOKE.MemoryDiagnosticEvent_passed(swigCPtr);
    return ret;
  }

  public EventDateTime dateTime() {
    // The wrapper takes ownership, so the native timestamp is deleted when the returned object is
    // disposed.
    EventDateTime ret = new EventDateTime(oswindowscsharpPINVOKE.MemoryDiagnosticEvent_dateTime(swigCPtr), true);
    return ret;
  }

  public uint testDuration() {
    uint ret = oswindowscsharpPINVOKE.MemoryDiagnosticEvent_testDuration(swigCPtr);
    return ret;
  }

  public uint numberPagesTested() {
    uint ret = oswindowscsharpPINVOKE.MemoryDiagnosticEvent_numberPagesTested(swigCPtr);
    return ret;
  }

  public uint numberPagesUntested() {
    uint ret = oswindowscsharpPINVOKE.MemoryDiagnosticEvent_numberPagesUntested(swigCPtr);
    return ret;
  }

  public uint numberBadPages() {
    uint ret = oswindowscsharpPINVOKE.MemoryDiagnosticEvent_numberBadPages(swigCPtr);
    return ret;
  }

}

}
