/*
 * Exposes a native library as static C# calls. Each method passes its arguments to the matching
 * function in asapicsharpPINVOKE, checks SWIGPendingException, rethrows any error the native call
 * recorded, and only then returns. Native object pointers come back in managed proxy types: a zero
 * pointer becomes null, and most wrappers receive true as their ownership flag. Native strings are
 * turned into managed strings through MeldanixStringHelper. Overloads with fewer parameters call
 * their own native entry points instead of filling in defaults here. Connection, enumeration,
 * observers and settings all live on the native side, so any required call order is decided there.
 */
namespace zalnono {
using System;

/// <summary>
/// Every member is static and the class has no fields. All state and behaviour therefore belong to
/// the native functions it forwards to, and a new method only needs the same call, check and wrap
/// steps.
/// </summary>
public class asapicsharp {
  
  /// <summary>
  /// Returns the native unsigned sentinel unchanged. Use it to compare against other uint results
  /// from the native side instead of hard-coding a number.
  /// </summary>
  public static uint VALUE_NOT_SET() {
    uint ret = asapicsharpPINVOKE.VALUE_NOT_SET();
    // Native errors are parked in SWIGPendingException instead of being thrown across the P/Invoke
    // boundary. This check rethrows them here. The same check follows every native call below, so
    // an error surfaces from the method whose call caused it, not from a later one.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string VALUE_NOT_SET_STRING() {
    // The native string pointer is wrapped with ownership flag true and converted at once with
    // ToString. Callers only ever get a managed string, never the helper object.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.VALUE_NOT_SET_STRING(), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing. The only way this call reports a problem to managed code is the
  /// pending-exception check that follows it.
  /// </summary>
  public static void checkAuthentication() {
    asapicsharpPINVOKE.checkAuthentication();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards the flag as given. The managed side keeps no copy, so isSeparateProcess reads the
  /// value back from the native side rather than from this class.
  /// </summary>
  public static void setSeparateProcess(bool bEngineInSeparateProcess) {
    asapicsharpPINVOKE.setSeparateProcess(bEngineInSeparateProcess);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the setting from the native side on every call. There is no cached value to go stale
  /// here.
  /// </summary>
  public static bool isSeparateProcess() {
    bool ret = asapicsharpPINVOKE.isSeparateProcess();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload with an explicit home path and fleeting flag. It maps to native entry __SWIG_0, while
  /// the parameterless form maps to __SWIG_1.
  /// </summary>
  public static void openConnection(string homePath, bool isFleeting) {
    asapicsharpPINVOKE.openConnection__SWIG_0(homePath, isFleeting);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes no arguments. Whatever home path and flag apply in this case are chosen natively, not
  /// by this wrapper.
  /// </summary>
  public static void openConnection() {
    asapicsharpPINVOKE.openConnection__SWIG_1();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the directory string straight through. The wrapper does no managed-side check on null
  /// or empty input.
  /// </summary>
  public static void setWorkingDirectory(string directory) {
    asapicsharpPINVOKE.setWorkingDirectory(directory);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// File-path form of the cache call. The native bool result is returned unchanged to the caller.
  /// </summary>
  public static bool cacheEnumerationData(string cacheFilePath) {
    bool ret = asapicsharpPINVOKE.cacheEnumerationData__SWIG_0(cacheFilePath);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The in-memory form returns a proxy for a native optional byte vector instead of a bool. Its
  /// contents can only be reached through that proxy type.
  /// </summary>
  public static SWIGTYPE_p_boost__optionalT_std__vectorT_uint8_t_t_t cacheEnumerationData() {
    // The proxy is created with ownership flag true. Under the SWIG convention, the returned
    // object is then responsible for releasing the native optional vector.
    SWIGTYPE_p_boost__optionalT_std__vectorT_uint8_t_t_t ret = new SWIGTYPE_p_boost__optionalT_std__vectorT_uint8_t_t_t(asapicsharpPINVOKE.cacheEnumerationData__SWIG_1(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no input and returns nothing. Failures show up only as an exception from the pending
  /// check.
  /// </summary>
  public static void clearEnumerationData() {
    asapicsharpPINVOKE.clearEnumerationData();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Buffer-based form. The vector proxy's raw pointer is passed, not a copy of its bytes, so the
  /// caller's vector object must still be alive during the call.
  /// </summary>
  public static bool openConnectionAndLoadCache(SWIGTYPE_p_std__vectorT_uint8_t_t dataCache, bool internetAccessAllowed, string homePath, bool isFleeting) {
    bool ret = asapicsharpPINVOKE.openConnectionAndLoadCache__SWIG_0(SWIGTYPE_p_std__vectorT_uint8_t_t.getCPtr(dataCache), internetAccessAllowed, homePath, isFleeting);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Shortest buffer overload. It calls entry __SWIG_1 with only the data pointer, and the other
  /// options are left to the native side.
  /// </summary>
  public static bool openConnectionAndLoadCache(SWIGTYPE_p_std__vectorT_uint8_t_t dataCache) {
    bool ret = asapicsharpPINVOKE.openConnectionAndLoadCache__SWIG_1(SWIGTYPE_p_std__vectorT_uint8_t_t.getCPtr(dataCache));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// String-path overloads run from four arguments down to one, mapping to __SWIG_2, __SWIG_3 and
  /// __SWIG_4. A call with just a path, for example, reaches __SWIG_4.
  /// </summary>
  public static bool openConnectionAndLoadCache(string cacheFilePath, bool internetAccessAllowed, string homePath, bool isFleeting) {
    bool ret = asapicsharpPINVOKE.openConnectionAndLoadCache__SWIG_2(cacheFilePath, internetAccessAllowed, homePath, isFleeting);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool openConnectionAndLoadCache(string cacheFilePath, bool internetAccessAllowed) {
    bool ret = asapicsharpPINVOKE.openConnectionAndLoadCache__SWIG_3(cacheFilePath, internetAccessAllowed);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool openConnectionAndLoadCache(string cacheFilePath) {
    bool ret = asapicsharpPINVOKE.openConnectionAndLoadCache__SWIG_4(cacheFilePath);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The XML is passed as a managed string. The second overload adds a root device, whose raw
  /// pointer goes native.
  /// </summary>
  public static bool loadDiagLoggerSysInfo(string diagLoggerXML) {
    bool ret = asapicsharpPINVOKE.loadDiagLoggerSysInfo__SWIG_0(diagLoggerXML);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Device.getCPtr supplies the native pointer for rootDevice. The device object must stay
  /// referenced by the caller until the call returns.
  /// </summary>
  public static bool loadDiagLoggerSysInfo(string diagLoggerXML, Device rootDevice) {
    bool ret = asapicsharpPINVOKE.loadDiagLoggerSysInfo__SWIG_1(diagLoggerXML, Device.getCPtr(rootDevice));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fullest enumeration overload, with all four arguments. Each shorter overload below drops the
  /// last argument and moves one entry down, from __SWIG_1 to the parameterless __SWIG_4.
  /// </summary>
  public static bool enumerateDevices(DeviceCapability cap, bool forceReEnum, bool getDetailedInfo, bool internetAccessAllowed) {
    bool ret = asapicsharpPINVOKE.enumerateDevices__SWIG_0(DeviceCapability.getCPtr(cap), forceReEnum, getDetailedInfo, internetAccessAllowed);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits internetAccessAllowed. The native side decides what value applies, separately from any
  /// earlier setInternetAccessAllowed call, as far as this wrapper shows.
  /// </summary>
  public static bool enumerateDevices(DeviceCapability cap, bool forceReEnum, bool getDetailedInfo) {
    bool ret = asapicsharpPINVOKE.enumerateDevices__SWIG_1(DeviceCapability.getCPtr(cap), forceReEnum, getDetailedInfo);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool enumerateDevices(DeviceCapability cap, bool forceReEnum) {
    bool ret = asapicsharpPINVOKE.enumerateDevices__SWIG_2(DeviceCapability.getCPtr(cap), forceReEnum);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool enumerateDevices(DeviceCapability cap) {
    bool ret = asapicsharpPINVOKE.enumerateDevices__SWIG_3(DeviceCapability.getCPtr(cap));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No capability filter is passed. The call reaches the native __SWIG_4 entry with no arguments
  /// at all.
  /// </summary>
  public static bool enumerateDevices() {
    bool ret = asapicsharpPINVOKE.enumerateDevices__SWIG_4();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the flag on the native side only. Overloads that take internetAccessAllowed pass their
  /// own value per call instead.
  /// </summary>
  public static void setInternetAccessAllowed(bool internetAccessAllowed) {
    asapicsharpPINVOKE.setInternetAccessAllowed(internetAccessAllowed);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Launch, pause and resume are three independent native calls. Each returns the native bool, and
  /// any order they need is enforced natively.
  /// </summary>
  public static bool launchBackgroundSystemInformation() {
    bool ret = asapicsharpPINVOKE.launchBackgroundSystemInformation();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native result unchanged, with no managed state tracking whether a launch happened
  /// first.
  /// </summary>
  public static bool pauseBackgroundSystemInformation() {
    bool ret = asapicsharpPINVOKE.pauseBackgroundSystemInformation();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as pause: it forwards the call and returns the native bool.
  /// </summary>
  public static bool resumeBackgroundSystemInformation() {
    bool ret = asapicsharpPINVOKE.resumeBackgroundSystemInformation();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes a module search directory. The parameterless overload below leaves the directory choice
  /// to the native entry __SWIG_1.
  /// </summary>
  public static bool enumerateTests(string moduleSearchDir) {
    bool ret = asapicsharpPINVOKE.enumerateTests__SWIG_0(moduleSearchDir);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool enumerateTests() {
    bool ret = asapicsharpPINVOKE.enumerateTests__SWIG_1();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both status queries read live native state on each call, so polling them in a loop reflects
  /// progress without any caching here.
  /// </summary>
  public static bool isEnumerating() {
    bool ret = asapicsharpPINVOKE.isEnumerating();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native completion flag. Pair it with isEnumerating to tell "still running" from
  /// "finished".
  /// </summary>
  public static bool isEnumerationComplete() {
    bool ret = asapicsharpPINVOKE.isEnumerationComplete();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The TestState proxy's pointer is passed. The method returns only a bool, not the runs
  /// themselves; use testRuns to get a vector.
  /// </summary>
  public static bool getTestRuns(TestState state) {
    bool ret = asapicsharpPINVOKE.getTestRuns__SWIG_0(TestState.getCPtr(state));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool getTestRuns() {
    bool ret = asapicsharpPINVOKE.getTestRuns__SWIG_1();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Explicit flag form. The parameterless overload calls __SWIG_1 and does not pass false itself.
  /// </summary>
  public static void closeConnection(bool forceShutDown) {
    asapicsharpPINVOKE.closeConnection__SWIG_0(forceShutDown);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void closeConnection() {
    asapicsharpPINVOKE.closeConnection__SWIG_1();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Two forms, with and without a home path. Both return the native bool without changing it.
  /// </summary>
  public static bool stopEngine(string homePath) {
    bool ret = asapicsharpPINVOKE.stopEngine__SWIG_0(homePath);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool stopEngine() {
    bool ret = asapicsharpPINVOKE.stopEngine__SWIG_1();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Converted through MeldanixStringHelper the same way as the other string-returning methods.
  /// </summary>
  public static string homeDir() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.homeDir(), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the observer's native pointer is registered. The managed EnumerationObserver must stay
  /// referenced for as long as it is registered, or the wrapper may be collected while native code
  /// still holds its pointer.
  /// </summary>
  public static void registerEnumerationObserver(EnumerationObserver arg0) {
    asapicsharpPINVOKE.registerEnumerationObserver(EnumerationObserver.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Must be given the same observer object used to register, because only its native pointer is
  /// passed.
  /// </summary>
  public static void unregisterEnumerationObserver(EnumerationObserver arg0) {
    asapicsharpPINVOKE.unregisterEnumerationObserver(EnumerationObserver.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Registers a script observer by native pointer. The same lifetime rule as the other observers
  /// applies to the managed object.
  /// </summary>
  public static void registerScriptObserver(ScriptObserver observer) {
    asapicsharpPINVOKE.registerScriptObserver(ScriptObserver.getCPtr(observer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Test run observers have matching register and unregister calls, both keyed by the native
  /// pointer.
  /// </summary>
  public static void registerTestRunObserver(TestRunObserver observer) {
    asapicsharpPINVOKE.registerTestRunObserver(TestRunObserver.getCPtr(observer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void unregisterTestRunObserver(TestRunObserver observer) {
    asapicsharpPINVOKE.unregisterTestRunObserver(TestRunObserver.getCPtr(observer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Authentication observers follow the same register and unregister pairing by native pointer.
  /// </summary>
  public static void registerAuthenticationObserver(AuthenticationObserver observer) {
    asapicsharpPINVOKE.registerAuthenticationObserver(AuthenticationObserver.getCPtr(observer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void unregisterAuthenticationObserver(AuthenticationObserver observer) {
    asapicsharpPINVOKE.unregisterAuthenticationObserver(AuthenticationObserver.getCPtr(observer));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a native uint count. Note that getDevices returns a vector whose own size is reported
  /// by Device_Vector, not by this call.
  /// </summary>
  public static uint deviceCount() {
    uint ret = asapicsharpPINVOKE.deviceCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned Device_Vector owns its native vector (flag true), so the caller gets an
  /// independent wrapper on each call.
  /// </summary>
  public static Device_Vector getDevices(DeviceCapability deviceCapability) {
    Device_Vector ret = new Device_Vector(asapicsharpPINVOKE.getDevices__SWIG_0(DeviceCapability.getCPtr(deviceCapability)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unfiltered form. It calls __SWIG_1 with no capability pointer.
  /// </summary>
  public static Device_Vector getDevices() {
    Device_Vector ret = new Device_Vector(asapicsharpPINVOKE.getDevices__SWIG_1(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer maps to null, so callers must null-check. A non-zero pointer is wrapped
  /// with ownership flag true.
  /// </summary>
  public static Device firstDevice(DeviceCapability deviceCapability) {
    IntPtr cPtr = asapicsharpPINVOKE.firstDevice__SWIG_0(DeviceCapability.getCPtr(deviceCapability));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
  }

  public static Device firstDevice() {
    IntPtr cPtr = asapicsharpPINVOKE.firstDevice__SWIG_1();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
  }

  /// <summary>
  /// Takes a capability and a string key. A missing property returns null rather than throwing,
  /// unless the native side recorded an error.
  /// </summary>
  public static DeviceProperty findDeviceProperty(DeviceCapability deviceCapability, string propertyKey) {
    IntPtr cPtr = asapicsharpPINVOKE.findDeviceProperty(DeviceCapability.getCPtr(deviceCapability), propertyKey);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new DeviceProperty(cPtr, true);
  }

  /// <summary>
  /// Same null mapping as firstDevice: IntPtr.Zero gives null, and anything else becomes an owned
  /// Device wrapper.
  /// </summary>
  public static Device rootDevice() {
    IntPtr cPtr = asapicsharpPINVOKE.rootDevice();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
  }

  /// <summary>
  /// The GUID is passed as a plain string, with no managed parsing or format check before the
  /// native lookup.
  /// </summary>
  public static Device deviceByGuid(string guid) {
    IntPtr cPtr = asapicsharpPINVOKE.deviceByGuid(guid);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
  }

  /// <summary>
  /// Returns an owned Alert_Vector built fresh from the native result on each call.
  /// </summary>
  public static Alert_Vector alerts() {
    Alert_Vector ret = new Alert_Vector(asapicsharpPINVOKE.alerts(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lookup by module key. Without the key, the __SWIG_1 overload is used, and both map a zero
  /// pointer to null.
  /// </summary>
  public static Test firstTest(string keyInModule) {
    IntPtr cPtr = asapicsharpPINVOKE.firstTest__SWIG_0(keyInModule);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Test(cPtr, true);
  }

  public static Test firstTest() {
    IntPtr cPtr = asapicsharpPINVOKE.firstTest__SWIG_1();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Test(cPtr, true);
  }

  /// <summary>
  /// Owned Test_Vector per call. The parameterless form asks the native side for tests without a
  /// module key.
  /// </summary>
  public static Test_Vector getTests(string keyInModule) {
    Test_Vector ret = new Test_Vector(asapicsharpPINVOKE.getTests__SWIG_0(keyInModule), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Test_Vector getTests() {
    Test_Vector ret = new Test_Vector(asapicsharpPINVOKE.getTests__SWIG_1(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single-test lookups by GUID, or by module GUID plus key. Each returns null when the native
  /// pointer is zero.
  /// </summary>
  public static Test testByGuid(string guid) {
    IntPtr cPtr = asapicsharpPINVOKE.testByGuid(guid);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Test(cPtr, true);
  }

  public static Test testByModuleGuidAndTestKey(string moduleGuid, string testKey) {
    IntPtr cPtr = asapicsharpPINVOKE.testByModuleGuidAndTestKey(moduleGuid, testKey);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Test(cPtr, true);
  }

  /// <summary>
  /// Returns an opaque vector proxy for native TestRun items. This wrapper exposes no element
  /// access; the same proxy type is what stopTestRuns accepts.
  /// </summary>
  public static SWIGTYPE_p_std__vectorT_zalnono5__TestRun_t testRuns(TestState testState) {
    SWIGTYPE_p_std__vectorT_zalnono5__TestRun_t ret = new SWIGTYPE_p_std__vectorT_zalnono5__TestRun_t(asapicsharpPINVOKE.testRuns__SWIG_0(TestState.getCPtr(testState)), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_std__vectorT_zalnono5__TestRun_t testRuns() {
    SWIGTYPE_p_std__vectorT_zalnono5__TestRun_t ret = new SWIGTYPE_p_std__vectorT_zalnono5__TestRun_t(asapicsharpPINVOKE.testRuns__SWIG_1(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Owned Module_Vector. The module lookups below use the same zero-to-null mapping as devices and
  /// tests.
  /// </summary>
  public static Module_Vector getModules() {
    Module_Vector ret = new Module_Vector(asapicsharpPINVOKE.getModules(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Module moduleByGuid(string guid) {
    IntPtr cPtr = asapicsharpPINVOKE.moduleByGuid(guid);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Module(cPtr, true);
  }

  public static Module firstModule() {
    IntPtr cPtr = asapicsharpPINVOKE.firstModule();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Module(cPtr, true);
  }

  public static bool areTestsRunning() {
    bool ret = asapicsharpPINVOKE.areTestsRunning();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the locale proxy's native pointer. locale() reads it back as a separate native call.
  /// </summary>
  public static void setLocale(ZalnonoLocale locale) {
    asapicsharpPINVOKE.setLocale(ZalnonoLocale.getCPtr(locale));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static ZalnonoLocale locale() {
    // Unlike most object results, the wrapper is made with ownership flag false. Under the SWIG
    // convention, the native side keeps responsibility for the locale object, so the returned
    // proxy does not release it.
    ZalnonoLocale ret = new ZalnonoLocale(asapicsharpPINVOKE.locale(), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Count to pair with allowedLanguage. What happens for an out-of-range index passed there is
  /// decided natively.
  /// </summary>
  public static uint numOfAllowedLanguages() {
    uint ret = asapicsharpPINVOKE.numOfAllowedLanguages();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The uint index is forwarded unchanged, and the resulting native string is converted to a
  /// managed one.
  /// </summary>
  public static string allowedLanguage(uint index) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.allowedLanguage(index), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static HelpProvider getHelpProvider() {
    IntPtr cPtr = asapicsharpPINVOKE.getHelpProvider();
    // Ownership flag false here too. Also, the wrapper is built before the pending-exception
    // check, the reverse of the order the other pointer-returning methods use.
    HelpProvider ret = (cPtr == IntPtr.Zero) ? null : new HelpProvider(cPtr, false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Another native-string result converted through MeldanixStringHelper.
  /// </summary>
  public static string optimalLanguage() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.optimalLanguage(), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool isProfilerEnabled() {
    bool ret = asapicsharpPINVOKE.isProfilerEnabled();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool isDemo() {
    bool ret = asapicsharpPINVOKE.isDemo();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool isDemoSysinfo() {
    bool ret = asapicsharpPINVOKE.isDemoSysinfo();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Logging is set with or without a base directory. loggingBaseDir reads the directory back from
  /// the native side.
  /// </summary>
  public static void enableLogging(bool verbose, string baseDir) {
    asapicsharpPINVOKE.enableLogging__SWIG_0(verbose, baseDir);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void enableLogging(bool verbose) {
    asapicsharpPINVOKE.enableLogging__SWIG_1(verbose);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static string loggingBaseDir() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.loggingBaseDir(), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool isConnectionActive() {
    bool ret = asapicsharpPINVOKE.isConnectionActive();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the vector proxy from testRuns and passes its native pointer.
  /// </summary>
  public static void stopTestRuns(SWIGTYPE_p_std__vectorT_zalnono5__TestRun_t testRuns) {
    asapicsharpPINVOKE.stopTestRuns(SWIGTYPE_p_std__vectorT_zalnono5__TestRun_t.getCPtr(testRuns));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Two overload pairs split by appender type: XmlAppender uses the __SWIG_0 entries and
  /// TextAppender the __SWIG_1 entries. Removal must use the same object that was added.
  /// </summary>
  public static void addDiagLogAppender(XmlAppender appender) {
    asapicsharpPINVOKE.addDiagLogAppender__SWIG_0(XmlAppender.getCPtr(appender));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void removeDiagLogAppender(XmlAppender appender) {
    asapicsharpPINVOKE.removeDiagLogAppender__SWIG_0(XmlAppender.getCPtr(appender));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void addDiagLogAppender(TextAppender appender) {
    asapicsharpPINVOKE.addDiagLogAppender__SWIG_1(TextAppender.getCPtr(appender));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void removeDiagLogAppender(TextAppender appender) {
    asapicsharpPINVOKE.removeDiagLogAppender__SWIG_1(TextAppender.getCPtr(appender));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native bool instead of throwing when the directory change is refused, unless an
  /// exception was also recorded.
  /// </summary>
  public static bool changeCurrentDirectory(string szCurrentDir) {
    bool ret = asapicsharpPINVOKE.changeCurrentDirectory(szCurrentDir);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both default-language getters return owned opaque Language proxies, readable only through
  /// other native calls.
  /// </summary>
  public static SWIGTYPE_p_meldanix__Language getUserDefaultLang() {
    SWIGTYPE_p_meldanix__Language ret = new SWIGTYPE_p_meldanix__Language(asapicsharpPINVOKE.getUserDefaultLang(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_meldanix__Language getSystemDefaultLang() {
    SWIGTYPE_p_meldanix__Language ret = new SWIGTYPE_p_meldanix__Language(asapicsharpPINVOKE.getSystemDefaultLang(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a Language proxy, such as one returned by the getters above, and passes its pointer.
  /// </summary>
  public static void setUserDefaultLang(SWIGTYPE_p_meldanix__Language lang) {
    asapicsharpPINVOKE.setUserDefaultLang(SWIGTYPE_p_meldanix__Language.getCPtr(lang));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Output-parameter style: the reference's native pointer is passed so the call can fill it, and
  /// the bool is the native result.
  /// </summary>
  public static bool getCopyrightString(meldanix.MeldanixStringReference copyright) {
    bool ret = asapicsharpPINVOKE.getCopyrightString(meldanix.MeldanixStringReference.getNativePtr(copyright));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool engineRunning() {
    bool ret = asapicsharpPINVOKE.engineRunning();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reload flag is forwarded as given, and the native answer is returned unchanged.
  /// </summary>
  public static bool IsSplashRequired(bool reloadLicenseFile) {
    bool ret = asapicsharpPINVOKE.IsSplashRequired(reloadLicenseFile);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Splash text overloads drop trailing arguments, variant first, mapping to __SWIG_0 through
  /// __SWIG_3. Each writes through the same reference pointer.
  /// </summary>
  public static bool GetSplashText(meldanix.MeldanixStringReference retStr, string language, string customer, string variant) {
    bool ret = asapicsharpPINVOKE.GetSplashText__SWIG_0(meldanix.MeldanixStringReference.getNativePtr(retStr), language, customer, variant);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool GetSplashText(meldanix.MeldanixStringReference retStr, string language, string customer) {
    bool ret = asapicsharpPINVOKE.GetSplashText__SWIG_1(meldanix.MeldanixStringReference.getNativePtr(retStr), language, customer);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool GetSplashText(meldanix.MeldanixStringReference retStr, string language) {
    bool ret = asapicsharpPINVOKE.GetSplashText__SWIG_2(meldanix.MeldanixStringReference.getNativePtr(retStr), language);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool GetSplashText(meldanix.MeldanixStringReference retStr) {
    bool ret = asapicsharpPINVOKE.GetSplashText__SWIG_3(meldanix.MeldanixStringReference.getNativePtr(retStr));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Three refresh forms: device only, device plus property proxy, or device plus property key
  /// string.
  /// </summary>
  public static void requestSystemInformationRefresh(Device d) {
    asapicsharpPINVOKE.requestSystemInformationRefresh__SWIG_0(Device.getCPtr(d));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void requestSystemInformationRefresh(Device d, DeviceProperty p) {
    asapicsharpPINVOKE.requestSystemInformationRefresh__SWIG_1(Device.getCPtr(d), DeviceProperty.getCPtr(p));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void requestSystemInformationRefresh(Device d, string propertyKey) {
    asapicsharpPINVOKE.requestSystemInformationRefresh__SWIG_2(Device.getCPtr(d), propertyKey);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The file name is passed as a managed string, and the native bool result is returned.
  /// </summary>
  public static bool loadPlugin(string zalnonoPluginFileName) {
    bool ret = asapicsharpPINVOKE.loadPlugin(zalnonoPluginFileName);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Port is a ushort, so only 0 through 65535 can be passed. For example, 70000 is rejected when
  /// the code is compiled.
  /// </summary>
  public static void setServer(string serverAddress, ushort port) {
    asapicsharpPINVOKE.setServer(serverAddress, port);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both outputs are pointers: a string reference and an opaque unsigned-short proxy.
  /// getServerAddress and getServerPort return the same information as plain values.
  /// </summary>
  public static void getServer(meldanix.MeldanixStringReference serverAddress, SWIGTYPE_p_unsigned_short port) {
    asapicsharpPINVOKE.getServer(meldanix.MeldanixStringReference.getNativePtr(serverAddress), SWIGTYPE_p_unsigned_short.getCPtr(port));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static string getServerAddress() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.getServerAddress(), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ushort getServerPort() {
    ushort ret = asapicsharpPINVOKE.getServerPort();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The timeout is passed as a long without conversion. On a false result, errorString is the
  /// pointer the native side was given for its message.
  /// </summary>
  public static bool waitForStart(long timeout_seconds, meldanix.MeldanixStringReference errorString) {
    bool ret = asapicsharpPINVOKE.waitForStart(timeout_seconds, meldanix.MeldanixStringReference.getNativePtr(errorString));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lowercase variant with only a reference parameter. It calls a separate native entry from the
  /// GetSplashText overloads.
  /// </summary>
  public static bool getSplashText(meldanix.MeldanixStringReference text) {
    bool ret = asapicsharpPINVOKE.getSplashText(meldanix.MeldanixStringReference.getNativePtr(text));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool utilizeNFCA() {
    bool ret = asapicsharpPINVOKE.utilizeNFCA();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Callback and extra argument are opaque native pointers, not a managed delegate. Only a
  /// function pointer wrapped in this proxy type can be supplied.
  /// </summary>
  public static bool getDisabledCommands(SWIGTYPE_p_f_r_q_const__meldanix__String_p_void__bool callbackFunction, SWIGTYPE_p_void extraArgument) {
    bool ret = asapicsharpPINVOKE.getDisabledCommands__SWIG_0(SWIGTYPE_p_f_r_q_const__meldanix__String_p_void__bool.getCPtr(callbackFunction), SWIGTYPE_p_void.getCPtr(extraArgument));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Shorter form without the extra argument. It maps to __SWIG_1.
  /// </summary>
  public static bool getDisabledCommands(SWIGTYPE_p_f_r_q_const__meldanix__String_p_void__bool callbackFunction) {
    bool ret = asapicsharpPINVOKE.getDisabledCommands__SWIG_1(SWIGTYPE_p_f_r_q_const__meldanix__String_p_void__bool.getCPtr(callbackFunction));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Start returns a bool, while stop returns nothing; both take the MAC address string as given.
  /// </summary>
  public static bool startNFSpawn(string macAddress) {
    bool ret = asapicsharpPINVOKE.startNFSpawn(macAddress);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void stopNFSpawn(string macAddress) {
    asapicsharpPINVOKE.stopNFSpawn(macAddress);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes a native array proxy of Uint32 values for the call to use. The bool is the native
  /// result.
  /// </summary>
  public static bool getFailReasons(SWIGTYPE_p_meldanix__ArrayT_meldanix__Uint32_t list) {
    bool ret = asapicsharpPINVOKE.getFailReasons(SWIGTYPE_p_meldanix__ArrayT_meldanix__Uint32_t.getCPtr(list));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Key lookup returning a managed string converted from the native result.
  /// </summary>
  public static string getValue(string key) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.getValue(key), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The pid travels as an opaque proxy pointer. getClientPid returns a newly owned proxy on each
  /// call.
  /// </summary>
  public static bool setClientPid(SWIGTYPE_p_pid_t pid) {
    bool ret = asapicsharpPINVOKE.setClientPid(SWIGTYPE_p_pid_t.getCPtr(pid));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_pid_t getClientPid() {
    SWIGTYPE_p_pid_t ret = new SWIGTYPE_p_pid_t(asapicsharpPINVOKE.getClientPid(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the session string, and the native bool is returned unchanged.
  /// </summary>
  public static bool setUserSession(string userSession) {
    bool ret = asapicsharpPINVOKE.setUserSession(userSession);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A separate native entry from all the enumerateDevices overloads. It takes no arguments and
  /// returns the native bool.
  /// </summary>
  public static bool enumerateDevicesEx() {
    bool ret = asapicsharpPINVOKE.enumerateDevicesEx();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
