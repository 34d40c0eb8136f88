namespace zalnono {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// One cell of a Table: its value, its position and how many rows and columns it spans.
/// </summary>
public class TableCell : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TableCell(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TableCell obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TableCell() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_TableCell(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Value getValue() {
    Value ret = new Value(asapicsharpPINVOKE.TableCell_getValue(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort getRow() {
    ushort ret = asapicsharpPINVOKE.TableCell_getRow(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort getColumn() {
    ushort ret = asapicsharpPINVOKE.TableCell_getColumn(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort getRowSpan() {
    ushort ret = asapicsharpPINVOKE.TableCell_getRowSpan(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort getColSpan() {
    ushort ret = asapicsharpPINVOKE.TableCell_getColSpan(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
