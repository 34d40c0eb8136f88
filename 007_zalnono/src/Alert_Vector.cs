namespace zalnono {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// SWIG std::vector wrapper over native Alert objects: Count, the indexer and foreach hand out
/// owning copies, so an element outlives the vector.
/// </summary>
public class Alert_Vector : IDisposable, global::System.Collections.Generic.IEnumerable<Alert> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Alert_Vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Alert_Vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Alert_Vector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_Alert_Vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = asapicsharpPINVOKE.Alert_Vector_size(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Add(Alert x) {
    asapicsharpPINVOKE.Alert_Vector_Add(swigCPtr, Alert.getCPtr(x));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private Alert getitemcopy(int index) {
    Alert ret = new Alert(asapicsharpPINVOKE.Alert_Vector_getitemcopy(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Alert_Vector() : this(asapicsharpPINVOKE.new_Alert_Vector__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Alert_Vector(global::System.Collections.Generic.IEnumerable<Alert> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (Alert element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  public Alert this[int index] {
    get {
      if (index < 0 || index >= Count)
        throw new ArgumentOutOfRangeException("index");
      return getitemcopy(index);
    }
  }

  public global::System.Collections.Generic.IEnumerator<Alert> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return getitemcopy(i);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}
