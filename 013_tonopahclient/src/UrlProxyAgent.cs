/*
 * Wraps a native proxy agent that resolves a UUID or a proxy URL to a URL, taking a
 * CryptographicValidationUtility for each lookup. Each call passes the held pointer to a P/Invoke
 * entry, rethrows any pending native exception, and converts the owned native string result into a
 * managed string. lastResult, getErrors and clearErrors read or reset state held by the native
 * agent, which persists across calls on the same instance. Dispose or the finalizer deletes the
 * native agent at most once.
 */
namespace tonopahclient {

using System;
using System.Runtime.InteropServices;

public class UrlProxyAgent : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native agent; the public constructor passes true.
  /// </summary>
  protected bool swigCMemOwn;

  internal UrlProxyAgent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UrlProxyAgent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~UrlProxyAgent() {
    Dispose();
  }

  /// <summary>
  /// Deletes only an owned, non-zero handle, then zeroes it, so repeated calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_UrlProxyAgent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates and owns a new native agent. Only the provider's native pointer is passed, and this
  /// class keeps no field referring to the provider.
  /// </summary>
  public UrlProxyAgent(string dumbProxyBaseUrl, ICustomPropertyProvider pCustomPropertyProvider) : this(tonopahclientcsharpPINVOKE.new_UrlProxyAgent(dumbProxyBaseUrl, ICustomPropertyProvider.getCPtr(pCustomPropertyProvider)), true) {
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The overloads with and without a timeout call separate native entries; the unsigned timeout is
  /// passed as is.
  /// </summary>
  public string UuidToUrl(CryptographicValidationUtility validator, string uuid, uint timeout) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UrlProxyAgent_UuidToUrl__SWIG_0(swigCPtr, CryptographicValidationUtility.getCPtr(validator), uuid, timeout), true).ToString();
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string UuidToUrl(CryptographicValidationUtility validator, string uuid) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UrlProxyAgent_UuidToUrl__SWIG_1(swigCPtr, CryptographicValidationUtility.getCPtr(validator), uuid), true).ToString();
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works like UuidToUrl, but takes a URL where UuidToUrl takes a UUID.
  /// </summary>
  public string ProxyUrlToUrl(CryptographicValidationUtility validator, string url, uint timeout) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UrlProxyAgent_ProxyUrlToUrl__SWIG_0(swigCPtr, CryptographicValidationUtility.getCPtr(validator), url, timeout), true).ToString();
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string ProxyUrlToUrl(CryptographicValidationUtility validator, string url) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UrlProxyAgent_ProxyUrlToUrl__SWIG_1(swigCPtr, CryptographicValidationUtility.getCPtr(validator), url), true).ToString();
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the stored code as a plain int, with no conversion to an enum.
  /// </summary>
  public int lastResult() {
    int ret = tonopahclientcsharpPINVOKE.UrlProxyAgent_lastResult(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passes both strings to the native agent and returns its string result.
  /// </summary>
  public string testSubstitutions(string xmlContent, string plate) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UrlProxyAgent_testSubstitutions(swigCPtr, xmlContent, plate), true).ToString();
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getErrors() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UrlProxyAgent_getErrors(swigCPtr), true).ToString();
    return ret;
  }

  public void clearErrors() {
    tonopahclientcsharpPINVOKE.UrlProxyAgent_clearErrors(swigCPtr);
  }

}
}
