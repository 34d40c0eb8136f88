/*
 * Opens a network adapter's properties dialog, identified by its instance id, through a static
 * native call. It also wraps an owned native instance that Dispose or the finalizer deletes once.
 */
namespace meldanix {

using System;
using System.Runtime.InteropServices;

public class NetworkUtils : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal NetworkUtils(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(NetworkUtils obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~NetworkUtils() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          oswindowscsharpPINVOKE.delete_NetworkUtils(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static bool displayNetworkPropertiesDialog(string netCfgInstanceId) {
    bool ret = oswindowscsharpPINVOKE.NetworkUtils_displayNetworkPropertiesDialog(netCfgInstanceId);
    // The check runs after the native call, so a native failure surfaces as an exception and the
    // bool is returned only when none is pending.
    if (oswindowscsharpPINVOKE.SWIGPendingException.Pending) throw oswindowscsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parameterless constructor creates the native object with ownership.
  /// </summary>
  public NetworkUtils() : this(oswindowscsharpPINVOKE.new_NetworkUtils(), true) {
  }

}

}
