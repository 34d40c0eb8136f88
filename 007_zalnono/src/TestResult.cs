/*
 * Wraps a native test-outcome object behind a managed handle, so .NET code can create an outcome
 * from an enum, a name, an index, another outcome or a named factory. Callers can then read its
 * number, text, localized name and priority, compare outcomes, and merge many into one. Every call
 * passes the stored handle through the P/Invoke layer, then checks the pending-exception flag and
 * rethrows any error the native side left there. Objects made here own their native memory and
 * free it in Dispose or the finalizer; objects built through the internal constructor without
 * ownership only drop the handle. After Dispose the handle is zero, so later calls pass a null
 * pointer to native code.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Instances hold no managed state beyond the handle and the ownership flag, so every value is read
/// from the native object on each call and nothing is cached.
/// </summary>
public class TestResult : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper and keeps the wrapper reachable until a
  /// P/Invoke call that receives it returns, so the finalizer cannot free the native object in the
  /// middle of that call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; Dispose clears it before the delete, so
  /// a repeated Dispose or the finalizer never deletes the same pointer twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; pass cMemoryOwn false when another object owns it,
  /// otherwise this wrapper deletes it on disposal. Every public constructor and factory in this
  /// class passes true.
  /// </summary>
  internal TestResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Static so that a null wrapper maps to a zero handle instead of throwing; operatorEquals,
  /// overallResult and the copy constructor call it on their arguments, so a null argument reaches
  /// native code as a null pointer.
  /// </summary>
  public static HandleRef getCPtr(TestResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization; it then
  /// releases an owned native object from the finalizer thread.
  /// </summary>
  ~TestResult() {
    Dispose();
  }

  /// <summary>
  /// Idempotent: the first call deletes an owned native object and zeroes the handle, and any later
  /// call finds the zero handle and only suppresses finalization again.
  /// </summary>
  public virtual void Dispose() {
    // The lock serializes concurrent Dispose calls, so the ownership flag and the handle are
    // checked and cleared together.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete, so even if that delete throws, a later
          // Dispose skips the delete and only zeroes the handle.
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_TestResult(swigCPtr);
        }
        // The handle is zeroed for owned and borrowed pointers alike, so the wrapper drops its
        // reference whether or not it deleted the object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The enum goes across as its int position, so TestResult_ENUM must match the native numbering;
  /// for example PASS_VAL is sent as 46. If the native side reports an error, the throw happens
  /// after the owned wrapper already exists, and its finalizer still frees the native object.
  /// </summary>
  public TestResult(TestResult.TestResult_ENUM enum_val) : this(asapicsharpPINVOKE.new_TestResult__SWIG_0((int)enum_val), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Casts the native int straight to TestResult_ENUM with no range check, so any number comes back
  /// as an enum value; 49 reads as TestResult_MAX or TestResult_UNDEFINED, which share that number.
  /// </summary>
  public TestResult.TestResult_ENUM enumValue() {
    TestResult.TestResult_ENUM ret = (TestResult.TestResult_ENUM)asapicsharpPINVOKE.TestResult_enumValue(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This class defines no == operator and no Equals override, so C# == between two wrappers
  /// compares references. Two separate PASS() calls give distinct wrappers, and only this method
  /// asks the native side to compare them.
  /// </summary>
  public bool operatorEquals(TestResult rhs) {
    bool ret = asapicsharpPINVOKE.TestResult_operatorEquals(swigCPtr, TestResult.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Delegates to its own native operator rather than negating operatorEquals; a null rhs becomes a
  /// zero handle through getCPtr.
  /// </summary>
  public bool operatorNotEquals(TestResult rhs) {
    bool ret = asapicsharpPINVOKE.TestResult_operatorNotEquals(swigCPtr, TestResult.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and stateless: the count comes from the native side on every call, not from the managed
  /// enum.
  /// </summary>
  public static uint constantCount() {
    uint ret = asapicsharpPINVOKE.TestResult_constantCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is passed through unchecked. Each call returns a wrapper that owns a new native
  /// object, so callers that enumerate constants should dispose each one.
  /// </summary>
  public static TestResult getConstantByIndex(uint index) {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_getConstantByIndex(index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each string accessor takes the native string, wraps it in the string helper with the ownership
  /// flag set, and converts it to a managed string before checking for a pending exception.
  /// </summary>
  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestResult_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// caseMatters is forwarded to the native lookup. The one-argument overload below calls a
  /// different native entry point, so its matching rule is decided there and not here.
  /// </summary>
  public static TestResult getConstantByString(string value, bool caseMatters) {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_getConstantByString__SWIG_0(value, caseMatters), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult getConstantByString(string value) {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_getConstantByString__SWIG_1(value), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the text through a native function separate from toString and localizedName, and nothing
  /// here makes the three strings equal, so compare outcomes with operatorEquals rather than by
  /// text.
  /// </summary>
  public string stringValue() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestResult_stringValue(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a plain int from its own native call, while enumValue reads a different native
  /// function; nothing in this class guarantees the two agree.
  /// </summary>
  public int value() {
    int ret = asapicsharpPINVOKE.TestResult_value(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A separate number from value() and from the enum position; its scale and ordering come from
  /// the native side.
  /// </summary>
  public int priority() {
    int ret = asapicsharpPINVOKE.TestResult_priority(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every named factory creates a new owned native object on each call, so results are never
  /// shared and each must be disposed. The wrapper exists before the pending-exception check, so if
  /// that check throws, the finalizer of the abandoned wrapper still frees the native object.
  /// </summary>
  public static TestResult PASS() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_PASS(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult DONGLECHECKFAILED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_DONGLECHECKFAILED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult LICENSEEXPIRED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_LICENSEEXPIRED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult LICENSEAUTHENTICATIONFAILED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_LICENSEAUTHENTICATIONFAILED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult UNKNOWNERROR() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_UNKNOWNERROR(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult TESTNOTSTARTED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_TESTNOTSTARTED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult TESTINGINPROGRESS() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_TESTINGINPROGRESS(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult INTERNALERROR() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_INTERNALERROR(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// FAIL is declared after PASS here but holds position 0 in TestResult_ENUM, so the order of the
  /// factories says nothing about the enum numbers.
  /// </summary>
  public static TestResult FAIL() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_FAIL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult USERABORTED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_USERABORTED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult DEVICEBUSY() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_DEVICEBUSY(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult INSUFFICIENTPRIVILEGE() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_INSUFFICIENTPRIVILEGE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult NOTSUPPORTED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_NOTSUPPORTED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult CANNOTRUN() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_CANNOTRUN(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult BADPARAMS() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_BADPARAMS(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult NOMEDIA() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_NOMEDIA(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like every factory, this returns a fresh wrapper, so NODEVICE() == NODEVICE() is false by
  /// reference while operatorEquals compares the native outcomes.
  /// </summary>
  public static TestResult NODEVICE() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_NODEVICE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult NOTEST() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_NOTEST(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult NOMODULE() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_NOMODULE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult EXECFAILED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_EXECFAILED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult MODULEFAILEDTOSTART() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_MODULEFAILEDTOSTART(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult DUPLICATEGUID() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_DUPLICATEGUID(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult MAXTIMEEXCEEDED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_MAXTIMEEXCEEDED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult EXITEDABNORMALLY() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_EXITEDABNORMALLY(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult INCORRECTMEDIA() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_INCORRECTMEDIA(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult NOCABLE() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_NOCABLE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult NOCONNECTION() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_NOCONNECTION(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult NOINDICATOR() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_NOINDICATOR(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult DEVICENOTTESTABLE() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_DEVICENOTTESTABLE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult DEVICEDISABLED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_DEVICEDISABLED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult MISCONFIGURED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_MISCONFIGURED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult DEVICETESTINGBLOCKED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_DEVICETESTINGBLOCKED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult NODIALTONE() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_NODIALTONE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult NOTAPPLICABLE() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_NOTAPPLICABLE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult NOSIGNAL() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_NOSIGNAL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult LOWSIGNALSTRENGTH() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_LOWSIGNALSTRENGTH(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult WARN() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_WARN(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult INDETERMINATE() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_INDETERMINATE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult SKIPPED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_SKIPPED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult TESTNOTAVAILABLEINDEMO() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_TESTNOTAVAILABLEINDEMO(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult COMPLETED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_COMPLETED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult TESTINGHALTED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_TESTINGHALTED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult DEVICEABORTED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_DEVICEABORTED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult TIMEDOUT() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_TIMEDOUT(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult PARTS_MATCH_COMPLETED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_PARTS_MATCH_COMPLETED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult UNKNOWN_PARTS_FOUND() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_UNKNOWN_PARTS_FOUND(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult AMBIGUOUS_PARTS_FOUND() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_AMBIGUOUS_PARTS_FOUND(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult MISSINGREQUIREDDEVICES() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_MISSINGREQUIREDDEVICES(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TestResult SCRIPTNOTAPPROVED() {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_SCRIPTNOTAPPROVED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetched through its own native call and wrapped like the other strings; the text is fetched
  /// anew on each call, never cached.
  /// </summary>
  public string localizedName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestResult_localizedName(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// All three overloads pass the native side a pointer to a container and wrap the combined
  /// outcome it returns as a new owned object. This one takes an array of unsigned ints rather than
  /// outcomes, and a null argument becomes a null pointer through getCPtr.
  /// </summary>
  public static TestResult overallResult(SWIGTYPE_p_meldanix__ArrayT_unsigned_int_t testResultCounts) {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_overallResult__SWIG_0(SWIGTYPE_p_meldanix__ArrayT_unsigned_int_t.getCPtr(testResultCounts)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a native array of outcomes by pointer; this method does not dispose the array, so it
  /// stays with the caller.
  /// </summary>
  public static TestResult overallResult(SWIGTYPE_p_meldanix__ArrayT_zalnono5__TestResult_t arrTestResults) {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_overallResult__SWIG_1(SWIGTYPE_p_meldanix__ArrayT_zalnono5__TestResult_t.getCPtr(arrTestResults)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a TestResult_Vector by its handle; the vector is neither consumed nor disposed by this
  /// call.
  /// </summary>
  public static TestResult overallResult(TestResult_Vector arrTestResults) {
    TestResult ret = new TestResult(asapicsharpPINVOKE.TestResult_overallResult__SWIG_2(TestResult_Vector.getCPtr(arrTestResults)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds an owned wrapper from an implementation pointer; the pointer wrapper passed in is only
  /// read through getCPtr and is not disposed here.
  /// </summary>
  public TestResult(SWIGTYPE_p_meldanix__TestResultImp imp) : this(asapicsharpPINVOKE.new_TestResult__SWIG_1(SWIGTYPE_p_meldanix__TestResultImp.getCPtr(imp)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor: the native side makes a new object from other, and this wrapper owns it, so
  /// disposing either wrapper deletes only its own native pointer.
  /// </summary>
  public TestResult(TestResult other) : this(asapicsharpPINVOKE.new_TestResult__SWIG_2(TestResult.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Members take consecutive numbers from 0 (FAIL_VAL) through 48 (NOTSUPPORTED_VAL). The
  /// constructor and enumValue cast through int, so inserting or reordering members changes which
  /// outcome crosses to and from native code.
  /// </summary>
  public enum TestResult_ENUM {
    FAIL_VAL,
    DONGLECHECKFAILED_VAL,
    LICENSEEXPIRED_VAL,
    LICENSEAUTHENTICATIONFAILED_VAL,
    UNKNOWNERROR_VAL,
    INTERNALERROR_VAL,
    SCRIPTNOTAPPROVED_VAL,
    DEVICEBUSY_VAL,
    INSUFFICIENTPRIVILEGE_VAL,
    CANNOTRUN_VAL,
    BADPARAMS_VAL,
    DUPLICATEGUID_VAL,
    NODEVICE_VAL,
    NOTEST_VAL,
    NOMODULE_VAL,
    EXECFAILED_VAL,
    MODULEFAILEDTOSTART_VAL,
    EXITEDABNORMALLY_VAL,
    MAXTIMEEXCEEDED_VAL,
    USERABORTED_VAL,
    NOMEDIA_VAL,
    INCORRECTMEDIA_VAL,
    NOCABLE_VAL,
    NOCONNECTION_VAL,
    NOINDICATOR_VAL,
    DEVICENOTTESTABLE_VAL,
    DEVICEDISABLED_VAL,
    MISCONFIGURED_VAL,
    DEVICETESTINGBLOCKED_VAL,
    NODIALTONE_VAL,
    NOTAPPLICABLE_VAL,
    NOSIGNAL_VAL,
    LOWSIGNALSTRENGTH_VAL,
    WARN_VAL,
    INDETERMINATE_VAL,
    SKIPPED_VAL,
    TESTNOTAVAILABLEINDEMO_VAL,
    TESTINGHALTED_VAL,
    DEVICEABORTED_VAL,
    TIMEDOUT_VAL,
    UNKNOWN_PARTS_FOUND_VAL,
    AMBIGUOUS_PARTS_FOUND_VAL,
    MISSINGREQUIREDDEVICES_VAL,
    PARTS_MATCH_COMPLETED_VAL,
    TESTINGINPROGRESS_VAL,
    TESTNOTSTARTED_VAL,
    /// <summary>
    /// PASS_VAL is 46: the 47th member, counting from FAIL_VAL at 0.
    /// </summary>
    PASS_VAL,
    COMPLETED_VAL,
    NOTSUPPORTED_VAL,
    /// <summary>
    /// Follows the last outcome, so it equals 49, the number of outcome members, and can bound a
    /// loop over 0 to 48.
    /// </summary>
    TestResult_MAX,
    /// <summary>
    /// Set explicitly to 49, the same number as TestResult_MAX, so the two cannot be told apart by
    /// value, and Enum.ToString may show either name.
    /// </summary>
    TestResult_UNDEFINED = 49,
    /// <summary>
    /// The names the views' result styles use for the engine's results, and results of that version of the program
    /// that this engine never reports.
    /// </summary>
    PASSED = PASS_VAL,
    FAILED = FAIL_VAL,
    ABORTED = USERABORTED_VAL,
    RUNNING = TESTINGINPROGRESS_VAL,
    PASSED_WITH_INTERVENTION = 50,
    DEVICE_SCAN_COMPLETE_NO_SUPPORT,
    DEVICE_PRESENT_NO_SUPPORT,
    DEVICE_SCAN_COMPLETE_SPECIAL_CONDITION_SUPPORT,
    FAILED_DEVICE_SCAN_COMPLETE_SPECIAL_CONDITION_SUPPORT,
    ABORTED_DUE_TO_SPECIAL_CONDITION,
    FAILED_DEVICE_PRESENT_SPECIAL_CONDITION_SUPPORT,
    /// <summary>The names the running page's rows use: a test not started yet, and a result the engine does not define.</summary>
    TR_PENDING = TESTNOTSTARTED_VAL,
    TR_INVALID = TestResult_UNDEFINED,
    Pass = PASS_VAL,
    RESULT_NONE = TestResult_UNDEFINED,
    RESULT_PASS = PASS_VAL,
    RESULT_FAIL = FAIL_VAL,
    RESULT_WARN = WARN_VAL,
    RESULT_UNKNOWN = UNKNOWNERROR_VAL,
    RESULT_FATAL = INTERNALERROR_VAL
  }
}

}
