namespace zalnono {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// SWIG std::vector wrapper over native Test objects: Count, the indexer and foreach hand out
/// owning copies, so an element outlives the vector.
/// </summary>
public class Test_Vector : IDisposable, global::System.Collections.Generic.IEnumerable<Test> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Test_Vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Test_Vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Test_Vector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_Test_Vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = asapicsharpPINVOKE.Test_Vector_size(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Add(Test x) {
    asapicsharpPINVOKE.Test_Vector_Add(swigCPtr, Test.getCPtr(x));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private Test getitemcopy(int index) {
    Test ret = new Test(asapicsharpPINVOKE.Test_Vector_getitemcopy(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Test_Vector() : this(asapicsharpPINVOKE.new_Test_Vector__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Test_Vector(global::System.Collections.Generic.IEnumerable<Test> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (Test element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  public Test this[int index] {
    get {
      if (index < 0 || index >= Count)
        throw new ArgumentOutOfRangeException("index");
      return getitemcopy(index);
    }
  }

  public global::System.Collections.Generic.IEnumerator<Test> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return getitemcopy(i);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}
