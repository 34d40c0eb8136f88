/*
 * Wraps the native scan-result record that NamedDiskScannerObserver.ReceiveData delivers. It
 * exposes the record's key, file count, size, drive letter, folder tree, drive-level file list and
 * two memory-manager handles. Every getter and setter calls DiskScannerCSharpPINVOKE with the
 * wrapped pointer, so nothing is cached on the managed side. Object-typed getters return
 * non-owning wrappers.
 */
namespace libDiskScanner {

using System;
using System.Runtime.InteropServices;

public class DiskScannerObserverData : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable until each P/Invoke call that uses the pointer returns.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when Dispose must delete the native object. Wrappers made by the observer callback
  /// or by the getters start false.
  /// </summary>
  protected bool swigCMemOwn;

  internal DiskScannerObserverData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so assigning null to a property passes a null native
  /// pointer instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(DiskScannerObserverData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DiskScannerObserverData() {
    Dispose();
  }

  /// <summary>
  /// The flag is cleared before the delete and the handle is zeroed, so a second call, including
  /// the finalizer's, deletes nothing. After this, every property call passes a zero handle to
  /// native code.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DiskScannerCSharpPINVOKE.delete_DiskScannerObserverData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// False makes Dispose leave the native object alive, and true makes Dispose delete it. Exactly
  /// one side must end up owning it.
  /// </summary>
  public void setMemOwn(bool own) {
    swigCMemOwn = own;
  }

  public DiskScannerObserverData() : this(DiskScannerCSharpPINVOKE.new_DiskScannerObserverData(), true) {
  }

  public long m_key {
    set {
      DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_key_set(swigCPtr, value);
    } 
    get {
      long ret = DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_key_get(swigCPtr);
      return ret;
    } 
  }

  public ulong m_FileCount {
    set {
      DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_FileCount_set(swigCPtr, value);
    } 
    get {
      ulong ret = DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_FileCount_get(swigCPtr);
      return ret;
    } 
  }

  public ulong m_FileSize {
    set {
      DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_FileSize_set(swigCPtr, value);
    } 
    get {
      ulong ret = DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_FileSize_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_std__wstring m_DriveLetter {
    set {
      DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_DriveLetter_set(swigCPtr, SWIGTYPE_p_std__wstring.getCPtr(value));
      if (DiskScannerCSharpPINVOKE.SWIGPendingException.Pending) throw DiskScannerCSharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The wstring wrapper is built with ownership true, unlike the object-typed getters. A
      // native error recorded during the read is rethrown here.
      SWIGTYPE_p_std__wstring ret = new SWIGTYPE_p_std__wstring(DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_DriveLetter_get(swigCPtr), true);
      if (DiskScannerCSharpPINVOKE.SWIGPendingException.Pending) throw DiskScannerCSharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Returns the drive letter as a .NET string through meldanix.MeldanixStringHelper, instead of
  /// the opaque wrapper that m_DriveLetter returns.
  /// </summary>
  public string GetDriveLetter() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(DiskScannerCSharpPINVOKE.DiskScannerObserverData_GetDriveLetter(swigCPtr), true).ToString();
    return ret;
  }

  public FolderData m_Directory {
    set {
      DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_Directory_set(swigCPtr, FolderData.getCPtr(value));
    } 
    get {
      IntPtr cPtr = DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_Directory_get(swigCPtr);
      // A zero pointer yields null. Otherwise ownership is false, so disposing the result never
      // deletes the native folder.
      FolderData ret = (cPtr == IntPtr.Zero) ? null : new FolderData(cPtr, false);
      return ret;
    } 
  }

  public FileAttributeArray m_DriveFileArray {
    set {
      DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_DriveFileArray_set(swigCPtr, FileAttributeArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_DriveFileArray_get(swigCPtr);
      FileAttributeArray ret = (cPtr == IntPtr.Zero) ? null : new FileAttributeArray(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_LargeMemoryManagerT_FolderData_t m_folderMemory {
    set {
      DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_folderMemory_set(swigCPtr, SWIGTYPE_p_LargeMemoryManagerT_FolderData_t.getCPtr(value));
    } 
    get {
      IntPtr cPtr = DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_folderMemory_get(swigCPtr);
      SWIGTYPE_p_LargeMemoryManagerT_FolderData_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_LargeMemoryManagerT_FolderData_t(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_LargeMemoryManagerT_FileAttribute_t m_fileMemory {
    set {
      DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_fileMemory_set(swigCPtr, SWIGTYPE_p_LargeMemoryManagerT_FileAttribute_t.getCPtr(value));
    } 
    get {
      IntPtr cPtr = DiskScannerCSharpPINVOKE.DiskScannerObserverData_m_fileMemory_get(swigCPtr);
      SWIGTYPE_p_LargeMemoryManagerT_FileAttribute_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_LargeMemoryManagerT_FileAttribute_t(cPtr, false);
      return ret;
    } 
  }

}

}
