/*
 * Wraps one node of a scanned folder tree: its depth, key, name, totals of files, size and
 * directories, its own file list and its child folders. Children come from m_folderArray, and each
 * element is again a FolderData. A full walk therefore recurses through m_folderArray.GetAt(i) for
 * i from 0 to Length() - 1 and reads files through m_fileArray the same way. Every wrapper met
 * during such a walk is non-owning, so disposing it frees nothing.
 */
namespace libDiskScanner {

using System;
using System.Runtime.InteropServices;

public class FolderData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FolderData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FolderData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FolderData() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DiskScannerCSharpPINVOKE.delete_FolderData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public FolderData() : this(DiskScannerCSharpPINVOKE.new_FolderData(), true) {
  }

  public int m_depth {
    set {
      DiskScannerCSharpPINVOKE.FolderData_m_depth_set(swigCPtr, value);
    } 
    get {
      int ret = DiskScannerCSharpPINVOKE.FolderData_m_depth_get(swigCPtr);
      return ret;
    } 
  }

  public long m_key {
    set {
      DiskScannerCSharpPINVOKE.FolderData_m_key_set(swigCPtr, value);
    } 
    get {
      long ret = DiskScannerCSharpPINVOKE.FolderData_m_key_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Totals are signed 64-bit, unlike the unsigned sizes in FileAttribute and
  /// DiskScannerObserverData, so adding a ulong file size to them needs an explicit cast.
  /// </summary>
  public long m_totalFileCountUnderMe {
    set {
      DiskScannerCSharpPINVOKE.FolderData_m_totalFileCountUnderMe_set(swigCPtr, value);
    } 
    get {
      long ret = DiskScannerCSharpPINVOKE.FolderData_m_totalFileCountUnderMe_get(swigCPtr);
      return ret;
    } 
  }

  public long m_totalFileSizeUnderMe {
    set {
      DiskScannerCSharpPINVOKE.FolderData_m_totalFileSizeUnderMe_set(swigCPtr, value);
    } 
    get {
      long ret = DiskScannerCSharpPINVOKE.FolderData_m_totalFileSizeUnderMe_get(swigCPtr);
      return ret;
    } 
  }

  public long m_totalDirectoriesUnderMe {
    set {
      DiskScannerCSharpPINVOKE.FolderData_m_totalDirectoriesUnderMe_set(swigCPtr, value);
    } 
    get {
      long ret = DiskScannerCSharpPINVOKE.FolderData_m_totalDirectoriesUnderMe_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_std__wstring m_Name {
    set {
      DiskScannerCSharpPINVOKE.FolderData_m_Name_set(swigCPtr, SWIGTYPE_p_std__wstring.getCPtr(value));
      if (DiskScannerCSharpPINVOKE.SWIGPendingException.Pending) throw DiskScannerCSharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // Returns an owning wstring wrapper. A native error raised during the read is rethrown after
      // the wrapper is built.
      SWIGTYPE_p_std__wstring ret = new SWIGTYPE_p_std__wstring(DiskScannerCSharpPINVOKE.FolderData_m_Name_get(swigCPtr), true);
      if (DiskScannerCSharpPINVOKE.SWIGPendingException.Pending) throw DiskScannerCSharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Gives the folder name as a .NET string through meldanix.MeldanixStringHelper.
  /// </summary>
  public string GetDirectoryName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(DiskScannerCSharpPINVOKE.FolderData_GetDirectoryName(swigCPtr), true).ToString();
    return ret;
  }

  public FileAttributeArray m_fileArray {
    set {
      DiskScannerCSharpPINVOKE.FolderData_m_fileArray_set(swigCPtr, FileAttributeArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = DiskScannerCSharpPINVOKE.FolderData_m_fileArray_get(swigCPtr);
      // Null means the native field holds a zero pointer, so check for null before calling
      // Length().
      FileAttributeArray ret = (cPtr == IntPtr.Zero) ? null : new FileAttributeArray(cPtr, false);
      return ret;
    } 
  }

  public FolderDataArray m_folderArray {
    set {
      DiskScannerCSharpPINVOKE.FolderData_m_folderArray_set(swigCPtr, FolderDataArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = DiskScannerCSharpPINVOKE.FolderData_m_folderArray_get(swigCPtr);
      // The child list holds the same FolderData type, which is what makes the structure a tree.
      FolderDataArray ret = (cPtr == IntPtr.Zero) ? null : new FolderDataArray(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Neither this nor DeleteFileAttributes updates managed wrappers, so FolderData or FileAttribute
  /// wrappers already obtained keep their old native pointers.
  /// </summary>
  public void DeleteFolderData() {
    DiskScannerCSharpPINVOKE.FolderData_DeleteFolderData(swigCPtr);
  }

  public void DeleteFileAttributes() {
    DiskScannerCSharpPINVOKE.FolderData_DeleteFileAttributes(swigCPtr);
  }

}

}
