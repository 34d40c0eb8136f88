/*
 * Wraps a native list of test-run logs, giving its count and an owning TestRunLog wrapper per
 * index, and deletes the list on Dispose when it owns it.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class TestRunResultLogList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TestRunResultLogList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TestRunResultLogList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TestRunResultLogList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_TestRunResultLogList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public uint testRunLogCount() {
    uint ret = asapicsharpPINVOKE.TestRunResultLogList_testRunLogCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Use testRunLogCount as the loop bound; each call returns a new wrapper owning its own native
  /// log, so every one, including repeats of the same index, should be disposed.
  /// </summary>
  public TestRunLog testRunLogAtIndex(uint index) {
    TestRunLog ret = new TestRunLog(asapicsharpPINVOKE.TestRunResultLogList_testRunLogAtIndex(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copies other through native code into a list this wrapper owns; a null other is passed as a
  /// zero handle.
  /// </summary>
  public TestRunResultLogList(TestRunResultLogList other) : this(asapicsharpPINVOKE.new_TestRunResultLogList(TestRunResultLogList.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
