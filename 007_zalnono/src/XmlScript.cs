/*
 * Wraps a native test script so managed code can create it, load it from a file, string or XML
 * node, read and change its settings, save it back, and ask it for the test runs to perform. Every
 * member passes the native pointer held in swigCPtr to a matching asapicsharpPINVOKE entry point
 * and then checks SWIGPendingException, so an error raised in native code is thrown here as a
 * managed exception after the call returns. A wrapper built with ownership frees its native object
 * once, in Dispose or the finalizer, and the base ScriptElement is handed an upcast pointer to the
 * same native object.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class XmlScript : ScriptElement {
  /// <summary>
  /// Native pointer of this script, kept in a HandleRef tied to this wrapper so the garbage
  /// collector cannot finalize the wrapper while a native call using the pointer is still running;
  /// it becomes a zero handle after Dispose.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose may delete the native object; the base class receives the
  /// pointer converted by XmlScript_SWIGUpcast, while this class keeps the unconverted pointer for
  /// its own calls.
  /// </summary>
  internal XmlScript(IntPtr cPtr, bool cMemoryOwn) : base(asapicsharpPINVOKE.XmlScript_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero pointer instead of throwing, so a null argument reaches native
  /// code as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(XmlScript obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~XmlScript() {
    Dispose();
  }

  /// <summary>
  /// The lock makes this safe to call from the finalizer and from user code, and the zero-handle
  /// test makes repeated calls do nothing beyond calling base.Dispose again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is inherited from the base; it is cleared before the delete so a second pass
        // can never free the same native object twice, and a non-owning wrapper only forgets its
        // pointer.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_XmlScript(swigCPtr);
        }
        // After this, any member still called on the wrapper passes a zero pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs after this class has released its own pointer, so the base class's own Dispose also
      // runs on every call.
      base.Dispose();
    }
  }

  /// <summary>
  /// Creates a default native script owned by this wrapper; as in every member below, the
  /// pending-exception check right after the native call turns a native error into a managed throw
  /// instead of leaving it unreported.
  /// </summary>
  public XmlScript() : this(asapicsharpPINVOKE.new_XmlScript__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned script owns its native object, so the caller is responsible for disposing it; a
  /// null node is passed on as a zero pointer.
  /// </summary>
  public static XmlScript createFromXmlNode(SWIGTYPE_p_meldanix__XmlNode scriptNode) {
    XmlScript ret = new XmlScript(asapicsharpPINVOKE.XmlScript_createFromXmlNode(SWIGTYPE_p_meldanix__XmlNode.getCPtr(scriptNode)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// load and loadFromString return nothing, so any error the native side raises reaches the caller
  /// only as the exception rethrown after the call.
  /// </summary>
  public void load(string fileName) {
    asapicsharpPINVOKE.XmlScript_load(swigCPtr, fileName);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void loadFromString(string xmlScript) {
    asapicsharpPINVOKE.XmlScript_loadFromString(swigCPtr, xmlScript);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native bool is returned unchanged, but a pending exception is checked first and takes
  /// precedence over it.
  /// </summary>
  public bool save(string fileName) {
    bool ret = asapicsharpPINVOKE.XmlScript_save(swigCPtr, fileName);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The XML is written into the caller's MeldanixStringReference through its native pointer rather
  /// than returned, so the caller must create that reference beforehand and read it after the call.
  /// </summary>
  public void saveToString(meldanix.MeldanixStringReference xmlScript) {
    asapicsharpPINVOKE.XmlScript_saveToString(swigCPtr, meldanix.MeldanixStringReference.getNativePtr(xmlScript));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public override string toShortString() {
    // The string getters all work alike: the native string handle is wrapped by
    // MeldanixStringHelper with its ownership flag set to true, and ToString produces the managed
    // string before the pending-exception check runs.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.XmlScript_toShortString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.XmlScript_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getName() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.XmlScript_getName(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getDescription() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.XmlScript_getDescription(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getProductVersion() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.XmlScript_getProductVersion(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getScriptVersion() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.XmlScript_getScriptVersion(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The counts and limits come back as uint, so they are never negative; the value is returned
  /// exactly as the native side gives it.
  /// </summary>
  public uint getPassCount() {
    uint ret = asapicsharpPINVOKE.XmlScript_getPassCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint getMaxTimePerPass() {
    uint ret = asapicsharpPINVOKE.XmlScript_getMaxTimePerPass(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint getMinTimePerTest() {
    uint ret = asapicsharpPINVOKE.XmlScript_getMinTimePerTest(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint getMaxTime() {
    uint ret = asapicsharpPINVOKE.XmlScript_getMaxTime(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint getErrorLimit() {
    uint ret = asapicsharpPINVOKE.XmlScript_getErrorLimit(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getHaltOnResults() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.XmlScript_getHaltOnResults(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getHaltOnAllResultsExcept() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.XmlScript_getHaltOnAllResultsExcept(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getSkipDevicesOnResult() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.XmlScript_getSkipDevicesOnResult(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Prompting getPromptingEnabled() {
    // Each call wraps a new native Prompting with its ownership flag set to true, so every
    // returned object is owned by the caller, separately from the script.
    Prompting ret = new Prompting(asapicsharpPINVOKE.XmlScript_getPromptingEnabled(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool getEjectOpticalsAtEnd() {
    bool ret = asapicsharpPINVOKE.XmlScript_getEjectOpticalsAtEnd(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool getIgnoreMaxTimeExceeded() {
    bool ret = asapicsharpPINVOKE.XmlScript_getIgnoreMaxTimeExceeded(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_boost__optionalT_meldanix__String_t sourceXml() {
    // The optional string is returned only as an opaque wrapper whose ownership flag is true, so
    // the caller owns it.
    SWIGTYPE_p_boost__optionalT_meldanix__String_t ret = new SWIGTYPE_p_boost__optionalT_meldanix__String_t(asapicsharpPINVOKE.XmlScript_sourceXml(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setName(string name) {
    asapicsharpPINVOKE.XmlScript_setName(swigCPtr, name);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDescription(string description) {
    asapicsharpPINVOKE.XmlScript_setDescription(swigCPtr, description);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The overload with no argument calls a separate native entry point (SWIG_0), so what it stores
  /// is decided entirely in native code.
  /// </summary>
  public void setProductVersion() {
    asapicsharpPINVOKE.XmlScript_setProductVersion__SWIG_0(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setProductVersion(string productVersion) {
    asapicsharpPINVOKE.XmlScript_setProductVersion__SWIG_1(swigCPtr, productVersion);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setScriptVersion(string scriptVersion) {
    asapicsharpPINVOKE.XmlScript_setScriptVersion(swigCPtr, scriptVersion);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// No range check is made on the managed side; the uint value goes to native code unchanged.
  /// </summary>
  public void setPassCount(uint passCount) {
    asapicsharpPINVOKE.XmlScript_setPassCount(swigCPtr, passCount);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setMaxTimePerPass(uint maxTimePerPass) {
    asapicsharpPINVOKE.XmlScript_setMaxTimePerPass(swigCPtr, maxTimePerPass);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setMinTimePerTest(uint minTimePerTest) {
    asapicsharpPINVOKE.XmlScript_setMinTimePerTest(swigCPtr, minTimePerTest);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setMaxTime(uint maxTime) {
    asapicsharpPINVOKE.XmlScript_setMaxTime(swigCPtr, maxTime);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setErrorLimit(uint errorLimit) {
    asapicsharpPINVOKE.XmlScript_setErrorLimit(swigCPtr, errorLimit);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setHaltOnResults(string result) {
    asapicsharpPINVOKE.XmlScript_setHaltOnResults(swigCPtr, result);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setHaltOnAllResultsExcept(string result) {
    asapicsharpPINVOKE.XmlScript_setHaltOnAllResultsExcept(swigCPtr, result);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setSkipDevicesOnResults(string result) {
    asapicsharpPINVOKE.XmlScript_setSkipDevicesOnResults(swigCPtr, result);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setPromtingEnabled(Prompting result) {
    // Only the native pointer of result is passed, and a null result becomes a zero pointer.
    asapicsharpPINVOKE.XmlScript_setPromtingEnabled(swigCPtr, Prompting.getCPtr(result));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setEjectOpticalsAtEnd(bool eject) {
    asapicsharpPINVOKE.XmlScript_setEjectOpticalsAtEnd(swigCPtr, eject);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setIgnoreMaxTimeExceeded(bool ignore) {
    asapicsharpPINVOKE.XmlScript_setIgnoreMaxTimeExceeded(swigCPtr, ignore);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both string arrays are passed by their native pointers, so the native side can read or fill
  /// them during the call; the returned array of run specs is wrapped with its ownership flag set
  /// to true, so the caller owns it.
  /// </summary>
  public SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__TestRunSpec_t getTestRunSpecs(SWIGTYPE_p_meldanix__ArrayT_meldanix__String_t missingItems, SWIGTYPE_p_meldanix__ArrayT_meldanix__String_t missingRequiredDevices) {
    SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__TestRunSpec_t ret = new SWIGTYPE_p_meldanix__ManagedArrayT_zalnono5__TestRunSpec_t(asapicsharpPINVOKE.XmlScript_getTestRunSpecs(swigCPtr, SWIGTYPE_p_meldanix__ArrayT_meldanix__String_t.getCPtr(missingItems), SWIGTYPE_p_meldanix__ArrayT_meldanix__String_t.getCPtr(missingRequiredDevices)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_meldanix__XmlElement createXmlNode() {
    IntPtr cPtr = asapicsharpPINVOKE.XmlScript_createXmlNode(swigCPtr);
    // A zero pointer becomes null, so callers must check for null; otherwise the wrapper is built
    // without ownership, so disposing it never deletes the native element.
    SWIGTYPE_p_meldanix__XmlElement ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_meldanix__XmlElement(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool operatorEquals(ScriptElement rhs) {
    // rhs goes in as a ScriptElement pointer, so any script element can be compared, and a null
    // rhs becomes a zero pointer.
    bool ret = asapicsharpPINVOKE.XmlScript_operatorEquals(swigCPtr, ScriptElement.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int classId() {
    int ret = asapicsharpPINVOKE.XmlScript_classId(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copies through the native copy constructor and owns the copy; a null other is passed as a zero
  /// pointer.
  /// </summary>
  public XmlScript(XmlScript other) : this(asapicsharpPINVOKE.new_XmlScript__SWIG_1(XmlScript.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
