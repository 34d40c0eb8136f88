/*
 * Wraps a native list of device properties, created from a property pointer array or from another
 * list, with size, get and remove forwarded through the stored handle. The wrapper deletes the
 * native list once, on Dispose or finalization, and only if it was created as owner. Any pending
 * native exception is rethrown after each call.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class DevicePropertyList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DevicePropertyList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DevicePropertyList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DevicePropertyList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Both conditions must hold: a list wrapped with ownership false is only detached here,
      // never deleted.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_DevicePropertyList(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public DevicePropertyList(SWIGTYPE_p_meldanix__api__PropertyPtrArray arg0) : this(asapicsharpPINVOKE.new_DevicePropertyList__SWIG_0(SWIGTYPE_p_meldanix__api__PropertyPtrArray.getCPtr(arg0)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint size() {
    uint ret = asapicsharpPINVOKE.DevicePropertyList_size(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DeviceProperty get(uint index) {
    IntPtr cPtr = asapicsharpPINVOKE.DevicePropertyList_get(swigCPtr, index);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    // Zero means null; otherwise the new DeviceProperty is created with true, and only after the
    // pending-exception check has passed.
    DeviceProperty ret = (cPtr == IntPtr.Zero) ? null : new DeviceProperty(cPtr, true);
    return ret;
  }

  public void remove(uint index) {
    asapicsharpPINVOKE.DevicePropertyList_remove(swigCPtr, index);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null other passes a zero pointer to the native constructor, and the new list is owned by
  /// this wrapper.
  /// </summary>
  public DevicePropertyList(DevicePropertyList other) : this(asapicsharpPINVOKE.new_DevicePropertyList__SWIG_1(DevicePropertyList.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
