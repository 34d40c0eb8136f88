/*
 * Wraps a native list of FolderData children, read with GetAt over indexes 0 to Length() - 1 and
 * extended with Add. FolderData.m_folderArray returns one of these for each node.
 */
namespace libDiskScanner {

using System;
using System.Runtime.InteropServices;

public class FolderDataArray : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FolderDataArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FolderDataArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FolderDataArray() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DiskScannerCSharpPINVOKE.delete_FolderDataArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public FolderDataArray() : this(DiskScannerCSharpPINVOKE.new_FolderDataArray(), true) {
  }

  public uint Length() {
    uint ret = DiskScannerCSharpPINVOKE.FolderDataArray_Length(swigCPtr);
    return ret;
  }

  public FolderData GetAt(uint index) {
    // Two calls give two distinct managed wrappers, and neither owns the native folder, so
    // disposing either deletes nothing.
    IntPtr cPtr = DiskScannerCSharpPINVOKE.FolderDataArray_GetAt(swigCPtr, index);
    FolderData ret = (cPtr == IntPtr.Zero) ? null : new FolderData(cPtr, false);
    return ret;
  }

  public void Add(FolderData item) {
    // Null becomes a zero pointer through FolderData.getCPtr.
    DiskScannerCSharpPINVOKE.FolderDataArray_Add(swigCPtr, FolderData.getCPtr(item));
  }

  public void MakeMemory() {
    DiskScannerCSharpPINVOKE.FolderDataArray_MakeMemory(swigCPtr);
  }

}

}
