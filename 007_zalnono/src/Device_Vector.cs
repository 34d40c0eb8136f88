namespace zalnono {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// SWIG std::vector wrapper over native Device objects: Count, the indexer and foreach hand out
/// owning copies, so an element outlives the vector.
/// </summary>
public class Device_Vector : IDisposable, global::System.Collections.Generic.IEnumerable<Device> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Device_Vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Device_Vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Device_Vector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_Device_Vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = asapicsharpPINVOKE.Device_Vector_size(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Add(Device x) {
    asapicsharpPINVOKE.Device_Vector_Add(swigCPtr, Device.getCPtr(x));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private Device getitemcopy(int index) {
    Device ret = new Device(asapicsharpPINVOKE.Device_Vector_getitemcopy(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Device_Vector() : this(asapicsharpPINVOKE.new_Device_Vector__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Device_Vector(global::System.Collections.Generic.IEnumerable<Device> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (Device element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  public Device this[int index] {
    get {
      if (index < 0 || index >= Count)
        throw new ArgumentOutOfRangeException("index");
      return getitemcopy(index);
    }
  }

  public global::System.Collections.Generic.IEnumerator<Device> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return getitemcopy(i);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}
