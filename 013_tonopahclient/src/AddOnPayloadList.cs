/*
 * Wraps a native list of AddOnPayload records, addressed by uint index or by uuid. Elements read
 * with get come back as non-owning wrappers. add and insertOrUpdate pass the caller's payload by
 * pointer, and the caller's wrapper keeps owning its own native object. The list can be built
 * empty or from another list, and is disposed like the other wrappers.
 */
namespace tonopahclient {

using System;
using System.Runtime.InteropServices;

public class AddOnPayloadList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AddOnPayloadList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AddOnPayloadList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AddOnPayloadList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_AddOnPayloadList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = tonopahclientcsharpPINVOKE.AddOnPayloadList_size(swigCPtr);
    return ret;
  }

  public void clear() {
    tonopahclientcsharpPINVOKE.AddOnPayloadList_clear(swigCPtr);
  }

  public AddOnPayload get(uint index) {
    // False marks the returned wrapper as non-owning. It holds no reference to this list, so keep
    // the list referenced while using the element. The index goes to native code with no bounds
    // check here.
    AddOnPayload ret = new AddOnPayload(tonopahclientcsharpPINVOKE.AddOnPayloadList_get__SWIG_0(swigCPtr, index), false);
    return ret;
  }

  public void add(AddOnPayload record) {
    tonopahclientcsharpPINVOKE.AddOnPayloadList_add(swigCPtr, AddOnPayload.getCPtr(record));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void remove(uint index) {
    // The index goes to native code unchecked, and no pending-exception check follows.
    tonopahclientcsharpPINVOKE.AddOnPayloadList_remove(swigCPtr, index);
  }

  public int indexOfUuid(string uuid) {
    // Returns a signed int, unlike size(). Native code decides what a uuid that is not present
    // yields.
    int ret = tonopahclientcsharpPINVOKE.AddOnPayloadList_indexOfUuid(swigCPtr, uuid);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void insertOrUpdate(AddOnPayload arg0) {
    // The payload is passed by pointer, and native code decides whether it is inserted or updated.
    tonopahclientcsharpPINVOKE.AddOnPayloadList_insertOrUpdate(swigCPtr, AddOnPayload.getCPtr(arg0));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public AddOnPayloadList() : this(tonopahclientcsharpPINVOKE.new_AddOnPayloadList__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a new owned native list from other's pointer. A null other passes a zero pointer.
  /// </summary>
  public AddOnPayloadList(AddOnPayloadList other) : this(tonopahclientcsharpPINVOKE.new_AddOnPayloadList__SWIG_1(AddOnPayloadList.getCPtr(other)), true) {
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
