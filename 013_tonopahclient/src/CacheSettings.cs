/*
 * Wraps a native settings object for the usage-data permission. allowUsageDataExists and
 * getAllowUsageData are separate native queries, and setAllowUsageData writes the value. None of
 * these calls checks for a pending native exception. Disposal follows the shared HandleRef
 * ownership pattern.
 */
namespace tonopahclient {

using System;
using System.Runtime.InteropServices;

public class CacheSettings : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CacheSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CacheSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CacheSettings() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_CacheSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public CacheSettings() : this(tonopahclientcsharpPINVOKE.new_CacheSettings(), true) {
  }

  public bool allowUsageDataExists() {
    bool ret = tonopahclientcsharpPINVOKE.CacheSettings_allowUsageDataExists(swigCPtr);
    return ret;
  }

  public bool getAllowUsageData() {
    bool ret = tonopahclientcsharpPINVOKE.CacheSettings_getAllowUsageData(swigCPtr);
    return ret;
  }

  public void setAllowUsageData(bool canCache) {
    // The canCache argument is passed unchanged as the value written.
    tonopahclientcsharpPINVOKE.CacheSettings_setAllowUsageData(swigCPtr, canCache);
  }
}
}
