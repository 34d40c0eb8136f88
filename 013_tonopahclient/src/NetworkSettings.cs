/*
 * Chooses how the native client reaches the network: a manual proxy with server, port and
 * credentials, a direct connection, or the system proxy. These choices are static calls that need
 * no instance, so they act on state that lives on the native side. An instance only owns a native
 * object, which Dispose deletes.
 */
namespace tonopahclient {

using System;
using System.Runtime.InteropServices;

public class NetworkSettings : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the wrapped native object.
  /// </summary>
  internal NetworkSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(NetworkSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~NetworkSettings() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_NetworkSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Unlike the other two choices, this call checks for a pending native exception afterwards and
  /// rethrows it.
  /// </summary>
  public static void useManualProxy(string server, int port, string username, string password) {
    tonopahclientcsharpPINVOKE.NetworkSettings_useManualProxy(server, port, username, password);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void useDirectConnection() {
    tonopahclientcsharpPINVOKE.NetworkSettings_useDirectConnection();
  }

  public static void useSystemProxy() {
    tonopahclientcsharpPINVOKE.NetworkSettings_useSystemProxy();
  }

  public NetworkSettings() : this(tonopahclientcsharpPINVOKE.new_NetworkSettings__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies other's native state; a null other is passed as a zero pointer.
  /// </summary>
  public NetworkSettings(NetworkSettings other) : this(tonopahclientcsharpPINVOKE.new_NetworkSettings__SWIG_1(NetworkSettings.getCPtr(other)), true) {
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
