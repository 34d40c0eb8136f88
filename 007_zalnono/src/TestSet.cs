/*
 * Wraps a native test-set object so managed code can build it, read and change its description,
 * parallel flag, pass count, timing limits and prompting flag, turn it into XML, strings or run
 * specs, and free it. Every call goes through asapicsharpPINVOKE with the handle held in swigCPtr.
 * After each call the code checks SWIGPendingException, so an error raised on the native side
 * becomes a managed exception once the call has returned. Objects made by the public constructors
 * and factories own their native memory, and Dispose or the finalizer frees it.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;
using meldanix;

public class TestSet : ScriptElement {
  /// <summary>
  /// Native pointer for this object, kept apart from the base class's pointer, which the
  /// constructor gets through TestSet_SWIGUpcast. Dispose sets it to zero, and any call made after
  /// that passes a zero handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object, so pass false for pointers that
  /// something else owns.
  /// </summary>
  internal TestSet(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.TestSet_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle rather than throwing, so null can be passed as a native
  /// argument.
  /// </summary>
  internal static HandleRef getCPtr(TestSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Lets an undisposed object still free its native memory. Dispose suppresses this finalizer once
  /// it has run.
  /// </summary>
  ~TestSet() {
    Dispose();
  }

  public override void Dispose() {
    // The lock stops two threads from both seeing a nonzero handle and deleting the object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, and the handle is then set to zero. A
          // second Dispose, such as one from the finalizer, therefore skips the delete.
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_TestSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base Dispose also runs when the handle was already zero, so the base class gets its
      // own chance to clean up on every call.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// All six value constructors take strings, even for the parallel flag and the numeric limits
  /// that the setters take as bool and uint. Each shorter overload calls a different native
  /// constructor, so the omitted trailing values are left to the native side.
  /// </summary>
  public TestSet(string testsetDescription, string testsetIsParallel, string testsetPasses, string testsetMinTimePerTest, string testsetMaxTime) : this(asapicsharpPINVOKE.new_TestSet__SWIG_0(testsetDescription, testsetIsParallel, testsetPasses, testsetMinTimePerTest, testsetMaxTime), true) {
    // The check runs after the wrapper has been built, so a thrown constructor leaves its native
    // pointer to the finalizer.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public TestSet(string testsetDescription, string testsetIsParallel, string testsetPasses, string testsetMinTimePerTest) : this(asapicsharpPINVOKE.new_TestSet__SWIG_1(testsetDescription, testsetIsParallel, testsetPasses, testsetMinTimePerTest), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public TestSet(string testsetDescription, string testsetIsParallel, string testsetPasses) : this(asapicsharpPINVOKE.new_TestSet__SWIG_2(testsetDescription, testsetIsParallel, testsetPasses), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public TestSet(string testsetDescription, string testsetIsParallel) : this(asapicsharpPINVOKE.new_TestSet__SWIG_3(testsetDescription, testsetIsParallel), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public TestSet(string testsetDescription) : this(asapicsharpPINVOKE.new_TestSet__SWIG_4(testsetDescription), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public TestSet() : this(asapicsharpPINVOKE.new_TestSet__SWIG_5(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a test set from an XML node. The result owns its native object and must be disposed
  /// like one made with new.
  /// </summary>
  public static TestSet createFromXmlNode(SWIGTYPE_p_meldanix__XmlNode testSetNode) {
    TestSet ret = new TestSet(asapicsharpPINVOKE.TestSet_createFromXmlNode(SWIGTYPE_p_meldanix__XmlNode.getCPtr(testSetNode)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds an owned test set from two ordered tables, one of devices and one of tests, that are
  /// passed by native pointer.
  /// </summary>
  public static TestSet createTestSet(SWIGTYPE_p_meldanix__OrderedHashTableT_meldanix__String_zalnono5__DeviceToTest_t devices, SWIGTYPE_p_meldanix__OrderedHashTableT_meldanix__String_zalnono5__TestToRun_t tests) {
    TestSet ret = new TestSet(asapicsharpPINVOKE.TestSet_createTestSet(SWIGTYPE_p_meldanix__OrderedHashTableT_meldanix__String_zalnono5__DeviceToTest_t.getCPtr(devices), SWIGTYPE_p_meldanix__OrderedHashTableT_meldanix__String_zalnono5__TestToRun_t.getCPtr(tests)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing to managed code, so any result can only come back through the two arrays that
  /// are passed by pointer.
  /// </summary>
  public static void createTestSetsFromSpecs(SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__TestRunSpec_t testRunSpecs, SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__TestSet_t testSets) {
    asapicsharpPINVOKE.TestSet_createTestSetsFromSpecs(SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__TestRunSpec_t.getCPtr(testRunSpecs), SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__TestSet_t.getCPtr(testSets));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDescription(string value) {
    asapicsharpPINVOKE.TestSet_setDescription(swigCPtr, value);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setIsParallel(bool value) {
    asapicsharpPINVOKE.TestSet_setIsParallel(swigCPtr, value);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The pass count and the two time limits are unsigned, so a negative value cannot reach the
  /// native side.
  /// </summary>
  public void setPasses(uint value) {
    asapicsharpPINVOKE.TestSet_setPasses(swigCPtr, value);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setMinTimePerTest(uint value) {
    asapicsharpPINVOKE.TestSet_setMinTimePerTest(swigCPtr, value);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setMaxTime(uint value) {
    asapicsharpPINVOKE.TestSet_setMaxTime(swigCPtr, value);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setPromptingEnabled(bool value) {
    asapicsharpPINVOKE.TestSet_setPromptingEnabled(swigCPtr, value);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native string is wrapped with ownership set to true, so the helper frees it while ToString
  /// copies the text into a managed string.
  /// </summary>
  public string description() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestSet_description(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isParallel() {
    bool ret = asapicsharpPINVOKE.TestSet_isParallel(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint passes() {
    uint ret = asapicsharpPINVOKE.TestSet_passes(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint minTimePerTest() {
    uint ret = asapicsharpPINVOKE.TestSet_minTimePerTest(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint maxTime() {
    uint ret = asapicsharpPINVOKE.TestSet_maxTime(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool promptingEnabled() {
    bool ret = asapicsharpPINVOKE.TestSet_promptingEnabled(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A separate native query from promptingEnabled, which lets callers tell a stored true or false
  /// apart from the value this query reports.
  /// </summary>
  public bool promptingEnabledSet() {
    bool ret = asapicsharpPINVOKE.TestSet_promptingEnabledSet(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base class's version, so calls made through a ScriptElement reference reach the
  /// TestSet native function.
  /// </summary>
  public override string toShortString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestSet_toShortString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestSet_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The viewer is passed by native pointer. A null viewer becomes a zero handle through getCPtr.
  /// </summary>
  public void viewAssociations(AssociationViewer viewer) {
    asapicsharpPINVOKE.TestSet_viewAssociations(swigCPtr, AssociationViewer.getCPtr(viewer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned array is owned by its wrapper. missingItems and errors are native string arrays
  /// passed by pointer next to the index.
  /// </summary>
  public SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__TestRunSpec_t getTestRunSpecs(SWIGTYPE_p_meldanix__ArrayT_meldanix__String_t missingItems, SWIGTYPE_p_meldanix__ArrayT_meldanix__String_t errors, uint indexInScript) {
    SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__TestRunSpec_t ret = new SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__TestRunSpec_t(asapicsharpPINVOKE.TestSet_getTestRunSpecs(swigCPtr, SWIGTYPE_p_meldanix__ArrayT_meldanix__String_t.getCPtr(missingItems), SWIGTYPE_p_meldanix__ArrayT_meldanix__String_t.getCPtr(errors), indexInScript), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned array of system objects, with errors passed as a native string array.
  /// </summary>
  public override SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__ScriptSystemObject_t enumerateSystemObjects(SWIGTYPE_p_meldanix__ArrayT_meldanix__String_t errors) {
    SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__ScriptSystemObject_t ret = new SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__ScriptSystemObject_t(asapicsharpPINVOKE.TestSet_enumerateSystemObjects(swigCPtr, SWIGTYPE_p_meldanix__ArrayT_meldanix__String_t.getCPtr(errors)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isMixedTestSet() {
    bool ret = asapicsharpPINVOKE.TestSet_isMixedTestSet(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_meldanix__XmlElement createXmlNode() {
    IntPtr cPtr = asapicsharpPINVOKE.TestSet_createXmlNode(swigCPtr);
    // A zero pointer becomes null. Otherwise the wrapper is created without ownership, so
    // disposing it never frees the XML element.
    SWIGTYPE_p_meldanix__XmlElement ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_meldanix__XmlElement(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool operatorEquals(ScriptElement rhs) {
    // The comparison is done natively against rhs's base pointer. A null rhs is passed as a zero
    // handle.
    bool ret = asapicsharpPINVOKE.TestSet_operatorEquals(swigCPtr, ScriptElement.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int classId() {
    int ret = asapicsharpPINVOKE.TestSet_classId(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copy constructor that passes other's native pointer, or a zero handle when other is null. The
  /// new object owns its own native copy.
  /// </summary>
  public TestSet(TestSet other) : this(asapicsharpPINVOKE.new_TestSet__SWIG_6(TestSet.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
