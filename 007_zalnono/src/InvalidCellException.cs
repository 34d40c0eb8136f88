/*
 * Wraps a native object that describes a bad table cell, addressed either by row and column or by
 * a single cell index. It is a disposable wrapper whose only base is IDisposable, not
 * System.Exception.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class InvalidCellException : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal InvalidCellException(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(InvalidCellException obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~InvalidCellException() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object once, and only when this wrapper owns it. Later calls and the
  /// finalizer find a zero handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_InvalidCellException(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// row and column are ushort, so each is limited to 0 through 65535. The table is passed by
  /// pointer, and a null table becomes a zero handle.
  /// </summary>
  public InvalidCellException(Table tbl, ushort row, ushort column) : this(asapicsharpPINVOKE.new_InvalidCellException__SWIG_0(Table.getCPtr(tbl), row, column), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload addresses the cell by one uint index instead of a row and column.
  /// </summary>
  public InvalidCellException(Table tbl, uint cellIndex) : this(asapicsharpPINVOKE.new_InvalidCellException__SWIG_1(Table.getCPtr(tbl), cellIndex), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public InvalidCellException(InvalidCellException other) : this(asapicsharpPINVOKE.new_InvalidCellException__SWIG_2(InvalidCellException.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
