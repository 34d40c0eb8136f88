/*
 * Drives the native add-on downloader. It is built over a cache path, an assistant and a custom
 * property provider, and is then given the manifest types to accept. It fills a caller-supplied
 * payload list, evaluates targeting, and downloads through a master server, a master proxy or one
 * smart-proxy URL, each with a validator. Error text is read back as one string through getErrors
 * and reset with clearErrors. Ownership and disposal follow the same HandleRef pattern as the
 * other wrappers.
 */
namespace tonopahclient {

using System;
using System.Runtime.InteropServices;

public class AddOnDownloader : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AddOnDownloader(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AddOnDownloader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AddOnDownloader() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_AddOnDownloader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Only the raw pointers of the assistant and the property provider reach native code. This
  /// wrapper keeps no reference to them, so their lifetime stays with the caller, and a null for
  /// either passes a zero pointer.
  /// </summary>
  public AddOnDownloader(string cache, IAddOnAssistant pAddOnAssistant, ICustomPropertyProvider pCustomPropertyProvider) : this(tonopahclientcsharpPINVOKE.new_AddOnDownloader(cache, IAddOnAssistant.getCPtr(pAddOnAssistant), ICustomPropertyProvider.getCPtr(pCustomPropertyProvider)), true) {
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ClearAllowedManifestTypes() {
    tonopahclientcsharpPINVOKE.AddOnDownloader_ClearAllowedManifestTypes(swigCPtr);
  }

  public void AddAllowedManifestType(string allowedManifestType) {
    // Each call passes one type string to the native object. ClearAllowedManifestTypes is the
    // separate call exposed for starting over.
    tonopahclientcsharpPINVOKE.AddOnDownloader_AddAllowedManifestType(swigCPtr, allowedManifestType);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void GetCurrentPayloadList(AddOnPayloadList payloads) {
    // The method returns nothing, so results come back only through the passed list, whose native
    // object the caller still owns. A null list passes a zero pointer.
    tonopahclientcsharpPINVOKE.AddOnDownloader_GetCurrentPayloadList(swigCPtr, AddOnPayloadList.getCPtr(payloads));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void EvaluatePayloadListTargeting() {
    tonopahclientcsharpPINVOKE.AddOnDownloader_EvaluatePayloadListTargeting(swigCPtr);
  }

  public bool DownloadPayloadsViaMasterProxy(CryptographicValidationUtility validator, string masterProxyUrl) {
    // The validator is passed by pointer only. The bool comes straight from native code, after any
    // pending native exception has been rethrown.
    bool ret = tonopahclientcsharpPINVOKE.AddOnDownloader_DownloadPayloadsViaMasterProxy(swigCPtr, CryptographicValidationUtility.getCPtr(validator), masterProxyUrl);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool DownloadPayloadsViaMaster(CryptographicValidationUtility validator, string masterUrl) {
    bool ret = tonopahclientcsharpPINVOKE.AddOnDownloader_DownloadPayloadsViaMaster(swigCPtr, CryptographicValidationUtility.getCPtr(validator), masterUrl);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool DownloadSmartProxy(CryptographicValidationUtility validator, string url, AddOnPayload payload) {
    // The payload is passed by pointer, so any change native code makes to it shows through the
    // caller's own wrapper.
    bool ret = tonopahclientcsharpPINVOKE.AddOnDownloader_DownloadSmartProxy(swigCPtr, CryptographicValidationUtility.getCPtr(validator), url, AddOnPayload.getCPtr(payload));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void CleanupTransientCache() {
    tonopahclientcsharpPINVOKE.AddOnDownloader_CleanupTransientCache(swigCPtr);
  }

  public void FlagDisableCleanupTransientCache(bool flag) {
    // The two overloads call two native entry points, and the parameterless one leaves the flag
    // value to native code.
    tonopahclientcsharpPINVOKE.AddOnDownloader_FlagDisableCleanupTransientCache__SWIG_0(swigCPtr, flag);
  }

  public void FlagDisableCleanupTransientCache() {
    tonopahclientcsharpPINVOKE.AddOnDownloader_FlagDisableCleanupTransientCache__SWIG_1(swigCPtr);
  }

  public string getErrors() {
    // The error string is converted through meldanix.MeldanixStringHelper, and no pending-exception check
    // follows.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.AddOnDownloader_getErrors(swigCPtr), true).ToString();
    return ret;
  }

  public void clearErrors() {
    tonopahclientcsharpPINVOKE.AddOnDownloader_clearErrors(swigCPtr);
  }
}
}
