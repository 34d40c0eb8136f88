/*
 * Wraps a native benchmark that is scheduled to run: a ScriptSystemObject built empty, copied, or
 * made from a Test, the BenchmarkMatch it came from and an enabled flag. It exposes the test, its
 * source match, its enabled state and its parameter table, and it applies test settings. It also
 * answers whether and how it associates with another system object, returning TestRunSpec results.
 * Like the other wrappers, it keeps its own typed pointer next to the base's upcast one and
 * rethrows pending native exceptions after each call.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class BenchmarkToRun : ScriptSystemObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets BenchmarkToRunUpcast(cPtr); this class keeps cPtr for its own calls.
  /// </summary>
  internal BenchmarkToRun(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.BenchmarkToRunUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BenchmarkToRun obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BenchmarkToRun() {
    Dispose();
  }

  /// <summary>
  /// Deletes through delete_BenchmarkToRun first; base.Dispose then finds the ownership flag false
  /// and only clears its handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        asapicsharpPINVOKE.delete_BenchmarkToRun(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public BenchmarkToRun() : this(asapicsharpPINVOKE.new_BenchmarkToRun__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null benchmark or sourceBenchmarkMatch is passed as a zero pointer.
  /// </summary>
  public BenchmarkToRun(Test benchmark, BenchmarkMatch sourceBenchmarkMatch, bool bEnabled) : this(asapicsharpPINVOKE.new_BenchmarkToRun__SWIG_1(Test.getCPtr(benchmark), BenchmarkMatch.getCPtr(sourceBenchmarkMatch), bEnabled), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void applySetting(ScriptTestSetting testSetting) {
    // Passes the setting's handle to native code; a null testSetting becomes a zero pointer.
    asapicsharpPINVOKE.BenchmarkToRun_applySetting(swigCPtr, ScriptTestSetting.getCPtr(testSetting));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public override string guid() {
    string ret = (meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.BenchmarkToRun_guid(swigCPtr), true)).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Test getZalnonoObject() {
    IntPtr cPtr = asapicsharpPINVOKE.BenchmarkToRun_getZalnonoObject(swigCPtr);
    // The pending-exception check runs before wrapping, so a failed call creates no owning Test
    // wrapper; a zero pointer yields null, and any other result is a Test the caller owns.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    Test ret = (cPtr == IntPtr.Zero) ? null : new Test(cPtr, true);
    return ret;
  }

  public override ScriptElement sourceScriptElement() {
    IntPtr cPtr = asapicsharpPINVOKE.BenchmarkToRun_sourceScriptElement(swigCPtr);
    // Declared as ScriptElement but built as a BenchmarkMatch with false, so the result is not the
    // owner of the source match.
    BenchmarkMatch ret = (cPtr == IntPtr.Zero) ? null : new BenchmarkMatch(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool enabled() {
    bool ret = asapicsharpPINVOKE.BenchmarkToRun_enabled(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_meldanix__ManagedOrderedHashTableTpcd__String_zalnono5__ScriptTestSetting_t parameters() {
    // Wrapped with false, unlike getDefaultAssociations, which passes true.
    SWIGTYPE_p_meldanix__ManagedOrderedHashTableTpcd__String_zalnono5__ScriptTestSetting_t ret = new SWIGTYPE_p_meldanix__ManagedOrderedHashTableTpcd__String_zalnono5__ScriptTestSetting_t(asapicsharpPINVOKE.BenchmarkToRun_parameters(swigCPtr), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool canAssociateWith(ScriptSystemObject rhs) {
    bool ret = asapicsharpPINVOKE.BenchmarkToRun_canAssociateWith(swigCPtr, ScriptSystemObject.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Device-to-test variant of canAssociateWith, taking the same handle-based argument.
  /// </summary>
  public bool canAssociateWithDeviceToTest(ScriptSystemObject rhs) {
    bool ret = asapicsharpPINVOKE.BenchmarkToRun_canAssociateWithDeviceToTest(swigCPtr, ScriptSystemObject.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override TestRunSpec getAssociationWith(ScriptSystemObject rhs) {
    // Each call returns a new TestRunSpec wrapper that owns its native result.
    TestRunSpec ret = new TestRunSpec(asapicsharpPINVOKE.BenchmarkToRun_getAssociationWith(swigCPtr, ScriptSystemObject.getCPtr(rhs)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestRunSpec getAssociationWithDeviceToTest(ScriptSystemObject rhs) {
    TestRunSpec ret = new TestRunSpec(asapicsharpPINVOKE.BenchmarkToRun_getAssociationWithDeviceToTest(swigCPtr, ScriptSystemObject.getCPtr(rhs)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool hasDefaultAssociations() {
    bool ret = asapicsharpPINVOKE.BenchmarkToRun_hasDefaultAssociations(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestRunSpec_t getDefaultAssociations() {
    SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestRunSpec_t ret = new SWIGTYPE_p_meldanix__ManagedArrayTasapi5__TestRunSpec_t(asapicsharpPINVOKE.BenchmarkToRun_getDefaultAssociations(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int classId() {
    int ret = asapicsharpPINVOKE.BenchmarkToRun_classId(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a separately owned native object from other; a null other is passed as a zero pointer.
  /// </summary>
  public BenchmarkToRun(BenchmarkToRun other) : this(asapicsharpPINVOKE.new_BenchmarkToRun__SWIG_2(BenchmarkToRun.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
