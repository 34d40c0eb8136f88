/*
 * Wraps a native test parameter behind a handle. Each accessor passes the stored pointer to an
 * asapicsharpPINVOKE entry point, then rethrows any exception the native side left pending before
 * returning. Strings come back through meldanix.MeldanixStringHelper and are converted with ToString, while
 * DataType, Value and ParameterSource results are wrapped in new objects. Native memory is freed
 * once, by Dispose or by the finalizer, and only when this wrapper owns it. After disposal the
 * handle is zero, so later calls pass a null pointer to the native side.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class TestParameter : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each P/Invoke call, so the finalizer
  /// cannot free the native object while a call is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. The public constructors set it, the
  /// internal constructor takes it from the caller, and Dispose clears it before deleting.
  /// </summary>
  protected bool swigCMemOwn;

  internal TestParameter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so setValue and the copy constructor can pass a missing
  /// argument without dereferencing it.
  /// </summary>
  internal static HandleRef getCPtr(TestParameter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TestParameter() {
    Dispose();
  }

  /// <summary>
  /// The lock keeps a concurrent Dispose and finalizer from both deleting. Clearing the flag and
  /// zeroing the handle make a second call do nothing except suppress finalization again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_TestParameter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public TestParameter() : this(asapicsharpPINVOKE.new_TestParameter__SWIG_0(), true) {
    // Every native call is followed by this check. An exception recorded during the call is
    // removed and thrown here, so a caller never receives the result of a failed call.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isValid() {
    bool ret = asapicsharpPINVOKE.TestParameter_isValid(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string key() {
    // The helper is given the native string with the flag true, and its ToString yields the
    // managed string that is returned.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestParameter_key(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DataType type() {
    // Each call builds a new DataType wrapper with the ownership flag set, the same way value()
    // and valueSource() build theirs.
    DataType ret = new DataType(asapicsharpPINVOKE.TestParameter_type(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string localizedName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestParameter_localizedName(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string localizedDescription() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestParameter_localizedDescription(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint priority() {
    uint ret = asapicsharpPINVOKE.TestParameter_priority(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Value value() {
    Value ret = new Value(asapicsharpPINVOKE.TestParameter_value(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native call's boolean unchanged. The overload without verify calls its own native
  /// entry point instead of supplying a default value here.
  /// </summary>
  public bool setValue(Value value, bool verify) {
    bool ret = asapicsharpPINVOKE.TestParameter_setValue__SWIG_0(swigCPtr, Value.getCPtr(value), verify);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool setValue(Value value) {
    bool ret = asapicsharpPINVOKE.TestParameter_setValue__SWIG_1(swigCPtr, Value.getCPtr(value));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// indent and smallVersion go straight to the native side. The shorter overloads call separate
  /// entry points rather than filling in defaults.
  /// </summary>
  public string toString(uint indent, bool smallVersion) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestParameter_toString__SWIG_0(swigCPtr, indent, smallVersion), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString(uint indent) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestParameter_toString__SWIG_1(swigCPtr, indent), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestParameter_toString__SWIG_2(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ParameterSource valueSource() {
    ParameterSource ret = new ParameterSource(asapicsharpPINVOKE.TestParameter_valueSource(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copies through the native copy constructor using other's pointer. A null other is sent as a
  /// zero handle.
  /// </summary>
  public TestParameter(TestParameter other) : this(asapicsharpPINVOKE.new_TestParameter__SWIG_1(TestParameter.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
