/*
 * Wraps a native general log store, opened either without a path or at a given database file.
 * Callers write a GenericLog with logOrUpdate and read logs back as an owned GenericLogList,
 * either all of them or filtered. Status calls report the version, initialization and validity.
 * Each call passes this wrapper's handle to native code and rethrows any pending native exception
 * before returning.
 */
namespace Meldanix.DataStore {

using System;
using System.Runtime.InteropServices;
using meldanix;

public class GeneralDataStore : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal GeneralDataStore(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GeneralDataStore obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GeneralDataStore() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          datastorecsharpPINVOKE.delete_GeneralDataStore(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Takes no path, so the file is chosen by native code. Both constructors produce an owned native
  /// store that Dispose deletes.
  /// </summary>
  public GeneralDataStore() : this(datastorecsharpPINVOKE.new_GeneralDataStore__SWIG_0(), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public GeneralDataStore(string dbFilePath) : this(datastorecsharpPINVOKE.new_GeneralDataStore__SWIG_1(dbFilePath), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// close is a native call separate from Dispose and leaves the handle set. Dispose is still
  /// needed to delete the native store object.
  /// </summary>
  public void close() {
    datastorecsharpPINVOKE.GeneralDataStore_close(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public int getVersion() {
    int ret = datastorecsharpPINVOKE.GeneralDataStore_getVersion(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isInitialized() {
    bool ret = datastorecsharpPINVOKE.GeneralDataStore_isInitialized(swigCPtr);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the reference's native pointer alongside the bool result, so any text comes back
  /// through errorMessage and not through the return value.
  /// </summary>
  public bool checkValidity(MeldanixStringReference errorMessage) {
    bool ret = datastorecsharpPINVOKE.GeneralDataStore_checkValidity(swigCPtr, MeldanixStringReference.getNativePtr(errorMessage));
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null log is passed as a zero pointer. A false return and a pending exception are separate
  /// outcomes, and only the second is thrown.
  /// </summary>
  public bool logOrUpdate(GenericLog log) {
    bool ret = datastorecsharpPINVOKE.GeneralDataStore_logOrUpdate(swigCPtr, GenericLog.getCPtr(log));
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned list is owned, so the caller must dispose it. A null filter reaches native code
  /// as a zero pointer, which is a different native call from the no-argument overload.
  /// </summary>
  public GenericLogList getLogs(GenericLogFilter filter) {
    GenericLogList ret = new GenericLogList(datastorecsharpPINVOKE.GeneralDataStore_getLogs__SWIG_0(swigCPtr, GenericLogFilter.getCPtr(filter)), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native entry point with no filter argument and returns an owned list.
  /// </summary>
  public GenericLogList getLogs() {
    GenericLogList ret = new GenericLogList(datastorecsharpPINVOKE.GeneralDataStore_getLogs__SWIG_1(swigCPtr), true);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getDBFilePath() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.GeneralDataStore_getDBFilePath(swigCPtr), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending)
      throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
