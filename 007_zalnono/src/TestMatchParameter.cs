/*
 * Wraps a native key/value parameter of a test match, a ScriptTestSetting whose pointer is upcast
 * for the base the same way TestMatch does it. A parameter can be built directly, parsed from an
 * XML node or copied. It is read back, compared and written to XML through native calls, each
 * followed by the pending-exception rethrow.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;
using meldanix;

public class TestMatchParameter : ScriptTestSetting {
  /// <summary>
  /// Derived-class handle; the base holds the upcast one together with the inherited swigCMemOwn
  /// flag.
  /// </summary>
  private HandleRef swigCPtr;

  internal TestMatchParameter(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.TestMatchParameter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TestMatchParameter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TestMatchParameter() {
    Dispose();
  }

  /// <summary>
  /// Clears the shared ownership flag before base.Dispose runs, so the native parameter is deleted
  /// once, through this class's delete entry point.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_TestMatchParameter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// bIsSet is passed to the native constructor alongside key and value; the two-argument form
  /// below leaves that flag to the native side.
  /// </summary>
  public TestMatchParameter(string paramKey, string paramValue, bool bIsSet) : this(asapicsharpPINVOKE.new_TestMatchParameter__SWIG_0(paramKey, paramValue, bIsSet), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public TestMatchParameter(string paramKey, string paramValue) : this(asapicsharpPINVOKE.new_TestMatchParameter__SWIG_1(paramKey, paramValue), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Parses the XML node natively into a new owned parameter; a recorded exception is rethrown
  /// instead of returning it.
  /// </summary>
  public static TestMatchParameter createFromXmlNode(SWIGTYPE_p_meldanix__XmlNode parameterNode) {
    TestMatchParameter ret = new TestMatchParameter(asapicsharpPINVOKE.TestMatchParameter_createFromXmlNode(SWIGTYPE_p_meldanix__XmlNode.getCPtr(parameterNode)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string key() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatchParameter_key(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string value() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatchParameter_value(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The flag is read from the native side and is kept apart from value.
  /// </summary>
  public override bool isSet() {
    bool ret = asapicsharpPINVOKE.TestMatchParameter_isSet(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string toShortString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatchParameter_toShortString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string toString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.TestMatchParameter_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null for a zero pointer; otherwise the element is wrapped without ownership.
  /// </summary>
  public override SWIGTYPE_p_meldanix__XmlElement createXmlNode() {
    IntPtr cPtr = asapicsharpPINVOKE.TestMatchParameter_createXmlNode(swigCPtr);
    SWIGTYPE_p_meldanix__XmlElement ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_meldanix__XmlElement(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes any ScriptTestSetting by its base handle and sends null as a zero pointer.
  /// </summary>
  public override bool operatorEquals(ScriptTestSetting rhs) {
    bool ret = asapicsharpPINVOKE.TestMatchParameter_operatorEquals(swigCPtr, ScriptTestSetting.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copies other natively; the copy is owned by the new wrapper.
  /// </summary>
  public TestMatchParameter(TestMatchParameter other) : this(asapicsharpPINVOKE.new_TestMatchParameter__SWIG_2(TestMatchParameter.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
