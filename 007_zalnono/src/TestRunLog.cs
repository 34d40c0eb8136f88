/*
 * Wraps a native test-run log behind a handle and reads its fields through native calls. Every
 * accessor passes the stored handle to a native function, then throws any exception left pending
 * by that call before returning, so a caller gets either a value or an exception. Accessors for
 * strings, device type, result, time, event logs and tip logs build a fresh wrapper that owns its
 * native object. The two count methods give the bounds for the indexed accessors, and Dispose
 * releases the native log at most once, and only when this wrapper owns it.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class TestRunLog : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call, so the finalizer
  /// cannot release the native log in the middle of one; a zero handle marks a disposed or null
  /// wrapper.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native log; it is cleared before the delete so a second
  /// Dispose cannot delete again.
  /// </summary>
  protected bool swigCMemOwn;

  internal TestRunLog(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so a null wrapper reaches native code as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(TestRunLog obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TestRunLog() {
    Dispose();
  }

  /// <summary>
  /// Runs from explicit calls and from the finalizer; the lock serialises them, and once the handle
  /// is zeroed any later call only suppresses finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_TestRunLog(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string testName() {
    // The native string result goes into a helper with ownership set to true and is converted to a
    // managed string.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestRunLog_testName(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string deviceName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestRunLog_deviceName(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string testGuid() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestRunLog_testGuid(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string deviceGuid() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestRunLog_deviceGuid(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string errorCode() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestRunLog_errorCode(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DeviceCapability deviceType() {
    DeviceCapability ret = new DeviceCapability(asapicsharpPINVOKE.TestRunLog_deviceType(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestResult result() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestRunLog_result(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime timeStamp() {
    // This DateTime is built from a native pointer and an ownership flag, so it is the wrapper
    // type from this namespace, not System.DateTime.
    DateTime ret = new DateTime(asapicsharpPINVOKE.TestRunLog_timeStamp(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint pass() {
    uint ret = asapicsharpPINVOKE.TestRunLog_pass(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long testId() {
    long ret = asapicsharpPINVOKE.TestRunLog_testId(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint testRunEventLogCount() {
    uint ret = asapicsharpPINVOKE.TestRunLog_testRunEventLogCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// testRunEventLogCount gives the bound to loop against; each call returns a new owning wrapper,
  /// even for an index already read, so each one should be disposed.
  /// </summary>
  public TestRunEventLog testRunEventLogAtIndex(uint index) {
    TestRunEventLog ret = new TestRunEventLog(asapicsharpPINVOKE.TestRunLog_testRunEventLogAtIndex(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint testRunTipLogCount() {
    uint ret = asapicsharpPINVOKE.TestRunLog_testRunTipLogCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TipLog testRunTipLogAtIndex(uint index) {
    TipLog ret = new TipLog(asapicsharpPINVOKE.TestRunLog_testRunTipLogAtIndex(swigCPtr, index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native log from other through native code and takes ownership of it; a null
  /// other is passed as a zero handle.
  /// </summary>
  public TestRunLog(TestRunLog other) : this(asapicsharpPINVOKE.new_TestRunLog(TestRunLog.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
