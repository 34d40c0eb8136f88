/*
 * Wraps a native event timestamp and reads its calendar fields one native call at a time. The
 * wrapper owns the native object only when created with ownership. Dispose, which the finalizer
 * also calls, deletes an owned object once and then zeroes the handle.
 */
namespace meldanix {

using System;
using System.Runtime.InteropServices;

public class EventDateTime : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EventDateTime(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper reachable during each native call, so the finalizer cannot
    // delete the object while the call still uses it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EventDateTime obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EventDateTime() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          oswindowscsharpPINVOKE.delete_EventDateTime(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public EventDateTime(SWIGTYPE_p_meldanix__DateTime time) : this(oswindowscsharpPINVOKE.new_EventDateTime(SWIGTYPE_p_meldanix__DateTime.getCPtr(time)), true) {
    // Native construction errors arrive as a pending exception and are thrown only after the call
    // returns.
    if (oswindowscsharpPINVOKE.SWIGPendingException.Pending) throw oswindowscsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_meldanix__DateTime meldanixDateTime() {
    // Wrapped without ownership, so disposing the returned wrapper never deletes the underlying
    // date.
    SWIGTYPE_p_meldanix__DateTime ret = new SWIGTYPE_p_meldanix__DateTime(oswindowscsharpPINVOKE.EventDateTime_meldanixDateTime(swigCPtr), false);
    return ret;
  }

  public uint year() {
    uint ret = oswindowscsharpPINVOKE.EventDateTime_year(swigCPtr);
    return ret;
  }

  public uint month() {
    uint ret = oswindowscsharpPINVOKE.EventDateTime_month(swigCPtr);
    return ret;
  }

  public uint day() {
    uint ret = oswindowscsharpPINVOKE.EventDateTime_day(swigCPtr);
    return ret;
  }

  public uint hour() {
    uint ret = oswindowscsharpPINVOKE.EventDateTime_hour(swigCPtr);
    return ret;
  }

  public uint minute() {
    uint ret = oswindowscsharpPINVOKE.EventDateTime_minute(swigCPtr);
    return ret;
  }

  public uint second() {
    uint ret = oswindowscsharpPINVOKE.EventDateTime_second(swigCPtr);
    return ret;
  }

}

}
