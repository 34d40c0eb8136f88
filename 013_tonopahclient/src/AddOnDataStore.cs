/*
 * Wraps a native key/value store whose entries are addressed by an id and a key, and sends every
 * read, write and removal through tonopahclientcsharpPINVOKE. Each wrapper holds a HandleRef to
 * one native object. When it owns that object, it deletes it once, from Dispose or from the
 * finalizer. After each call that can raise a native error, any pending exception queued by the
 * native side is rethrown in C# before the result is returned.
 */
namespace tonopahclient {

using System;
using System.Runtime.InteropServices;

public class AddOnDataStore : IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, so the wrapper stays reachable during a
  /// P/Invoke call and the finalizer cannot delete the native object mid-call. Dispose sets it to a
  /// zero pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. It is cleared before the delete, so
  /// a later Dispose cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal AddOnDataStore(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AddOnDataStore obj) {
    // A null wrapper becomes a zero pointer, so native code receives null instead of a
    // NullReferenceException being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AddOnDataStore() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serialises Dispose calls and the zero-handle check turns repeat calls into no-ops.
    // A non-owning wrapper only forgets its pointer.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_AddOnDataStore(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public AddOnDataStore() : this(tonopahclientcsharpPINVOKE.new_AddOnDataStore__SWIG_0(), true) {
  }

  /// <summary>
  /// The directory string is passed to native code. A native error raised during construction is
  /// rethrown right after the object has been wrapped and owned.
  /// </summary>
  public AddOnDataStore(string dir) : this(tonopahclientcsharpPINVOKE.new_AddOnDataStore__SWIG_1(dir), true) {
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool contains(string id, string key) {
    bool ret = tonopahclientcsharpPINVOKE.AddOnDataStore_contains(swigCPtr, id, key);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getValue(string id, string key) {
    // The native string result is handed to meldanix.MeldanixStringHelper with true and converted by
    // ToString before the pending-exception check runs.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.AddOnDataStore_getValue(swigCPtr, id, key), true).ToString();
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool setValue(string id, string key, string value) {
    bool ret = tonopahclientcsharpPINVOKE.AddOnDataStore_setValue(swigCPtr, id, key, value);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike setValue this takes no id. Native code decides which entries it writes.
  /// </summary>
  public bool setValues(string key, string value) {
    bool ret = tonopahclientcsharpPINVOKE.AddOnDataStore_setValues(swigCPtr, key, value);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool remove(string id) {
    // The one-argument overload calls a different native entry point than remove(id, key).
    bool ret = tonopahclientcsharpPINVOKE.AddOnDataStore_remove__SWIG_0(swigCPtr, id);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool remove(string id, string key) {
    bool ret = tonopahclientcsharpPINVOKE.AddOnDataStore_remove__SWIG_1(swigCPtr, id, key);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
