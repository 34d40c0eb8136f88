/*
 * Wraps one native file record holding a key, a name, creation, last-access and last-write times,
 * an attribute word and a size. Every property forwards to DiskScannerCSharpPINVOKE on each
 * access, so reading a field twice makes two native calls. Instances come either from the public
 * constructor, which owns the record, or from FileAttributeArray.GetAt, which does not.
 */
namespace libDiskScanner {

using System;
using System.Runtime.InteropServices;

public class FileAttribute : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FileAttribute(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FileAttribute obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FileAttribute() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native record only if this wrapper owns it. Wrappers from FileAttributeArray.GetAt
  /// have ownership false, so disposing them calls no delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DiskScannerCSharpPINVOKE.delete_FileAttribute(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public long m_key {
    set {
      DiskScannerCSharpPINVOKE.FileAttribute_m_key_set(swigCPtr, value);
    } 
    get {
      long ret = DiskScannerCSharpPINVOKE.FileAttribute_m_key_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_std__wstring m_fileName {
    set {
      DiskScannerCSharpPINVOKE.FileAttribute_m_fileName_set(swigCPtr, SWIGTYPE_p_std__wstring.getCPtr(value));
      if (DiskScannerCSharpPINVOKE.SWIGPendingException.Pending) throw DiskScannerCSharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The name comes back as an owning wstring wrapper. A pending native exception is thrown
      // after the wrapper is built.
      SWIGTYPE_p_std__wstring ret = new SWIGTYPE_p_std__wstring(DiskScannerCSharpPINVOKE.FileAttribute_m_fileName_get(swigCPtr), true);
      if (DiskScannerCSharpPINVOKE.SWIGPendingException.Pending) throw DiskScannerCSharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Returns the name as a .NET string via meldanix.MeldanixStringHelper.
  /// </summary>
  public string GetFileName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(DiskScannerCSharpPINVOKE.FileAttribute_GetFileName(swigCPtr), true).ToString();
    return ret;
  }

  public FileTime m_ftLastAccess {
    set {
      DiskScannerCSharpPINVOKE.FileAttribute_m_ftLastAccess_set(swigCPtr, FileTime.getCPtr(value));
    } 
    get {
      IntPtr cPtr = DiskScannerCSharpPINVOKE.FileAttribute_m_ftLastAccess_get(swigCPtr);
      // A zero pointer becomes null. The returned FileTime never deletes native memory on Dispose.
      FileTime ret = (cPtr == IntPtr.Zero) ? null : new FileTime(cPtr, false);
      return ret;
    } 
  }

  public FileTime m_ftCreation {
    set {
      DiskScannerCSharpPINVOKE.FileAttribute_m_ftCreation_set(swigCPtr, FileTime.getCPtr(value));
    } 
    get {
      IntPtr cPtr = DiskScannerCSharpPINVOKE.FileAttribute_m_ftCreation_get(swigCPtr);
      FileTime ret = (cPtr == IntPtr.Zero) ? null : new FileTime(cPtr, false);
      return ret;
    } 
  }

  public FileTime m_ftLastWrite {
    set {
      DiskScannerCSharpPINVOKE.FileAttribute_m_ftLastWrite_set(swigCPtr, FileTime.getCPtr(value));
    } 
    get {
      IntPtr cPtr = DiskScannerCSharpPINVOKE.FileAttribute_m_ftLastWrite_get(swigCPtr);
      FileTime ret = (cPtr == IntPtr.Zero) ? null : new FileTime(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Raw 32-bit attribute word, passed unchanged in both directions; no flags are decoded here.
  /// </summary>
  public uint m_Attributes {
    set {
      DiskScannerCSharpPINVOKE.FileAttribute_m_Attributes_set(swigCPtr, value);
    } 
    get {
      uint ret = DiskScannerCSharpPINVOKE.FileAttribute_m_Attributes_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Unsigned 64-bit, so a size can never read as negative on the managed side.
  /// </summary>
  public ulong m_fileSize {
    set {
      DiskScannerCSharpPINVOKE.FileAttribute_m_fileSize_set(swigCPtr, value);
    } 
    get {
      ulong ret = DiskScannerCSharpPINVOKE.FileAttribute_m_fileSize_get(swigCPtr);
      return ret;
    } 
  }

  public FileAttribute() : this(DiskScannerCSharpPINVOKE.new_FileAttribute(), true) {
  }

}

}
