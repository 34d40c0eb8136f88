/*
 * Wraps a native table list behind a HandleRef and forwards sizing, indexing and assignment to
 * native calls. After each call, any exception the native side left pending is rethrown. Lists
 * made by the public constructors own their native memory and free it on Dispose or finalization.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class TableList : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. Wrappers built with false only borrow the
  /// pointer.
  /// </summary>
  protected bool swigCMemOwn;

  internal TableList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native code receives a null pointer instead of the
  /// call failing here.
  /// </summary>
  internal static HandleRef getCPtr(TableList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TableList() {
    Dispose();
  }

  /// <summary>
  /// The owner flag is cleared and the handle zeroed, so a second Dispose or a later finalizer does
  /// nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_TableList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public TableList(TableList arg0) : this(asapicsharpPINVOKE.new_TableList__SWIG_0(TableList.getCPtr(arg0)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public TableList() : this(asapicsharpPINVOKE.new_TableList__SWIG_1(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper is built with ownership false, so disposing it never frees native memory.
  /// </summary>
  public TableList operatorAssign(TableList arg0) {
    TableList ret = new TableList(asapicsharpPINVOKE.TableList_operatorAssign(swigCPtr, TableList.getCPtr(arg0)), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort size() {
    ushort ret = asapicsharpPINVOKE.TableList_size(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned Table is built with ownership false. Range checking of tableId is left to the
  /// native call, whose pending exception is thrown before returning.
  /// </summary>
  public Table getIndex(ushort tableId) {
    Table ret = new Table(asapicsharpPINVOKE.TableList_getIndex(swigCPtr, tableId), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
