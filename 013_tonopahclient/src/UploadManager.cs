/*
 * Wraps a native upload manager in a managed class. Each public method passes the held native
 * pointer and its arguments to an entry in tonopahclientcsharpPINVOKE and returns the native
 * result, so all caching, session, packing and upload work happens natively. After most calls the
 * wrapper checks SWIGPendingException and rethrows any exception the native side queued, so those
 * errors arrive as managed exceptions rather than return values. Native strings come back through
 * MeldanixStringHelper, which takes ownership of the returned buffer before converting it to a managed
 * string. The native object lives until Dispose or the finalizer deletes it, and objects handed to
 * native code are kept in fields so they stay reachable.
 */
namespace tonopahclient {

using System;
using System.Runtime.InteropServices;

public class UploadManager : IDisposable {
  /// <summary>
  /// Native address paired with this wrapper, so the garbage collector keeps the wrapper alive for
  /// the length of each native call; it is reset to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. The public constructors pass true,
  /// and Dispose clears it before deleting, so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Holds the assistant last given to setAssistant. Native code receives only its pointer, so this
  /// field is the managed reference that keeps the assistant from being collected while it is
  /// registered.
  /// </summary>
  private IUploadAssistant uploadAssistantRef;
  /// <summary>
  /// Set only through addReference; it keeps the given tracking manager reachable for as long as
  /// this wrapper is.
  /// </summary>
  private TrackingManager trackingManagerRef;

