/*
 * Wraps an unmanaged test entry built from a Test, the TestMatch it came from and an enabled flag,
 * and adds settings, time limits and association queries on top of ScriptSystemObject. The
 * constructor hands an upcast pointer to the base and keeps the derived pointer for its own calls,
 * so both levels refer to one unmanaged object and share the inherited ownership flag. Each call
 * forwards through asapicsharpPINVOKE and rethrows any pending exception. Returned objects are
 * either owned or non-owning wrappers, and that decides who must dispose them.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class TestToRun : ScriptSystemObject {
  /// <summary>
  /// Pointer typed for this class; the base keeps its own upcast pointer to the same object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by TestToRun_SWIGUpcast along with the ownership flag;
  /// this class stores the unconverted pointer.
  /// </summary>
  internal TestToRun(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.TestToRun_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The new modifier hides the base getCPtr, so a TestToRun argument yields the derived-typed
  /// pointer.
  /// </summary>
  internal static new HandleRef getCPtr(TestToRun obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TestToRun() {
    Dispose();
  }

  /// <summary>
  /// Deletes through the derived delete call and clears the inherited ownership flag first, so
  /// base.Dispose sees it already false. base.Dispose runs last, after this level has released the
  /// object.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_TestToRun(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Creates an owned entry with no test or match supplied.
  /// </summary>
  public TestToRun() : this(asapicsharpPINVOKE.new_TestToRun__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null test or sourceTestMatch is passed as a null pointer through getCPtr.
  /// </summary>
  public TestToRun(Test test, TestMatch sourceTestMatch, bool bEnabled) : this(asapicsharpPINVOKE.new_TestToRun__SWIG_1(Test.getCPtr(test), TestMatch.getCPtr(sourceTestMatch), bEnabled), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void applySetting(ScriptTestSetting testSetting) {
    asapicsharpPINVOKE.TestToRun_applySetting(swigCPtr, ScriptTestSetting.getCPtr(testSetting));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Limits are unsigned, so negative values cannot be expressed here.
  /// </summary>
  public void applyMinTime(uint minTime) {
    asapicsharpPINVOKE.TestToRun_applyMinTime(swigCPtr, minTime);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void applyMaxTime(uint maxTime) {
    asapicsharpPINVOKE.TestToRun_applyMaxTime(swigCPtr, maxTime);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public override string guid() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestToRun_guid(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The pending-exception check runs before wrapping, so no wrapper is built on failure. A zero
  /// pointer yields null; otherwise the caller owns the returned Test.
  /// </summary>
  public Test getZalnonoObject() {
    IntPtr cPtr = asapicsharpPINVOKE.TestToRun_getZalnonoObject(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    Test ret = (cPtr == IntPtr.Zero) ? null : new Test(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Returns a non-owning TestMatch view typed as ScriptElement, so callers may cast it back.
  /// Disposing the view leaves the unmanaged match in place.
  /// </summary>
  public override ScriptElement sourceScriptElement() {
    IntPtr cPtr = asapicsharpPINVOKE.TestToRun_sourceScriptElement(swigCPtr);
    TestMatch ret = (cPtr == IntPtr.Zero) ? null : new TestMatch(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool enabled() {
    bool ret = asapicsharpPINVOKE.TestToRun_enabled(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_meldanix__ManagedOrderedHashTableT_meldanix__String_zalnono5__ScriptTestSetting_t parameters() {
    // Non-owning wrapper around this entry's parameter table; disposing it does not free the
    // table.
    SWIGTYPE_p_meldanix__ManagedOrderedHashTableT_meldanix__String_zalnono5__ScriptTestSetting_t ret = new SWIGTYPE_p_meldanix__ManagedOrderedHashTableT_meldanix__String_zalnono5__ScriptTestSetting_t(asapicsharpPINVOKE.TestToRun_parameters(swigCPtr), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base association check. The DeviceToTest variants below are separate queries
  /// made with the same kind of rhs.
  /// </summary>
  public override bool canAssociateWith(ScriptSystemObject rhs) {
    bool ret = asapicsharpPINVOKE.TestToRun_canAssociateWith(swigCPtr, ScriptSystemObject.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool canAssociateWithDeviceToTest(ScriptSystemObject rhs) {
    bool ret = asapicsharpPINVOKE.TestToRun_canAssociateWithDeviceToTest(swigCPtr, ScriptSystemObject.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override TestRunSpec getAssociationWith(ScriptSystemObject rhs) {
    // The returned TestRunSpec is owned, so the caller should dispose it.
    TestRunSpec ret = new TestRunSpec(asapicsharpPINVOKE.TestToRun_getAssociationWith(swigCPtr, ScriptSystemObject.getCPtr(rhs)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TestRunSpec getAssociationWithDeviceToTest(ScriptSystemObject rhs) {
    TestRunSpec ret = new TestRunSpec(asapicsharpPINVOKE.TestToRun_getAssociationWithDeviceToTest(swigCPtr, ScriptSystemObject.getCPtr(rhs)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool hasDefaultAssociations() {
    bool ret = asapicsharpPINVOKE.TestToRun_hasDefaultAssociations(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__TestRunSpec_t getDefaultAssociations() {
    // Default associations come back in an owned array wrapper.
    SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__TestRunSpec_t ret = new SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__TestRunSpec_t(asapicsharpPINVOKE.TestToRun_getDefaultAssociations(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lets callers holding a ScriptSystemObject reference identify this type.
  /// </summary>
  public override int classId() {
    int ret = asapicsharpPINVOKE.TestToRun_classId(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The resulting object is owned by the new wrapper, independent of other's Dispose.
  /// </summary>
  public TestToRun(TestToRun other) : this(asapicsharpPINVOKE.new_TestToRun__SWIG_2(TestToRun.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
