/*
 * One entry of the general log: a type uuid and a guid that identify it, a category and subcategory, flags,
 * a tracked flag, creation and update times and a set of key/value pairs. GeneralDataStore.logOrUpdate writes it,
 * or updates the stored entry with the same type uuid and guid.
 */
namespace Meldanix.DataStore {

using System;
using System.Runtime.InteropServices;

public class GenericLog : IDisposable {
  /// <summary>
  /// Native object behind this wrapper; the HandleRef keeps the wrapper reachable while a native
  /// call that uses the pointer is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; wrappers built with false only borrow a pointer
  /// and free nothing.
  /// </summary>
  protected bool swigCMemOwn;

  internal GenericLog(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so a native call that takes a GenericLog gets a null
  /// pointer instead of failing here.
  /// </summary>
  internal static HandleRef getCPtr(GenericLog obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Frees the native object if the caller never called Dispose.
  /// </summary>
  ~GenericLog() {
    Dispose();
  }

  /// <summary>
  /// Can be called more than once: the ownership flag is cleared before the delete and the handle
  /// is zeroed after it, so a later call, from code or the finalizer, finds a zero handle and does
  /// nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          datastorecsharpPINVOKE.delete_GenericLog(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Builds a native log and owns it; a pending exception is thrown only after the wrapper already
  /// holds the pointer, so the finalizer still deletes it.
  /// </summary>
  public GenericLog(string typeUuid, string guid) : this(datastorecsharpPINVOKE.new_GenericLog(typeUuid, guid), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public string typeUuid() {
    // The native string is wrapped in the helper with true and then converted to a managed string
    // with ToString.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.GenericLog_typeUuid(swigCPtr), true).ToString();
    // A native call can leave an exception pending; checking right after the call throws it here,
    // so a caller never gets the result of a failed call.
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string guid() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.GenericLog_guid(swigCPtr), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string category() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.GenericLog_category(swigCPtr), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string subCategory() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.GenericLog_subCategory(swigCPtr), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setCategories(string category, string subCategory) {
    datastorecsharpPINVOKE.GenericLog_setCategories(swigCPtr, category, subCategory);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint flags() {
    uint ret = datastorecsharpPINVOKE.GenericLog_flags(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setFlags(uint flags) {
    datastorecsharpPINVOKE.GenericLog_setFlags(swigCPtr, flags);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool tracked() {
    bool ret = datastorecsharpPINVOKE.GenericLog_tracked(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The tagKeys argument is passed to the native setter as the tracked flag.
  /// </summary>
  public void setTracked(bool tagKeys) {
    datastorecsharpPINVOKE.GenericLog_setTracked(swigCPtr, tagKeys);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public TimeStamp creationTimeStamp() {
    // false: disposing or finalizing the returned TimeStamp deletes nothing, because the native
    // time stamp stays owned on the native side.
    TimeStamp ret = new TimeStamp(datastorecsharpPINVOKE.GenericLog_creationTimeStamp(swigCPtr), false);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TimeStamp updateTimeStamp() {
    TimeStamp ret = new TimeStamp(datastorecsharpPINVOKE.GenericLog_updateTimeStamp(swigCPtr), false);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LogKeyValueSet keyValues() {
    // Borrowed like the time stamps, so disposing the returned set does not delete the stored
    // key/value pairs.
    LogKeyValueSet ret = new LogKeyValueSet(datastorecsharpPINVOKE.GenericLog_keyValues(swigCPtr), false);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
