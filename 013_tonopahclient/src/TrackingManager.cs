/*
 * Wraps a native tracking manager held by handle and forwards each call through P/Invoke. One of
 * four native constructors creates the object, and this wrapper then owns it. A caller fills an
 * UploadGlobalInfo and passes it to packetize, packetizeAndUpload or packetizeAndWrite, optionally
 * with a CryptographicValidationUtility and a long maxTimestamp; the native bool or int result
 * comes back unchanged. Calls that take strings or objects then check for an exception the native
 * side recorded and rethrow it. Dispose or the finalizer deletes the owned native object once.
 */
namespace tonopahclient {

using System;
using System.Runtime.InteropServices;

public class TrackingManager : IDisposable {
  /// <summary>
  /// Native pointer inside a HandleRef, which keeps this wrapper reachable for the garbage
  /// collector while a P/Invoke call using it runs; Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only for objects this wrapper created; Dispose deletes the native object only while this
  /// is true.
  /// </summary>
  protected bool swigCMemOwn;

  internal TrackingManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null wrapper becomes a zero handle
  /// instead of throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(TrackingManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TrackingManager() {
    Dispose();
  }

  /// <summary>
  /// Can run more than once, from user code or the finalizer. The owning flag is cleared before the
  /// delete and the handle is zeroed after it, so a second call finds a zero handle and deletes
  /// nothing. SuppressFinalize stops a later finalizer run.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_TrackingManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public TrackingManager(bool memoryDb) : this(tonopahclientcsharpPINVOKE.new_TrackingManager__SWIG_0(memoryDb), true) {
  }

  public TrackingManager() : this(tonopahclientcsharpPINVOKE.new_TrackingManager__SWIG_1(), true) {
  }

  public TrackingManager(string dir) : this(tonopahclientcsharpPINVOKE.new_TrackingManager__SWIG_2(dir), true) {
    // Rethrows, as a managed exception, any exception the native constructor recorded for dir.
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public TrackingManager(string dir, bool transientDb) : this(tonopahclientcsharpPINVOKE.new_TrackingManager__SWIG_3(dir, transientDb), true) {
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool packetize(UploadGlobalInfo globalInfo) {
    // A null globalInfo reaches the native call as a zero handle through getCPtr.
    bool ret = tonopahclientcsharpPINVOKE.TrackingManager_packetize(swigCPtr, UploadGlobalInfo.getCPtr(globalInfo));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int packetizeAndUpload(UploadGlobalInfo globalInfo) {
    int ret = tonopahclientcsharpPINVOKE.TrackingManager_packetizeAndUpload__SWIG_0(swigCPtr, UploadGlobalInfo.getCPtr(globalInfo));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int packetizeAndUpload(UploadGlobalInfo globalInfo, CryptographicValidationUtility cryptoUtil) {
    int ret = tonopahclientcsharpPINVOKE.TrackingManager_packetizeAndUpload__SWIG_1(swigCPtr, UploadGlobalInfo.getCPtr(globalInfo), CryptographicValidationUtility.getCPtr(cryptoUtil));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// maxTimestamp is passed through as a 64-bit value without conversion.
  /// </summary>
  public int packetizeAndUpload(UploadGlobalInfo globalInfo, CryptographicValidationUtility cryptoUtil, long maxTimestamp) {
    int ret = tonopahclientcsharpPINVOKE.TrackingManager_packetizeAndUpload__SWIG_2(swigCPtr, UploadGlobalInfo.getCPtr(globalInfo), CryptographicValidationUtility.getCPtr(cryptoUtil), maxTimestamp);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// writeDirectory is marshalled as a string; the int result is the native return value.
  /// </summary>
  public int packetizeAndWrite(UploadGlobalInfo globalInfo, string writeDirectory) {
    int ret = tonopahclientcsharpPINVOKE.TrackingManager_packetizeAndWrite__SWIG_0(swigCPtr, UploadGlobalInfo.getCPtr(globalInfo), writeDirectory);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int packetizeAndWrite(UploadGlobalInfo globalInfo, string writeDirectory, long maxTimestamp) {
    int ret = tonopahclientcsharpPINVOKE.TrackingManager_packetizeAndWrite__SWIG_1(swigCPtr, UploadGlobalInfo.getCPtr(globalInfo), writeDirectory, maxTimestamp);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool import(string fileName) {
    bool ret = tonopahclientcsharpPINVOKE.TrackingManager_import(swigCPtr, fileName);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These status queries take only the handle, and no pending-exception check follows them.
  /// </summary>
  public bool uploadFailed() {
    bool ret = tonopahclientcsharpPINVOKE.TrackingManager_uploadFailed(swigCPtr);
    return ret;
  }

  public bool uploadSucceeded() {
    bool ret = tonopahclientcsharpPINVOKE.TrackingManager_uploadSucceeded(swigCPtr);
    return ret;
  }

  public UploadManager uploadManager() {
    IntPtr cPtr = tonopahclientcsharpPINVOKE.TrackingManager_uploadManager(swigCPtr);
    // The UploadManager wrapper is built without ownership, so disposing it never deletes the
    // native object; a zero pointer yields null instead.
    UploadManager ret = (cPtr == IntPtr.Zero) ? null : new UploadManager(cPtr, false);
    // addReference receives this manager before the wrapper is returned.
    if (ret != null) ret.addReference(this);
    return ret;
  }

  public bool hasUploadedData() {
    bool ret = tonopahclientcsharpPINVOKE.TrackingManager_hasUploadedData(swigCPtr);
    return ret;
  }

  public bool isQaMode() {
    bool ret = tonopahclientcsharpPINVOKE.TrackingManager_isQaMode(swigCPtr);
    return ret;
  }

  public bool shouldUploadDataNow() {
    bool ret = tonopahclientcsharpPINVOKE.TrackingManager_shouldUploadDataNow(swigCPtr);
    return ret;
  }

  public string getSystemId() {
    // The native string result is wrapped by meldanix.MeldanixStringHelper and turned into a managed string
    // by ToString.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.TrackingManager_getSystemId(swigCPtr), true).ToString();
    return ret;
  }

  public int uploadSinglePacket(CryptographicValidationUtility cryptoUtil) {
    int ret = tonopahclientcsharpPINVOKE.TrackingManager_uploadSinglePacket(swigCPtr, CryptographicValidationUtility.getCPtr(cryptoUtil));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
