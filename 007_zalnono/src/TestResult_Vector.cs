namespace zalnono {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// SWIG std::vector wrapper over native TestResult objects: Count, the indexer and foreach hand out
/// owning copies, so an element outlives the vector.
/// </summary>
public class TestResult_Vector : IDisposable, global::System.Collections.Generic.IEnumerable<TestResult> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TestResult_Vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TestResult_Vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TestResult_Vector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_TestResult_Vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = asapicsharpPINVOKE.TestResult_Vector_size(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Add(TestResult x) {
    asapicsharpPINVOKE.TestResult_Vector_Add(swigCPtr, TestResult.getCPtr(x));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private TestResult getitemcopy(int index) {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_Vector_getitemcopy(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestResult_Vector() : this(asapicsharpPINVOKE.new_TestResult_Vector__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public TestResult_Vector(global::System.Collections.Generic.IEnumerable<TestResult> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (TestResult element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  public TestResult this[int index] {
    get {
      if (index < 0 || index >= Count)
        throw new ArgumentOutOfRangeException("index");
      return getitemcopy(index);
    }
  }

  public global::System.Collections.Generic.IEnumerator<TestResult> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return getitemcopy(i);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}
