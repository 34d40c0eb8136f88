/*
 * Wraps a native downloader that fetches a URL into a file, into a string, or as XML checked by a
 * CryptographicValidationUtility. Every method passes its arguments and the held pointer through
 * P/Invoke, then rethrows any pending native exception. Returned text arrives as a native pointer
 * and is converted to a managed string. lastResult, getErrors and clearErrors read or reset state
 * kept by the native object.
 */
namespace tonopahclient {
using System;
using System.Runtime.InteropServices;

using meldanix;
public class DownloadManager : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper created the native manager. Dispose deletes it only in that case.
  /// </summary>
  protected bool swigCMemOwn;
  
  /// <summary>
  /// Also used with cMemoryOwn false when native code passes a manager into
  /// IAddOnAssistant.downloadPayload. That wrapper never deletes the native manager.
  /// </summary>
  internal DownloadManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(DownloadManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~DownloadManager() {
    Dispose();
  }
  
  public virtual void Dispose() {
    // Deletes the native manager at most once. Once the handle is zeroed, repeated calls do
    // nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_DownloadManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  
  public DownloadManager() : this(tonopahclientcsharpPINVOKE.new_DownloadManager(), true) {
  }

  /// <summary>
  /// observer is passed as its native pointer. A null observer becomes a null pointer.
  /// </summary>
  public bool downloadToFile(IDownloadObserver observer, string url, string filePath) {
    bool ret = tonopahclientcsharpPINVOKE.DownloadManager_downloadToFile(swigCPtr, IDownloadObserver.getCPtr(observer), url, filePath);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// timeout is forwarded unchanged. The overload without it calls a separate native entry.
  /// </summary>
  public string downloadToString(string url, uint timeout) {
    // The helper takes ownership of the native string before ToString, and the pending check runs
    // after the conversion.
    string ret = MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.DownloadManager_downloadToString__SWIG_0(swigCPtr, url, timeout), true).ToString();
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string downloadToString(string url) {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.DownloadManager_downloadToString__SWIG_1(swigCPtr, url), true).ToString();
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The validator is passed by its native pointer. A validator already disposed has a zero handle
  /// and reaches native code as null, so it must stay undisposed until this returns.
  /// </summary>
  public string downloadAndValidateXml(CryptographicValidationUtility validator, string url, uint timeout) {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.DownloadManager_downloadAndValidateXml__SWIG_0(swigCPtr, CryptographicValidationUtility.getCPtr(validator), url, timeout), true).ToString();
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string downloadAndValidateXml(CryptographicValidationUtility validator, string url) {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.DownloadManager_downloadAndValidateXml__SWIG_1(swigCPtr, CryptographicValidationUtility.getCPtr(validator), url), true).ToString();
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// doc is an extra native XML document pointer. A null doc becomes a null pointer.
  /// </summary>
  public string downloadAndValidateXml(CryptographicValidationUtility validator, string url, SWIGTYPE_p_meldanix__XmlDocument doc, uint timeout) {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.DownloadManager_downloadAndValidateXml__SWIG_2(swigCPtr, CryptographicValidationUtility.getCPtr(validator), url, SWIGTYPE_p_meldanix__XmlDocument.getCPtr(doc), timeout), true).ToString();
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string downloadAndValidateXml(CryptographicValidationUtility validator, string url, SWIGTYPE_p_meldanix__XmlDocument doc) {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.DownloadManager_downloadAndValidateXml__SWIG_3(swigCPtr, CryptographicValidationUtility.getCPtr(validator), url, SWIGTYPE_p_meldanix__XmlDocument.getCPtr(doc)), true).ToString();
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int lastResult() {
    // Returns the raw native int unchanged.
    int ret = tonopahclientcsharpPINVOKE.DownloadManager_lastResult(swigCPtr);
    return ret;
  }

  public string getErrors() {
    // The native error string is wrapped with ownership and converted to managed text.
    string ret = MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.DownloadManager_getErrors(swigCPtr), true).ToString();
    return ret;
  }

  public void clearErrors() {
    tonopahclientcsharpPINVOKE.DownloadManager_clearErrors(swigCPtr);
  }

}

}
