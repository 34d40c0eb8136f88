/*
 * Wraps a native list of FileAttribute records. Callers read it by calling GetAt for indexes 0 to
 * Length() - 1 and can append with Add.
 */
namespace libDiskScanner {

using System;
using System.Runtime.InteropServices;

public class FileAttributeArray : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FileAttributeArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FileAttributeArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FileAttributeArray() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DiskScannerCSharpPINVOKE.delete_FileAttributeArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public FileAttributeArray() : this(DiskScannerCSharpPINVOKE.new_FileAttributeArray(), true) {
  }

  public uint Length() {
    uint ret = DiskScannerCSharpPINVOKE.FileAttributeArray_Length(swigCPtr);
    return ret;
  }

  public FileAttribute GetAt(uint index) {
    // Each call builds a fresh non-owning FileAttribute, so disposing it deletes nothing. A zero
    // pointer from native code comes back as null.
    IntPtr cPtr = DiskScannerCSharpPINVOKE.FileAttributeArray_GetAt(swigCPtr, index);
    FileAttribute ret = (cPtr == IntPtr.Zero) ? null : new FileAttribute(cPtr, false);
    return ret;
  }

  public void Add(FileAttribute item) {
    // A null item passes a zero pointer to native code.
    DiskScannerCSharpPINVOKE.FileAttributeArray_Add(swigCPtr, FileAttribute.getCPtr(item));
  }

  public void MakeMemory() {
    DiskScannerCSharpPINVOKE.FileAttributeArray_MakeMemory(swigCPtr);
  }

}

}