  /// <summary>
  /// Adopts an existing native pointer, and cMemoryOwn decides whether Dispose will delete it. The
  /// public constructors chain here with true.
  /// </summary>
  internal UploadManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives native calls the handle for an argument; a null wrapper maps to a zero handle instead of
  /// throwing.
  /// </summary>
  internal static HandleRef getCPtr(UploadManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~UploadManager() {
    Dispose();
  }

  /// <summary>
  /// Under a lock on this instance, it deletes the native object only when the handle is non-zero
  /// and owned, then zeroes the handle. A non-owning wrapper just drops the pointer. A second call
  /// finds a zero handle and does nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_UploadManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Stores the assistant before handing over its pointer, so the managed object is held for as
  /// long as it is registered. A null assistant clears the field and yields a zero handle.
  /// </summary>
  private HandleRef getCPtrAndAddReference(IUploadAssistant assistant) {
    uploadAssistantRef = assistant;
    return IUploadAssistant.getCPtr(assistant);
  }

  /// <summary>
  /// Lets other code in this assembly tie a tracking manager's lifetime to this wrapper; a later
  /// call replaces the earlier reference.
  /// </summary>
  internal void addReference(TrackingManager trackingManager) {
    trackingManagerRef = trackingManager;
  }

  /// <summary>
  /// Each public constructor creates a new native manager and owns it. memoryDb is passed through
  /// unchanged.
  /// </summary>
  public UploadManager(bool memoryDb) : this(tonopahclientcsharpPINVOKE.new_UploadManager__SWIG_0(memoryDb), true) {
  }

  public UploadManager() : this(tonopahclientcsharpPINVOKE.new_UploadManager__SWIG_1(), true) {
  }

  /// <summary>
  /// The pending check runs after the native object has been created and wrapped. If it throws, the
  /// owned object is later freed by the finalizer.
  /// </summary>
  public UploadManager(string dir) : this(tonopahclientcsharpPINVOKE.new_UploadManager__SWIG_2(dir), true) {
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public UploadManager(string dir, bool transientDb) : this(tonopahclientcsharpPINVOKE.new_UploadManager__SWIG_3(dir, transientDb), true) {
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the returned session with ownership, so disposing it is left to the caller.
  /// </summary>
  public TrackingSession createSession(SessionParameters arg0) {
    TrackingSession ret = new TrackingSession(tonopahclientcsharpPINVOKE.UploadManager_createSession(swigCPtr, SessionParameters.getCPtr(arg0)), true);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like createSession, it always wraps whatever pointer comes back in an owning TrackingSession.
  /// </summary>
  public TrackingSession findSessionByID(string sessionID) {
    TrackingSession ret = new TrackingSession(tonopahclientcsharpPINVOKE.UploadManager_findSessionByID(swigCPtr, sessionID), true);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each findSessions overload maps to its own native entry. Arguments left out are dropped from
  /// the call rather than filled in here, so any defaults are decided natively. Every overload
  /// returns an owning TrackingSessionList.
  /// </summary>
  public TrackingSessionList findSessions(SessionParameters paramFilters, TimeStamp fromUTCTimeStamp, TimeStamp toUTCTimeTimeStamp) {
    TrackingSessionList ret = new TrackingSessionList(tonopahclientcsharpPINVOKE.UploadManager_findSessions__SWIG_0(swigCPtr, SessionParameters.getCPtr(paramFilters), TimeStamp.getCPtr(fromUTCTimeStamp), TimeStamp.getCPtr(toUTCTimeTimeStamp)), true);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TrackingSessionList findSessions(SessionParameters paramFilters, TimeStamp fromUTCTimeStamp) {
    TrackingSessionList ret = new TrackingSessionList(tonopahclientcsharpPINVOKE.UploadManager_findSessions__SWIG_1(swigCPtr, SessionParameters.getCPtr(paramFilters), TimeStamp.getCPtr(fromUTCTimeStamp)), true);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TrackingSessionList findSessions(SessionParameters paramFilters) {
    TrackingSessionList ret = new TrackingSessionList(tonopahclientcsharpPINVOKE.UploadManager_findSessions__SWIG_2(swigCPtr, SessionParameters.getCPtr(paramFilters)), true);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TrackingSessionList findSessions(TimeStamp fromUTCTimeStamp, TimeStamp toUTCTimeTimeStamp) {
    TrackingSessionList ret = new TrackingSessionList(tonopahclientcsharpPINVOKE.UploadManager_findSessions__SWIG_3(swigCPtr, TimeStamp.getCPtr(fromUTCTimeStamp), TimeStamp.getCPtr(toUTCTimeTimeStamp)), true);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TrackingSessionList findSessions(TimeStamp fromUTCTimeStamp) {
    TrackingSessionList ret = new TrackingSessionList(tonopahclientcsharpPINVOKE.UploadManager_findSessions__SWIG_4(swigCPtr, TimeStamp.getCPtr(fromUTCTimeStamp)), true);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TrackingSessionList findSessions() {
    TrackingSessionList ret = new TrackingSessionList(tonopahclientcsharpPINVOKE.UploadManager_findSessions__SWIG_5(swigCPtr), true);
    return ret;
  }

  public void setActiveSessionID(string sessionID) {
    tonopahclientcsharpPINVOKE.UploadManager_setActiveSessionID(swigCPtr, sessionID);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getActiveSessionID() {
    // The true argument hands the returned native buffer to the helper before its contents are
    // copied into a managed string.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadManager_getActiveSessionID(swigCPtr), true).ToString();
    return ret;
  }

  /// <summary>
  /// One of three ways to add a record to the cache: a native XML element here, an XML string, or
  /// an XML string with an explicit utc_stamp. Each returns the native success flag.
  /// </summary>
  public bool cacheRecord(SWIGTYPE_p_meldanix__XmlElement xml) {
    bool ret = tonopahclientcsharpPINVOKE.UploadManager_cacheRecord__SWIG_0(swigCPtr, SWIGTYPE_p_meldanix__XmlElement.getCPtr(xml));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool cacheRecord(string xml) {
    bool ret = tonopahclientcsharpPINVOKE.UploadManager_cacheRecord__SWIG_1(swigCPtr, xml);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool cacheRecord(long utc_stamp, string xml) {
    bool ret = tonopahclientcsharpPINVOKE.UploadManager_cacheRecord__SWIG_2(swigCPtr, utc_stamp, xml);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getCachedSize() {
    int ret = tonopahclientcsharpPINVOKE.UploadManager_getCachedSize(swigCPtr);
    return ret;
  }

  public bool uploadFailed() {
    bool ret = tonopahclientcsharpPINVOKE.UploadManager_uploadFailed(swigCPtr);
    return ret;
  }

  public long getOldestCachedStamp() {
    long ret = tonopahclientcsharpPINVOKE.UploadManager_getOldestCachedStamp(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Values are addressed by a category and key pair; setManagedStateValue writes the pair that
  /// this method reads.
  /// </summary>
  public string getManagedStateValue(string category, string key) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadManager_getManagedStateValue(swigCPtr, category, key), true).ToString();
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool setManagedStateValue(string category, string key, string value) {
    bool ret = tonopahclientcsharpPINVOKE.UploadManager_setManagedStateValue(swigCPtr, category, key, value);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both settings objects go over as native pointers; a null argument becomes a zero handle
  /// through getCPtr rather than a managed exception.
  /// </summary>
  public bool packetizeCache(UploadGlobalInfo global, PacketizeSettings settings) {
    bool ret = tonopahclientcsharpPINVOKE.UploadManager_packetizeCache(swigCPtr, UploadGlobalInfo.getCPtr(global), PacketizeSettings.getCPtr(settings));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool doesCacheContainNonInternalRecords() {
    bool ret = tonopahclientcsharpPINVOKE.UploadManager_doesCacheContainNonInternalRecords(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The int result is returned unchanged. The overload without maxTimestamp calls a separate
  /// native entry instead of supplying a value here.
  /// </summary>
  public int uploadPackets(S3Settings settings, int timeout) {
    int ret = tonopahclientcsharpPINVOKE.UploadManager_uploadPackets__SWIG_0(swigCPtr, S3Settings.getCPtr(settings), timeout);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int uploadPackets(S3Settings settings, int timeout, long maxTimestamp) {
    int ret = tonopahclientcsharpPINVOKE.UploadManager_uploadPackets__SWIG_1(swigCPtr, S3Settings.getCPtr(settings), timeout, maxTimestamp);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// protocolType is cast to int for the call, so HTTP goes as 0 and HTTPS as 1.
  /// maxProcessPacketCount is unsigned and passed as is.
  /// </summary>
  public int uploadPacketsMax(S3Settings settings, int timeout, long maxTimestamp, ProtocolType protocolType, uint maxProcessPacketCount) {
    int ret = tonopahclientcsharpPINVOKE.UploadManager_uploadPacketsMax__SWIG_0(swigCPtr, S3Settings.getCPtr(settings), timeout, maxTimestamp, (int)protocolType, maxProcessPacketCount);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int uploadPacketsMax(S3Settings settings, int timeout, long maxTimestamp, ProtocolType protocolType) {
    int ret = tonopahclientcsharpPINVOKE.UploadManager_uploadPacketsMax__SWIG_1(swigCPtr, S3Settings.getCPtr(settings), timeout, maxTimestamp, (int)protocolType);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the same S3Settings as uploadPackets but a writeDirectory in place of the timeout.
  /// Adding maxTimestamp selects a second native entry.
  /// </summary>
  public int writePackets(S3Settings settings, string writeDirectory) {
    int ret = tonopahclientcsharpPINVOKE.UploadManager_writePackets__SWIG_0(swigCPtr, S3Settings.getCPtr(settings), writeDirectory);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int writePackets(S3Settings settings, string writeDirectory, long maxTimestamp) {
    int ret = tonopahclientcsharpPINVOKE.UploadManager_writePackets__SWIG_1(swigCPtr, S3Settings.getCPtr(settings), writeDirectory, maxTimestamp);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool import(string fileName) {
    bool ret = tonopahclientcsharpPINVOKE.UploadManager_import(swigCPtr, fileName);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool cleanupArchive() {
    bool ret = tonopahclientcsharpPINVOKE.UploadManager_cleanupArchive(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Both limits are unsigned, so negative values cannot reach the native side.
  /// </summary>
  public bool overflowProtectCache(uint maximumContentSize, uint maximumRecordCount) {
    bool ret = tonopahclientcsharpPINVOKE.UploadManager_overflowProtectCache(swigCPtr, maximumContentSize, maximumRecordCount);
    return ret;
  }

  public bool overflowProtectPackets(uint maximumCount) {
    bool ret = tonopahclientcsharpPINVOKE.UploadManager_overflowProtectPackets(swigCPtr, maximumCount);
    return ret;
  }

  /// <summary>
  /// Goes through getCPtrAndAddReference so the assistant is stored in this wrapper before its
  /// pointer is registered natively.
  /// </summary>
  public void setAssistant(IUploadAssistant pAssistant) {
    tonopahclientcsharpPINVOKE.UploadManager_setAssistant(swigCPtr, getCPtrAndAddReference(pAssistant));
  }

  /// <summary>
  /// The packet id and filename are passed through unchanged, and the native success flag is
  /// returned.
  /// </summary>
  public bool extractPacketGz(int id, string filename) {
    bool ret = tonopahclientcsharpPINVOKE.UploadManager_extractPacketGz(swigCPtr, id, filename);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int extractAllPayloadsToFolder(string folder) {
    int ret = tonopahclientcsharpPINVOKE.UploadManager_extractAllPayloadsToFolder(swigCPtr, folder);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getInfoString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.UploadManager_getInfoString(swigCPtr), true).ToString();
    return ret;
  }

  /// <summary>
  /// Only the native object changes; the transientDb constructor argument is never stored on the
  /// managed side.
  /// </summary>
  public void clearTransientDbFlag() {
    tonopahclientcsharpPINVOKE.UploadManager_clearTransientDbFlag(swigCPtr);
  }

}
}
