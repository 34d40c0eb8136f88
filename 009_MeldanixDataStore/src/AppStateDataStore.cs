/*
 * Wraps a native application-state store in a managed class, and every member forwards to a
 * datastorecsharpPINVOKE entry point with the stored native pointer. Each call is followed by a
 * SWIGPendingException check, so an error recorded during the native call is rethrown as soon as
 * that call returns. The ownership flag decides the native object's lifetime: constructors take
 * ownership, operatorAssign does not, and Dispose or the finalizer delete an owned object at most
 * once. Results that cross back, such as strings, maps, timestamps and shared pointers, arrive
 * wrapped in helper or opaque types built with ownership set to true.
 */
namespace Meldanix.DataStore {

using System;
using System.Runtime.InteropServices;
using meldanix;

public class AppStateDataStore : IDisposable {
  /// <summary>
  /// Native pointer handed to every call. Dispose zeroes it, and after that getCPtr hands out the
  /// zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared before deletion, so a
  /// second Dispose or the finalizer never deletes the object twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Used by the public constructors and by operatorAssign. cMemoryOwn decides whether Dispose
  /// deletes cPtr.
  /// </summary>
  internal AppStateDataStore(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives native calls a zero handle for null. For example, new
  /// AppStateDataStore((AppStateDataStore)null) passes IntPtr.Zero to the copy call.
  /// </summary>
  internal static HandleRef getCPtr(AppStateDataStore obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose only if it was never called explicitly, because Dispose suppresses finalization.
  /// </summary>
  ~AppStateDataStore() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps two concurrent Dispose calls from both passing the zero check and deleting
    // the same native object.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          datastorecsharpPINVOKE.delete_AppStateDataStore(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public AppStateDataStore() : this(datastorecsharpPINVOKE.new_AppStateDataStore__SWIG_0(), true) {
    // Rethrows errors from native construction, so a failure surfaces from the constructor rather
    // than from a later call.
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public AppStateDataStore(string dbFilePath) : this(datastorecsharpPINVOKE.new_AppStateDataStore__SWIG_1(dbFilePath), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the copy from the given store's native pointer. Passing null sends a zero pointer.
  /// </summary>
  public AppStateDataStore(AppStateDataStore dataStore) : this(datastorecsharpPINVOKE.new_AppStateDataStore__SWIG_2(AppStateDataStore.getCPtr(dataStore)), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public AppStateDataStore operatorAssign(AppStateDataStore rhs) {
    // The returned wrapper does not own its pointer, so disposing it never deletes the native
    // object.
    AppStateDataStore ret = new AppStateDataStore(datastorecsharpPINVOKE.AppStateDataStore_operatorAssign(swigCPtr, AppStateDataStore.getCPtr(rhs)), false);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an opaque shared-pointer wrapper that owns its native result, not an
  /// AppStateDataStore. Each overload calls its own native entry point.
  /// </summary>
  public static SWIGTYPE_p_std__shared_ptrT_meldanix__AppStateDataStore_t create(string dbFilePath) {
    SWIGTYPE_p_std__shared_ptrT_meldanix__AppStateDataStore_t ret = new SWIGTYPE_p_std__shared_ptrT_meldanix__AppStateDataStore_t(datastorecsharpPINVOKE.AppStateDataStore_create__SWIG_0(dbFilePath), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_std__shared_ptrT_meldanix__AppStateDataStore_t create() {
    SWIGTYPE_p_std__shared_ptrT_meldanix__AppStateDataStore_t ret = new SWIGTYPE_p_std__shared_ptrT_meldanix__AppStateDataStore_t(datastorecsharpPINVOKE.AppStateDataStore_create__SWIG_1(), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool insert(string key, string data, string group) {
    bool ret = datastorecsharpPINVOKE.AppStateDataStore_insert__SWIG_0(swigCPtr, key, data, group);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native entry point that takes no group argument.
  /// </summary>
  public bool insert(string key, string data) {
    bool ret = datastorecsharpPINVOKE.AppStateDataStore_insert__SWIG_1(swigCPtr, key, data);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string data(string key) {
    // The native string result is wrapped in an owning MeldanixStringHelper and turned into a
    // managed string before the pending-exception check runs.
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.AppStateDataStore_data(swigCPtr, key), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool contains(string key) {
    bool ret = datastorecsharpPINVOKE.AppStateDataStore_contains(swigCPtr, key);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool remove(string key) {
    bool ret = datastorecsharpPINVOKE.AppStateDataStore_remove(swigCPtr, key);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool close() {
    bool ret = datastorecsharpPINVOKE.AppStateDataStore_close(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isClosed() {
    bool ret = datastorecsharpPINVOKE.AppStateDataStore_isClosed(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native optional timestamp as an opaque owning wrapper. No managed time value is
  /// read from it here.
  /// </summary>
  public SWIGTYPE_p_boost__optionalT_std__chrono__steady_clock__time_point_t entryTime(string key) {
    SWIGTYPE_p_boost__optionalT_std__chrono__steady_clock__time_point_t ret = new SWIGTYPE_p_boost__optionalT_std__chrono__steady_clock__time_point_t(datastorecsharpPINVOKE.AppStateDataStore_entryTime(swigCPtr, key), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string group(string key) {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.AppStateDataStore_group(swigCPtr, key), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Counts entries for one group. The parameterless overload calls a separate entry point.
  /// </summary>
  public int count(string group) {
    int ret = datastorecsharpPINVOKE.AppStateDataStore_count__SWIG_0(swigCPtr, group);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int count() {
    int ret = datastorecsharpPINVOKE.AppStateDataStore_count__SWIG_1(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a new StringMap built with ownership set to true.
  /// </summary>
  public StringMap getItems(string group) {
    StringMap ret = new StringMap(datastorecsharpPINVOKE.AppStateDataStore_getItems__SWIG_0(swigCPtr, group), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StringMap getItems() {
    StringMap ret = new StringMap(datastorecsharpPINVOKE.AppStateDataStore_getItems__SWIG_1(swigCPtr), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool checkValidity(MeldanixStringReference errorMessage) {
    // errorMessage reaches native code as the pointer returned by getNativePtr, not as a managed
    // string.
    bool ret = datastorecsharpPINVOKE.AppStateDataStore_checkValidity(swigCPtr, MeldanixStringReference.getNativePtr(errorMessage));
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
