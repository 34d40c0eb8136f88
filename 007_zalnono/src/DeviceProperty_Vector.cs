namespace zalnono {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// SWIG std::vector wrapper over native DeviceProperty objects: Count, the indexer and foreach hand out
/// owning copies, so an element outlives the vector.
/// </summary>
public class DeviceProperty_Vector : IDisposable, global::System.Collections.Generic.IEnumerable<DeviceProperty> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DeviceProperty_Vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeviceProperty_Vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceProperty_Vector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_DeviceProperty_Vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = asapicsharpPINVOKE.DeviceProperty_Vector_size(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Add(DeviceProperty x) {
    asapicsharpPINVOKE.DeviceProperty_Vector_Add(swigCPtr, DeviceProperty.getCPtr(x));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private DeviceProperty getitemcopy(int index) {
    DeviceProperty ret = new DeviceProperty(asapicsharpPINVOKE.DeviceProperty_Vector_getitemcopy(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DeviceProperty_Vector() : this(asapicsharpPINVOKE.new_DeviceProperty_Vector__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeviceProperty_Vector(global::System.Collections.Generic.IEnumerable<DeviceProperty> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (DeviceProperty element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  public DeviceProperty this[int index] {
    get {
      if (index < 0 || index >= Count)
        throw new ArgumentOutOfRangeException("index");
      return getitemcopy(index);
    }
  }

  public global::System.Collections.Generic.IEnumerator<DeviceProperty> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return getitemcopy(i);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}
