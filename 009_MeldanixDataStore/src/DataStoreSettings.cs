/*
 * Wraps a native settings object and offers static calls that read and change where the store
 * files live. The stores are event, software diagnostic event, scriptlet, profiler, app state and
 * general. Every call goes straight to native code, then checks for an exception the native code
 * left pending and throws it, so an error reaches the caller before any value is returned. The
 * instance part only owns and frees a native object, and none of the static methods touch it, so
 * paths are read and set without creating an instance.
 */
namespace Meldanix.DataStore {

using System;
using System.Runtime.InteropServices;
using meldanix;

/// <summary>
/// Holds one native pointer, and the ownership flag decides whether Dispose deletes the native
/// object or only forgets it.
/// </summary>
public class DataStoreSettings : IDisposable {
  /// <summary>
  /// HandleRef ties the pointer to this wrapper, so the garbage collector cannot finalize the
  /// wrapper, and with it free the native object, while a native call using the pointer is still
  /// running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. Dispose clears it before deleting,
  /// so a second call never deletes twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal DataStoreSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer and no managed
  /// exception is raised here.
  /// </summary>
  internal static HandleRef getCPtr(DataStoreSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~DataStoreSettings() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps Dispose and the finalizer, or two Dispose calls, from deleting the same
    // native object at once. After the first run the handle is zero, so later calls only suppress
    // finalization again.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          datastorecsharpPINVOKE.delete_DataStoreSettings(swigCPtr);
        }
        // The handle is zeroed even when the object was not owned, so the wrapper stops pointing
        // at native memory it never controlled.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static string eventDataStoreFilePath() {
    // The returned native string is wrapped in a helper created with true and turned into a
    // managed string. The managed result no longer depends on the helper once ToString returns.
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreSettings_eventDataStoreFilePath(), true).ToString();
    // Native errors are stored as pending instead of crossing the boundary. This check rethrows
    // them here, so ret is returned only when the native call raised nothing.
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string softwareDiagEventDataStoreFilePath() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreSettings_softwareDiagEventDataStoreFilePath(), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string scriptletDataStoreFilePath() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreSettings_scriptletDataStoreFilePath(), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string profilerDataStoreFilePath() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreSettings_profilerDataStoreFilePath(), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string appStateDataStoreFilePath() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreSettings_appStateDataStoreFilePath(), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string generalDataStoreFilePath() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreSettings_generalDataStoreFilePath(), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The setters return nothing, so this pending-exception check is the only way a failed change is
  /// reported to the caller.
  /// </summary>
  public static void setEventDataStorePath(string path) {
    datastorecsharpPINVOKE.DataStoreSettings_setEventDataStorePath(path);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void setSoftwareDiagEventDataStorePath(string path) {
    datastorecsharpPINVOKE.DataStoreSettings_setSoftwareDiagEventDataStorePath(path);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void setScriptletDataStorePath(string path) {
    datastorecsharpPINVOKE.DataStoreSettings_setScriptletDataStorePath(path);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void setProfilerDataStorePath(string path) {
    datastorecsharpPINVOKE.DataStoreSettings_setProfilerDataStorePath(path);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void setAppStateDataStorePath(string path) {
    datastorecsharpPINVOKE.DataStoreSettings_setAppStateDataStorePath(path);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void setGeneralDataStorePath(string path) {
    datastorecsharpPINVOKE.DataStoreSettings_setGeneralDataStorePath(path);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each ...Path getter calls its own native function, separate from the matching ...FilePath
  /// getter, so neither value is computed from the other here.
  /// </summary>
  public static string eventDataStorePath() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreSettings_eventDataStorePath(), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string softwareDiagEventDataStorePath() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreSettings_softwareDiagEventDataStorePath(), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string scriptletDataStorePath() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreSettings_scriptletDataStorePath(), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string profilerDataStorePath() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreSettings_profilerDataStorePath(), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string appStateDataStorePath() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreSettings_appStateDataStorePath(), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string generalDataStorePath() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.DataStoreSettings_generalDataStorePath(), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates an owned native settings object that is deleted on Dispose or finalization. The
  /// pending check runs after the this(...) chain has stored the pointer, so if it throws, the
  /// finalizer still deletes the object.
  /// </summary>
  public DataStoreSettings() : this(datastorecsharpPINVOKE.new_DataStoreSettings(), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
