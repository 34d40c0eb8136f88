/*
 * Holds a native error object that names a test and one of its parameters, built from two strings
 * or copied from another instance. Ownership, the pending-exception checks and the single release
 * in Dispose follow the same pattern as TestParameter.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class TestParameterNotPresent : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TestParameterNotPresent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TestParameterNotPresent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TestParameterNotPresent() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_TestParameterNotPresent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Both strings go to the native constructor as given. Any exception it leaves pending is thrown
  /// before the object can be used.
  /// </summary>
  public TestParameterNotPresent(string test, string parameter) : this(asapicsharpPINVOKE.new_TestParameterNotPresent__SWIG_0(test, parameter), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null other reaches the native copy constructor as a zero handle.
  /// </summary>
  public TestParameterNotPresent(TestParameterNotPresent other) : this(asapicsharpPINVOKE.new_TestParameterNotPresent__SWIG_1(TestParameterNotPresent.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
