/*
 * SWIG glue of the native diagnostics engine (module asapicsharp): one DllImport per native entry
 * point that the zalnono wrappers call, SWIG's pending-exception and string callbacks, and the
 * callback through which the engine raises its own exceptions (AuthenticationFailed and the XML
 * errors) in managed code.
 */

namespace zalnono {

class asapicsharpPINVOKE {

  protected class SWIGExceptionHelper {

    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionDelegate arithmeticDelegate = new ExceptionDelegate(SetPendingArithmeticException);
    static ExceptionDelegate divideByZeroDelegate = new ExceptionDelegate(SetPendingDivideByZeroException);
    static ExceptionDelegate indexOutOfRangeDelegate = new ExceptionDelegate(SetPendingIndexOutOfRangeException);
    static ExceptionDelegate invalidCastDelegate = new ExceptionDelegate(SetPendingInvalidCastException);
    static ExceptionDelegate invalidOperationDelegate = new ExceptionDelegate(SetPendingInvalidOperationException);
    static ExceptionDelegate iODelegate = new ExceptionDelegate(SetPendingIOException);
    static ExceptionDelegate nullReferenceDelegate = new ExceptionDelegate(SetPendingNullReferenceException);
    static ExceptionDelegate outOfMemoryDelegate = new ExceptionDelegate(SetPendingOutOfMemoryException);
    static ExceptionDelegate overflowDelegate = new ExceptionDelegate(SetPendingOverflowException);
    static ExceptionDelegate systemDelegate = new ExceptionDelegate(SetPendingSystemException);
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="SWIGRegisterExceptionCallbacks_asapicsharp")]
    public static extern void SWIGRegisterExceptionCallbacks_asapicsharp(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate arithmeticDelegate,
                                ExceptionDelegate divideByZeroDelegate,
                                ExceptionDelegate indexOutOfRangeDelegate,
                                ExceptionDelegate invalidCastDelegate,
                                ExceptionDelegate invalidOperationDelegate,
                                ExceptionDelegate iODelegate,
                                ExceptionDelegate nullReferenceDelegate,
                                ExceptionDelegate outOfMemoryDelegate,
                                ExceptionDelegate overflowDelegate,
                                ExceptionDelegate systemDelegate);

    [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_asapicsharp")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_asapicsharp(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    static void SetPendingApplicationException(string message) {
      SWIGPendingException.Set(new global::System.ApplicationException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingArithmeticException(string message) {
      SWIGPendingException.Set(new global::System.ArithmeticException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingDivideByZeroException(string message) {
      SWIGPendingException.Set(new global::System.DivideByZeroException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingIndexOutOfRangeException(string message) {
      SWIGPendingException.Set(new global::System.IndexOutOfRangeException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingInvalidCastException(string message) {
      SWIGPendingException.Set(new global::System.InvalidCastException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingInvalidOperationException(string message) {
      SWIGPendingException.Set(new global::System.InvalidOperationException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingIOException(string message) {
      SWIGPendingException.Set(new global::System.IO.IOException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingNullReferenceException(string message) {
      SWIGPendingException.Set(new global::System.NullReferenceException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingOutOfMemoryException(string message) {
      SWIGPendingException.Set(new global::System.OutOfMemoryException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingOverflowException(string message) {
      SWIGPendingException.Set(new global::System.OverflowException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingSystemException(string message) {
      SWIGPendingException.Set(new global::System.SystemException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingArgumentException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      SWIGPendingException.Set(new global::System.ArgumentException(message, paramName, e));
    }
    static void SetPendingArgumentNullException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentNullException(paramName, message));
    }
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_asapicsharp(
                                applicationDelegate,
                                arithmeticDelegate,
                                divideByZeroDelegate,
                                indexOutOfRangeDelegate,
                                invalidCastDelegate,
                                invalidOperationDelegate,
                                iODelegate,
                                nullReferenceDelegate,
                                outOfMemoryDelegate,
                                overflowDelegate,
                                systemDelegate);

      SWIGRegisterExceptionCallbacksArgument_asapicsharp(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  public class SWIGPendingException {
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
    private static int numExceptionsPending = 0;
    private static global::System.Object exceptionsLock = new global::System.Object();

    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    public static void Set(global::System.Exception e) {
      if (pendingException != null)
        throw new global::System.ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    public static global::System.Exception Retrieve() {
      global::System.Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  protected class SWIGStringHelper {

    public delegate string SWIGStringDelegate(string message);
    static SWIGStringDelegate stringDelegate = new SWIGStringDelegate(CreateString);

    [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="SWIGRegisterStringCallback_asapicsharp")]
    public static extern void SWIGRegisterStringCallback_asapicsharp(SWIGStringDelegate stringDelegate);

    static string CreateString(string cString) {
      return cString;
    }

    static SWIGStringHelper() {
      SWIGRegisterStringCallback_asapicsharp(stringDelegate);
    }
  }

  static protected SWIGStringHelper swigStringHelper = new SWIGStringHelper();


  protected class SWIGCustomExceptionHelper {

    public delegate void CustomExceptionDelegate(string exceptionName, string message);
    static CustomExceptionDelegate customDelegate = new CustomExceptionDelegate(SetPendingCustomException);

    [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="SWIGRegisterCustomExceptionCallback_asapicsharp")]
    public static extern void SWIGRegisterCustomExceptionCallback_asapicsharp(CustomExceptionDelegate customDelegate);

    static void SetPendingCustomException(string exceptionName, string message) {
      global::System.Exception e;
      switch (exceptionName) {
        case "AuthenticationFailed": e = new global::AuthenticationFailed(message); break;
        case "XmlException": e = new global::XmlException(message); break;
        case "BadXmlAttribute": e = new global::BadXmlAttribute(message); break;
        case "BadXmlNode": e = new global::BadXmlNode(message); break;
        case "MalformedXmlDocument": e = new global::MalformedXmlDocument(message); break;
        case "NotADiagnosticScript": e = new global::NotADiagnosticScript(message); break;
        default: e = new global::System.ApplicationException(exceptionName + ": " + message); break;
      }
      SWIGPendingException.Set(e);
    }

    static SWIGCustomExceptionHelper() {
      SWIGRegisterCustomExceptionCallback_asapicsharp(customDelegate);
    }
  }

  static protected SWIGCustomExceptionHelper swigCustomExceptionHelper = new SWIGCustomExceptionHelper();

  static asapicsharpPINVOKE() {
  }

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_DeviceRemoved")]
  public static extern void delete_DeviceRemoved(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_Prompting")]
  public static extern void delete_Prompting(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_DeviceList")]
  public static extern void delete_DeviceList(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DeviceList__SWIG_0")]
  public static extern global::System.IntPtr new_DeviceList__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceList_size")]
  public static extern uint DeviceList_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceList_get")]
  public static extern global::System.IntPtr DeviceList_get(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceList_remove")]
  public static extern void DeviceList_remove(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DeviceList__SWIG_1")]
  public static extern global::System.IntPtr new_DeviceList__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_NotEnoughRequiredDevices_SWIGUpcast")]
  public static extern global::System.IntPtr NotEnoughRequiredDevices_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_NotEnoughRequiredDevices")]
  public static extern void delete_NotEnoughRequiredDevices(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_NotEnoughRequiredDevices__SWIG_0")]
  public static extern global::System.IntPtr new_NotEnoughRequiredDevices__SWIG_0(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_NotEnoughRequiredDevices__SWIG_1")]
  public static extern global::System.IntPtr new_NotEnoughRequiredDevices__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_GenericDeviceChanged_SWIGUpcast")]
  public static extern global::System.IntPtr GenericDeviceChanged_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_GenericDeviceChanged")]
  public static extern void delete_GenericDeviceChanged(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_GenericDeviceChanged_oldDevice")]
  public static extern global::System.IntPtr GenericDeviceChanged_oldDevice(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_GenericDeviceChanged_newDevice")]
  public static extern global::System.IntPtr GenericDeviceChanged_newDevice(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_GenericDeviceChanged__SWIG_0")]
  public static extern global::System.IntPtr new_GenericDeviceChanged__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_GenericDeviceChanged__SWIG_1")]
  public static extern global::System.IntPtr new_GenericDeviceChanged__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_Snapshot")]
  public static extern void delete_Snapshot(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Snapshot__SWIG_0")]
  public static extern global::System.IntPtr new_Snapshot__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Snapshot_deviceCount")]
  public static extern uint Snapshot_deviceCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Snapshot_deviceAtIndex")]
  public static extern global::System.IntPtr Snapshot_deviceAtIndex(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Snapshot_timeStamp")]
  public static extern global::System.IntPtr Snapshot_timeStamp(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Snapshot_locale")]
  public static extern global::System.IntPtr Snapshot_locale(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Snapshot_save")]
  public static extern void Snapshot_save(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Snapshot_remove")]
  public static extern void Snapshot_remove(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Snapshot_toString")]
  public static extern global::System.IntPtr Snapshot_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Snapshot__SWIG_1")]
  public static extern global::System.IntPtr new_Snapshot__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_VALUE_NOT_SET")]
  public static extern uint VALUE_NOT_SET();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_VALUE_NOT_SET_STRING")]
  public static extern global::System.IntPtr VALUE_NOT_SET_STRING();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_checkAuthentication")]
  public static extern void checkAuthentication();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_setSeparateProcess")]
  public static extern void setSeparateProcess(bool jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_isSeparateProcess")]
  public static extern bool isSeparateProcess();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_openConnection__SWIG_0")]
  public static extern void openConnection__SWIG_0(string jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_openConnection__SWIG_1")]
  public static extern void openConnection__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_setWorkingDirectory")]
  public static extern void setWorkingDirectory(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_cacheEnumerationData__SWIG_0")]
  public static extern bool cacheEnumerationData__SWIG_0(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_cacheEnumerationData__SWIG_1")]
  public static extern global::System.IntPtr cacheEnumerationData__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_clearEnumerationData")]
  public static extern void clearEnumerationData();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_openConnectionAndLoadCache__SWIG_0")]
  public static extern bool openConnectionAndLoadCache__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, string jarg3, bool jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_openConnectionAndLoadCache__SWIG_1")]
  public static extern bool openConnectionAndLoadCache__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_openConnectionAndLoadCache__SWIG_2")]
  public static extern bool openConnectionAndLoadCache__SWIG_2(string jarg1, bool jarg2, string jarg3, bool jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_openConnectionAndLoadCache__SWIG_3")]
  public static extern bool openConnectionAndLoadCache__SWIG_3(string jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_openConnectionAndLoadCache__SWIG_4")]
  public static extern bool openConnectionAndLoadCache__SWIG_4(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_loadDiagLoggerSysInfo__SWIG_0")]
  public static extern bool loadDiagLoggerSysInfo__SWIG_0(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_loadDiagLoggerSysInfo__SWIG_1")]
  public static extern bool loadDiagLoggerSysInfo__SWIG_1(string jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_enumerateDevices__SWIG_0")]
  public static extern bool enumerateDevices__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, bool jarg3, bool jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_enumerateDevices__SWIG_1")]
  public static extern bool enumerateDevices__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2, bool jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_enumerateDevices__SWIG_2")]
  public static extern bool enumerateDevices__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_enumerateDevices__SWIG_3")]
  public static extern bool enumerateDevices__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_enumerateDevices__SWIG_4")]
  public static extern bool enumerateDevices__SWIG_4();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_setInternetAccessAllowed")]
  public static extern void setInternetAccessAllowed(bool jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_launchBackgroundSystemInformation")]
  public static extern bool launchBackgroundSystemInformation();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_pauseBackgroundSystemInformation")]
  public static extern bool pauseBackgroundSystemInformation();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_resumeBackgroundSystemInformation")]
  public static extern bool resumeBackgroundSystemInformation();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_enumerateTests__SWIG_0")]
  public static extern bool enumerateTests__SWIG_0(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_enumerateTests__SWIG_1")]
  public static extern bool enumerateTests__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_isEnumerating")]
  public static extern bool isEnumerating();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_isEnumerationComplete")]
  public static extern bool isEnumerationComplete();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_getTestRuns__SWIG_0")]
  public static extern bool getTestRuns__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_getTestRuns__SWIG_1")]
  public static extern bool getTestRuns__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_closeConnection__SWIG_0")]
  public static extern void closeConnection__SWIG_0(bool jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_closeConnection__SWIG_1")]
  public static extern void closeConnection__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_stopEngine__SWIG_0")]
  public static extern bool stopEngine__SWIG_0(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_stopEngine__SWIG_1")]
  public static extern bool stopEngine__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_homeDir")]
  public static extern global::System.IntPtr homeDir();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_registerEnumerationObserver")]
  public static extern void registerEnumerationObserver(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_unregisterEnumerationObserver")]
  public static extern void unregisterEnumerationObserver(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_registerScriptObserver")]
  public static extern void registerScriptObserver(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_registerTestRunObserver")]
  public static extern void registerTestRunObserver(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_unregisterTestRunObserver")]
  public static extern void unregisterTestRunObserver(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_registerAuthenticationObserver")]
  public static extern void registerAuthenticationObserver(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_unregisterAuthenticationObserver")]
  public static extern void unregisterAuthenticationObserver(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_deviceCount")]
  public static extern uint deviceCount();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_getDevices__SWIG_0")]
  public static extern global::System.IntPtr getDevices__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_getDevices__SWIG_1")]
  public static extern global::System.IntPtr getDevices__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_firstDevice__SWIG_0")]
  public static extern global::System.IntPtr firstDevice__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_firstDevice__SWIG_1")]
  public static extern global::System.IntPtr firstDevice__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_findDeviceProperty")]
  public static extern global::System.IntPtr findDeviceProperty(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_rootDevice")]
  public static extern global::System.IntPtr rootDevice();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_deviceByGuid")]
  public static extern global::System.IntPtr deviceByGuid(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_alerts")]
  public static extern global::System.IntPtr alerts();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_firstTest__SWIG_0")]
  public static extern global::System.IntPtr firstTest__SWIG_0(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_firstTest__SWIG_1")]
  public static extern global::System.IntPtr firstTest__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_getTests__SWIG_0")]
  public static extern global::System.IntPtr getTests__SWIG_0(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_getTests__SWIG_1")]
  public static extern global::System.IntPtr getTests__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_testByGuid")]
  public static extern global::System.IntPtr testByGuid(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_testByModuleGuidAndTestKey")]
  public static extern global::System.IntPtr testByModuleGuidAndTestKey(string jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_testRuns__SWIG_0")]
  public static extern global::System.IntPtr testRuns__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_testRuns__SWIG_1")]
  public static extern global::System.IntPtr testRuns__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_getModules")]
  public static extern global::System.IntPtr getModules();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_moduleByGuid")]
  public static extern global::System.IntPtr moduleByGuid(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_firstModule")]
  public static extern global::System.IntPtr firstModule();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_areTestsRunning")]
  public static extern bool areTestsRunning();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_setLocale")]
  public static extern void setLocale(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_locale")]
  public static extern global::System.IntPtr locale();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_numOfAllowedLanguages")]
  public static extern uint numOfAllowedLanguages();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_allowedLanguage")]
  public static extern global::System.IntPtr allowedLanguage(uint jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_getHelpProvider")]
  public static extern global::System.IntPtr getHelpProvider();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_optimalLanguage")]
  public static extern global::System.IntPtr optimalLanguage();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_isProfilerEnabled")]
  public static extern bool isProfilerEnabled();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_isDemo")]
  public static extern bool isDemo();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_isDemoSysinfo")]
  public static extern bool isDemoSysinfo();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_enableLogging__SWIG_0")]
  public static extern void enableLogging__SWIG_0(bool jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_enableLogging__SWIG_1")]
  public static extern void enableLogging__SWIG_1(bool jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_loggingBaseDir")]
  public static extern global::System.IntPtr loggingBaseDir();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_isConnectionActive")]
  public static extern bool isConnectionActive();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_stopTestRuns")]
  public static extern void stopTestRuns(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_addDiagLogAppender__SWIG_0")]
  public static extern void addDiagLogAppender__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_removeDiagLogAppender__SWIG_0")]
  public static extern void removeDiagLogAppender__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_addDiagLogAppender__SWIG_1")]
  public static extern void addDiagLogAppender__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_removeDiagLogAppender__SWIG_1")]
  public static extern void removeDiagLogAppender__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_changeCurrentDirectory")]
  public static extern bool changeCurrentDirectory(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_getUserDefaultLang")]
  public static extern global::System.IntPtr getUserDefaultLang();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_getSystemDefaultLang")]
  public static extern global::System.IntPtr getSystemDefaultLang();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_setUserDefaultLang")]
  public static extern void setUserDefaultLang(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_getCopyrightString")]
  public static extern bool getCopyrightString(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_engineRunning")]
  public static extern bool engineRunning();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IsSplashRequired")]
  public static extern bool IsSplashRequired(bool jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_GetSplashText__SWIG_0")]
  public static extern bool GetSplashText__SWIG_0(global::System.IntPtr jarg1, string jarg2, string jarg3, string jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_GetSplashText__SWIG_1")]
  public static extern bool GetSplashText__SWIG_1(global::System.IntPtr jarg1, string jarg2, string jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_GetSplashText__SWIG_2")]
  public static extern bool GetSplashText__SWIG_2(global::System.IntPtr jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_GetSplashText__SWIG_3")]
  public static extern bool GetSplashText__SWIG_3(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_requestSystemInformationRefresh__SWIG_0")]
  public static extern void requestSystemInformationRefresh__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_requestSystemInformationRefresh__SWIG_1")]
  public static extern void requestSystemInformationRefresh__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_requestSystemInformationRefresh__SWIG_2")]
  public static extern void requestSystemInformationRefresh__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_loadPlugin")]
  public static extern bool loadPlugin(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_setServer")]
  public static extern void setServer(string jarg1, ushort jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_getServer")]
  public static extern void getServer(global::System.IntPtr jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_getServerAddress")]
  public static extern global::System.IntPtr getServerAddress();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_getServerPort")]
  public static extern ushort getServerPort();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_waitForStart")]
  public static extern bool waitForStart(long jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_getSplashText")]
  public static extern bool getSplashText(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_utilizeNFCA")]
  public static extern bool utilizeNFCA();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_getDisabledCommands__SWIG_0")]
  public static extern bool getDisabledCommands__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_getDisabledCommands__SWIG_1")]
  public static extern bool getDisabledCommands__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_startNFSpawn")]
  public static extern bool startNFSpawn(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_stopNFSpawn")]
  public static extern void stopNFSpawn(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_getFailReasons")]
  public static extern bool getFailReasons(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_getValue")]
  public static extern global::System.IntPtr getValue(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_setClientPid")]
  public static extern bool setClientPid(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_getClientPid")]
  public static extern global::System.IntPtr getClientPid();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_setUserSession")]
  public static extern bool setUserSession(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_enumerateDevicesEx")]
  public static extern bool enumerateDevicesEx();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ModuleList")]
  public static extern void delete_ModuleList(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ModuleList__SWIG_0")]
  public static extern global::System.IntPtr new_ModuleList__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ModuleList_size")]
  public static extern uint ModuleList_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ModuleList_get")]
  public static extern global::System.IntPtr ModuleList_get(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ModuleList_remove")]
  public static extern void ModuleList_remove(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ModuleList__SWIG_1")]
  public static extern global::System.IntPtr new_ModuleList__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_PropertyChange")]
  public static extern void delete_PropertyChange(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyChange_getValueStr")]
  public static extern global::System.IntPtr PropertyChange_getValueStr(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyChange_getTimeStamp")]
  public static extern global::System.IntPtr PropertyChange_getTimeStamp(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_PropertyChange__SWIG_1")]
  public static extern global::System.IntPtr new_PropertyChange__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_PropertyChangeLog")]
  public static extern void delete_PropertyChangeLog(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyChangeLog_testRunModificationId")]
  public static extern ulong PropertyChangeLog_testRunModificationId(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyChangeLog_propertyKey")]
  public static extern global::System.IntPtr PropertyChangeLog_propertyKey(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyChangeLog_name")]
  public static extern global::System.IntPtr PropertyChangeLog_name(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyChangeLog_description")]
  public static extern global::System.IntPtr PropertyChangeLog_description(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyChangeLog_getChangeCount")]
  public static extern uint PropertyChangeLog_getChangeCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyChangeLog_getChangeId")]
  public static extern global::System.IntPtr PropertyChangeLog_getChangeId(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_PropertyChangeLog__SWIG_1")]
  public static extern global::System.IntPtr new_PropertyChangeLog__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TestList")]
  public static extern void delete_TestList(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestList__SWIG_0")]
  public static extern global::System.IntPtr new_TestList__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestList_size")]
  public static extern uint TestList_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestList_get")]
  public static extern global::System.IntPtr TestList_get(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestList_remove")]
  public static extern void TestList_remove(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestList__SWIG_1")]
  public static extern global::System.IntPtr new_TestList__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TestParameterList")]
  public static extern void delete_TestParameterList(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestParameterList__SWIG_0")]
  public static extern global::System.IntPtr new_TestParameterList__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestParameterList_size")]
  public static extern uint TestParameterList_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestParameterList_get")]
  public static extern global::System.IntPtr TestParameterList_get(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestParameterList_remove")]
  public static extern void TestParameterList_remove(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestParameterList__SWIG_1")]
  public static extern global::System.IntPtr new_TestParameterList__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_GenericDeviceRemoved_SWIGUpcast")]
  public static extern global::System.IntPtr GenericDeviceRemoved_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_GenericDeviceRemoved")]
  public static extern void delete_GenericDeviceRemoved(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_GenericDeviceRemoved_device")]
  public static extern global::System.IntPtr GenericDeviceRemoved_device(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_GenericDeviceRemoved__SWIG_0")]
  public static extern global::System.IntPtr new_GenericDeviceRemoved__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_GenericDeviceRemoved__SWIG_1")]
  public static extern global::System.IntPtr new_GenericDeviceRemoved__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_SnapshotList")]
  public static extern void delete_SnapshotList(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_SnapshotList__SWIG_0")]
  public static extern global::System.IntPtr new_SnapshotList__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_SnapshotList_size")]
  public static extern uint SnapshotList_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_SnapshotList_get")]
  public static extern global::System.IntPtr SnapshotList_get(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_SnapshotList__SWIG_1")]
  public static extern global::System.IntPtr new_SnapshotList__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_MeasurementLog")]
  public static extern void delete_MeasurementLog(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MeasurementLog_type")]
  public static extern global::System.IntPtr MeasurementLog_type(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MeasurementLog_spanStart")]
  public static extern global::System.IntPtr MeasurementLog_spanStart(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MeasurementLog_spanMiddle")]
  public static extern global::System.IntPtr MeasurementLog_spanMiddle(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MeasurementLog_spanEnd")]
  public static extern global::System.IntPtr MeasurementLog_spanEnd(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MeasurementLog_maximum")]
  public static extern double MeasurementLog_maximum(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MeasurementLog_minimum")]
  public static extern double MeasurementLog_minimum(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MeasurementLog_average")]
  public static extern double MeasurementLog_average(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MeasurementLog_median")]
  public static extern double MeasurementLog_median(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MeasurementLog_numberOfSamples")]
  public static extern uint MeasurementLog_numberOfSamples(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_MeasurementLog")]
  public static extern global::System.IntPtr new_MeasurementLog(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TableCell")]
  public static extern void delete_TableCell(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TableCell_getValue")]
  public static extern global::System.IntPtr TableCell_getValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TableCell_getRow")]
  public static extern ushort TableCell_getRow(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TableCell_getColumn")]
  public static extern ushort TableCell_getColumn(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TableCell_getRowSpan")]
  public static extern ushort TableCell_getRowSpan(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TableCell_getColSpan")]
  public static extern ushort TableCell_getColSpan(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ZalnonoLocale")]
  public static extern void delete_ZalnonoLocale(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ZalnonoLocale_customer")]
  public static extern global::System.IntPtr ZalnonoLocale_customer(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ZalnonoLocale_variant")]
  public static extern global::System.IntPtr ZalnonoLocale_variant(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ZalnonoLocale_language")]
  public static extern global::System.IntPtr ZalnonoLocale_language(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ApplicationRunLog")]
  public static extern void delete_ApplicationRunLog(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ScriptSystemObject")]
  public static extern void delete_ScriptSystemObject(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptSystemObject_guid")]
  public static extern global::System.IntPtr ScriptSystemObject_guid(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptSystemObject_sourceScriptElement")]
  public static extern global::System.IntPtr ScriptSystemObject_sourceScriptElement(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptSystemObject_canAssociateWith")]
  public static extern bool ScriptSystemObject_canAssociateWith(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptSystemObject_canAssociateWithDefault")]
  public static extern bool ScriptSystemObject_canAssociateWithDefault(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptSystemObject_getAssociationWith")]
  public static extern global::System.IntPtr ScriptSystemObject_getAssociationWith(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptSystemObject_getAssociationWithDefault")]
  public static extern global::System.IntPtr ScriptSystemObject_getAssociationWithDefault(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptSystemObject_hasDefaultAssociations")]
  public static extern bool ScriptSystemObject_hasDefaultAssociations(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptSystemObject_getDefaultAssociations")]
  public static extern global::System.IntPtr ScriptSystemObject_getDefaultAssociations(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptSystemObject_classId")]
  public static extern int ScriptSystemObject_classId(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_AlertValueKey")]
  public static extern void delete_AlertValueKey(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_AlertValueKey__SWIG_0")]
  public static extern global::System.IntPtr new_AlertValueKey__SWIG_0(int jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_enumValue")]
  public static extern int AlertValueKey_enumValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_operatorEquals")]
  public static extern bool AlertValueKey_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_operatorNotEquals")]
  public static extern bool AlertValueKey_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_constantCount")]
  public static extern uint AlertValueKey_constantCount();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_getConstantByIndex")]
  public static extern global::System.IntPtr AlertValueKey_getConstantByIndex(uint jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_toString")]
  public static extern global::System.IntPtr AlertValueKey_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_getConstantByString__SWIG_0")]
  public static extern global::System.IntPtr AlertValueKey_getConstantByString__SWIG_0(string jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_getConstantByString__SWIG_1")]
  public static extern global::System.IntPtr AlertValueKey_getConstantByString__SWIG_1(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_stringValue")]
  public static extern global::System.IntPtr AlertValueKey_stringValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_APPLICATION_NAME")]
  public static extern global::System.IntPtr AlertValueKey_APPLICATION_NAME();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_APPLICATION_VERSION")]
  public static extern global::System.IntPtr AlertValueKey_APPLICATION_VERSION();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_MODULE_NAME")]
  public static extern global::System.IntPtr AlertValueKey_MODULE_NAME();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_MODULE_VERSION")]
  public static extern global::System.IntPtr AlertValueKey_MODULE_VERSION();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_EXCEPTION_CODE")]
  public static extern global::System.IntPtr AlertValueKey_EXCEPTION_CODE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_FAULT_OFFSET")]
  public static extern global::System.IntPtr AlertValueKey_FAULT_OFFSET();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_START_TIME")]
  public static extern global::System.IntPtr AlertValueKey_START_TIME();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_TERMINATION_TIME")]
  public static extern global::System.IntPtr AlertValueKey_TERMINATION_TIME();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_APPLICATION_PATH")]
  public static extern global::System.IntPtr AlertValueKey_APPLICATION_PATH();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_MODULE_PATH")]
  public static extern global::System.IntPtr AlertValueKey_MODULE_PATH();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_REPORT_ID")]
  public static extern global::System.IntPtr AlertValueKey_REPORT_ID();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_DEVICE_ID")]
  public static extern global::System.IntPtr AlertValueKey_DEVICE_ID();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_DRIVER_PROBLEM_CODE")]
  public static extern global::System.IntPtr AlertValueKey_DRIVER_PROBLEM_CODE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_DRIVER_PROVIDER")]
  public static extern global::System.IntPtr AlertValueKey_DRIVER_PROVIDER();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_DRIVER_VERSION")]
  public static extern global::System.IntPtr AlertValueKey_DRIVER_VERSION();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_DUMP_PATH")]
  public static extern global::System.IntPtr AlertValueKey_DUMP_PATH();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_CAUSE")]
  public static extern global::System.IntPtr AlertValueKey_CAUSE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_CODE")]
  public static extern global::System.IntPtr AlertValueKey_CODE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_FULL_CODE")]
  public static extern global::System.IntPtr AlertValueKey_FULL_CODE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_PARAMETERS")]
  public static extern global::System.IntPtr AlertValueKey_PARAMETERS();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_DRIVER")]
  public static extern global::System.IntPtr AlertValueKey_DRIVER();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_DEVICE")]
  public static extern global::System.IntPtr AlertValueKey_DEVICE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_BSOD_TIMESTAMP")]
  public static extern global::System.IntPtr AlertValueKey_BSOD_TIMESTAMP();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_PROBABLE_CAUSE_DRIVER")]
  public static extern global::System.IntPtr AlertValueKey_PROBABLE_CAUSE_DRIVER();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_PROBABLE_CAUSE_DRIVER_TIMESTAMP")]
  public static extern global::System.IntPtr AlertValueKey_PROBABLE_CAUSE_DRIVER_TIMESTAMP();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_PROBABLE_CAUSE_DRIVER_CHECKSUM")]
  public static extern global::System.IntPtr AlertValueKey_PROBABLE_CAUSE_DRIVER_CHECKSUM();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_CURRENT_DRIVER")]
  public static extern global::System.IntPtr AlertValueKey_CURRENT_DRIVER();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_CURRENT_DRIVER_TIMESTAMP")]
  public static extern global::System.IntPtr AlertValueKey_CURRENT_DRIVER_TIMESTAMP();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_CURRENT_DRIVER_CHECKSUM")]
  public static extern global::System.IntPtr AlertValueKey_CURRENT_DRIVER_CHECKSUM();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_CURRENT_DRIVER_VERSION")]
  public static extern global::System.IntPtr AlertValueKey_CURRENT_DRIVER_VERSION();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_CURRENT_DRIVER_COMPANY_NAME")]
  public static extern global::System.IntPtr AlertValueKey_CURRENT_DRIVER_COMPANY_NAME();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_PROBABLE_CAUSE_DEVICE")]
  public static extern global::System.IntPtr AlertValueKey_PROBABLE_CAUSE_DEVICE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_OS_BOOT_TIME_TOTAL")]
  public static extern global::System.IntPtr AlertValueKey_OS_BOOT_TIME_TOTAL();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_OS_BOOT_TIME_TO_DESKTOP")]
  public static extern global::System.IntPtr AlertValueKey_OS_BOOT_TIME_TO_DESKTOP();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_OS_BOOT_TIME_DESKTOP_TO_IDLE")]
  public static extern global::System.IntPtr AlertValueKey_OS_BOOT_TIME_DESKTOP_TO_IDLE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_OS_BOOT_NUM_APPS")]
  public static extern global::System.IntPtr AlertValueKey_OS_BOOT_NUM_APPS();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_OS_SHUTDOWN_TIME")]
  public static extern global::System.IntPtr AlertValueKey_OS_SHUTDOWN_TIME();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_OS_SHUTDOWN_NOTIFICATIONS_TIME")]
  public static extern global::System.IntPtr AlertValueKey_OS_SHUTDOWN_NOTIFICATIONS_TIME();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_OS_SERVICES_TIME")]
  public static extern global::System.IntPtr AlertValueKey_OS_SERVICES_TIME();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_OS_DRIVERS_TIME")]
  public static extern global::System.IntPtr AlertValueKey_OS_DRIVERS_TIME();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_OS_DEVICES_TIME")]
  public static extern global::System.IntPtr AlertValueKey_OS_DEVICES_TIME();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_OS_KERNEL_TIME")]
  public static extern global::System.IntPtr AlertValueKey_OS_KERNEL_TIME();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_OS_SUSPEND_TIME")]
  public static extern global::System.IntPtr AlertValueKey_OS_SUSPEND_TIME();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_OS_RESUME_TIME")]
  public static extern global::System.IntPtr AlertValueKey_OS_RESUME_TIME();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_OS_HIBERNATE_READ_TIME")]
  public static extern global::System.IntPtr AlertValueKey_OS_HIBERNATE_READ_TIME();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_OS_HIBERNATE_WRITE_TIME")]
  public static extern global::System.IntPtr AlertValueKey_OS_HIBERNATE_WRITE_TIME();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertValueKey_CRITICAL_TEMPERATURE")]
  public static extern global::System.IntPtr AlertValueKey_CRITICAL_TEMPERATURE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_AlertValueKey__SWIG_1")]
  public static extern global::System.IntPtr new_AlertValueKey__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_MessageBox2Request")]
  public static extern void delete_MessageBox2Request(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_MessageBox2Request__SWIG_0")]
  public static extern global::System.IntPtr new_MessageBox2Request__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_MessageBox2Request__SWIG_1")]
  public static extern global::System.IntPtr new_MessageBox2Request__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2Request_getMessage")]
  public static extern global::System.IntPtr MessageBox2Request_getMessage(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2Request_getTitle")]
  public static extern global::System.IntPtr MessageBox2Request_getTitle(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2Request_type_set")]
  public static extern void MessageBox2Request_type_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2Request_type_get")]
  public static extern int MessageBox2Request_type_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2Request_option_set")]
  public static extern void MessageBox2Request_option_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2Request_option_get")]
  public static extern int MessageBox2Request_option_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2Request_look_set")]
  public static extern void MessageBox2Request_look_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2Request_look_get")]
  public static extern int MessageBox2Request_look_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2Request_modal_set")]
  public static extern void MessageBox2Request_modal_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2Request_modal_get")]
  public static extern bool MessageBox2Request_modal_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_EnumerationObserver")]
  public static extern void delete_EnumerationObserver(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleDeviceEnumerationCompletedSwigExplicitEnumerationObserver")]
  public static extern void EnumerationObserver_handleDeviceEnumerationCompletedSwigExplicitEnumerationObserver(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3, double jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleDeviceEnumerationCompleted")]
  public static extern void EnumerationObserver_handleDeviceEnumerationCompleted(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3, double jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleModuleEnumerationStatusSwigExplicitEnumerationObserver")]
  public static extern void EnumerationObserver_handleModuleEnumerationStatusSwigExplicitEnumerationObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleModuleEnumerationStatus")]
  public static extern void EnumerationObserver_handleModuleEnumerationStatus(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleDeviceEnumerationFailedSwigExplicitEnumerationObserver")]
  public static extern void EnumerationObserver_handleDeviceEnumerationFailedSwigExplicitEnumerationObserver(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, double jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleDeviceEnumerationFailed")]
  public static extern void EnumerationObserver_handleDeviceEnumerationFailed(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, double jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleTestEnumerationCompletedSwigExplicitEnumerationObserver")]
  public static extern void EnumerationObserver_handleTestEnumerationCompletedSwigExplicitEnumerationObserver(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3, double jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleTestEnumerationCompleted")]
  public static extern void EnumerationObserver_handleTestEnumerationCompleted(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3, double jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleTestEnumerationFailedSwigExplicitEnumerationObserver")]
  public static extern void EnumerationObserver_handleTestEnumerationFailedSwigExplicitEnumerationObserver(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, double jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleTestEnumerationFailed")]
  public static extern void EnumerationObserver_handleTestEnumerationFailed(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, double jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleAlertSwigExplicitEnumerationObserver")]
  public static extern void EnumerationObserver_handleAlertSwigExplicitEnumerationObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleAlert")]
  public static extern void EnumerationObserver_handleAlert(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleNewDeviceSwigExplicitEnumerationObserver")]
  public static extern void EnumerationObserver_handleNewDeviceSwigExplicitEnumerationObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleNewDevice")]
  public static extern void EnumerationObserver_handleNewDevice(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleDeviceAboutToBeRemovedSwigExplicitEnumerationObserver")]
  public static extern void EnumerationObserver_handleDeviceAboutToBeRemovedSwigExplicitEnumerationObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleDeviceAboutToBeRemoved")]
  public static extern void EnumerationObserver_handleDeviceAboutToBeRemoved(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleDeviceRemovedSwigExplicitEnumerationObserver")]
  public static extern void EnumerationObserver_handleDeviceRemovedSwigExplicitEnumerationObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleDeviceRemoved")]
  public static extern void EnumerationObserver_handleDeviceRemoved(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleNewPropertySwigExplicitEnumerationObserver")]
  public static extern void EnumerationObserver_handleNewPropertySwigExplicitEnumerationObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleNewProperty")]
  public static extern void EnumerationObserver_handleNewProperty(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handlePropertyAboutToBeRemovedSwigExplicitEnumerationObserver")]
  public static extern void EnumerationObserver_handlePropertyAboutToBeRemovedSwigExplicitEnumerationObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handlePropertyAboutToBeRemoved")]
  public static extern void EnumerationObserver_handlePropertyAboutToBeRemoved(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handlePropertyAboutToBeChangedSwigExplicitEnumerationObserver")]
  public static extern void EnumerationObserver_handlePropertyAboutToBeChangedSwigExplicitEnumerationObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handlePropertyAboutToBeChanged")]
  public static extern void EnumerationObserver_handlePropertyAboutToBeChanged(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handlePropertyChangedSwigExplicitEnumerationObserver")]
  public static extern void EnumerationObserver_handlePropertyChangedSwigExplicitEnumerationObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handlePropertyChanged")]
  public static extern void EnumerationObserver_handlePropertyChanged(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleAlertAboutToBeRemovedSwigExplicitEnumerationObserver")]
  public static extern void EnumerationObserver_handleAlertAboutToBeRemovedSwigExplicitEnumerationObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleAlertAboutToBeRemoved")]
  public static extern void EnumerationObserver_handleAlertAboutToBeRemoved(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleAlertRemovedSwigExplicitEnumerationObserver")]
  public static extern void EnumerationObserver_handleAlertRemovedSwigExplicitEnumerationObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleAlertRemoved")]
  public static extern void EnumerationObserver_handleAlertRemoved(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleEnumerationCompleteSwigExplicitEnumerationObserver")]
  public static extern void EnumerationObserver_handleEnumerationCompleteSwigExplicitEnumerationObserver(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_handleEnumerationComplete")]
  public static extern void EnumerationObserver_handleEnumerationComplete(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_EnumerationObserver__SWIG_0")]
  public static extern global::System.IntPtr new_EnumerationObserver__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_EnumerationObserver__SWIG_1")]
  public static extern global::System.IntPtr new_EnumerationObserver__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EnumerationObserver_director_connect")]
  public static extern void EnumerationObserver_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::zalnono.EnumerationObserver.SwigDelegateEnumerationObserver_0 jarg2, global::zalnono.EnumerationObserver.SwigDelegateEnumerationObserver_1 jarg3, global::zalnono.EnumerationObserver.SwigDelegateEnumerationObserver_2 jarg4, global::zalnono.EnumerationObserver.SwigDelegateEnumerationObserver_3 jarg5, global::zalnono.EnumerationObserver.SwigDelegateEnumerationObserver_4 jarg6, global::zalnono.EnumerationObserver.SwigDelegateEnumerationObserver_5 jarg7, global::zalnono.EnumerationObserver.SwigDelegateEnumerationObserver_6 jarg8, global::zalnono.EnumerationObserver.SwigDelegateEnumerationObserver_7 jarg9, global::zalnono.EnumerationObserver.SwigDelegateEnumerationObserver_8 jarg10, global::zalnono.EnumerationObserver.SwigDelegateEnumerationObserver_9 jarg11, global::zalnono.EnumerationObserver.SwigDelegateEnumerationObserver_10 jarg12, global::zalnono.EnumerationObserver.SwigDelegateEnumerationObserver_11 jarg13, global::zalnono.EnumerationObserver.SwigDelegateEnumerationObserver_12 jarg14, global::zalnono.EnumerationObserver.SwigDelegateEnumerationObserver_13 jarg15, global::zalnono.EnumerationObserver.SwigDelegateEnumerationObserver_14 jarg16, global::zalnono.EnumerationObserver.SwigDelegateEnumerationObserver_15 jarg17);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceChanged_SWIGUpcast")]
  public static extern global::System.IntPtr DeviceChanged_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_DeviceChanged")]
  public static extern void delete_DeviceChanged(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceChanged_oldDevice")]
  public static extern global::System.IntPtr DeviceChanged_oldDevice(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceChanged_newDevice")]
  public static extern global::System.IntPtr DeviceChanged_newDevice(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DeviceChanged__SWIG_0")]
  public static extern global::System.IntPtr new_DeviceChanged__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DeviceChanged__SWIG_1")]
  public static extern global::System.IntPtr new_DeviceChanged__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_GenericDeviceAdded_SWIGUpcast")]
  public static extern global::System.IntPtr GenericDeviceAdded_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_GenericDeviceAdded")]
  public static extern void delete_GenericDeviceAdded(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_GenericDeviceAdded_device")]
  public static extern global::System.IntPtr GenericDeviceAdded_device(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_GenericDeviceAdded__SWIG_0")]
  public static extern global::System.IntPtr new_GenericDeviceAdded__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_GenericDeviceAdded__SWIG_1")]
  public static extern global::System.IntPtr new_GenericDeviceAdded__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_IProfilingChangeVisitor")]
  public static extern void delete_IProfilingChangeVisitor(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_IProfilingChangeVisitor__SWIG_0")]
  public static extern global::System.IntPtr new_IProfilingChangeVisitor__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IProfilingChangeVisitor_visitDeviceAddedSwigExplicitIProfilingChangeVisitor")]
  public static extern void IProfilingChangeVisitor_visitDeviceAddedSwigExplicitIProfilingChangeVisitor(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IProfilingChangeVisitor_visitDeviceAdded")]
  public static extern void IProfilingChangeVisitor_visitDeviceAdded(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IProfilingChangeVisitor_visitDeviceRemovedSwigExplicitIProfilingChangeVisitor")]
  public static extern void IProfilingChangeVisitor_visitDeviceRemovedSwigExplicitIProfilingChangeVisitor(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IProfilingChangeVisitor_visitDeviceRemoved")]
  public static extern void IProfilingChangeVisitor_visitDeviceRemoved(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IProfilingChangeVisitor_visitDeviceChangedSwigExplicitIProfilingChangeVisitor")]
  public static extern void IProfilingChangeVisitor_visitDeviceChangedSwigExplicitIProfilingChangeVisitor(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IProfilingChangeVisitor_visitDeviceChanged")]
  public static extern void IProfilingChangeVisitor_visitDeviceChanged(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IProfilingChangeVisitor_exitDeviceChangedSwigExplicitIProfilingChangeVisitor")]
  public static extern void IProfilingChangeVisitor_exitDeviceChangedSwigExplicitIProfilingChangeVisitor(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IProfilingChangeVisitor_exitDeviceChanged")]
  public static extern void IProfilingChangeVisitor_exitDeviceChanged(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IProfilingChangeVisitor_visitGenericDeviceChangedSwigExplicitIProfilingChangeVisitor")]
  public static extern void IProfilingChangeVisitor_visitGenericDeviceChangedSwigExplicitIProfilingChangeVisitor(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IProfilingChangeVisitor_visitGenericDeviceChanged")]
  public static extern void IProfilingChangeVisitor_visitGenericDeviceChanged(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IProfilingChangeVisitor_exitGenericDeviceChangedSwigExplicitIProfilingChangeVisitor")]
  public static extern void IProfilingChangeVisitor_exitGenericDeviceChangedSwigExplicitIProfilingChangeVisitor(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IProfilingChangeVisitor_exitGenericDeviceChanged")]
  public static extern void IProfilingChangeVisitor_exitGenericDeviceChanged(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IProfilingChangeVisitor_visitDeviceMovedSwigExplicitIProfilingChangeVisitor")]
  public static extern void IProfilingChangeVisitor_visitDeviceMovedSwigExplicitIProfilingChangeVisitor(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IProfilingChangeVisitor_visitDeviceMoved")]
  public static extern void IProfilingChangeVisitor_visitDeviceMoved(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IProfilingChangeVisitor_visitGenericDeviceAddedSwigExplicitIProfilingChangeVisitor")]
  public static extern void IProfilingChangeVisitor_visitGenericDeviceAddedSwigExplicitIProfilingChangeVisitor(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IProfilingChangeVisitor_visitGenericDeviceAdded")]
  public static extern void IProfilingChangeVisitor_visitGenericDeviceAdded(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IProfilingChangeVisitor_visitGenericDeviceRemovedSwigExplicitIProfilingChangeVisitor")]
  public static extern void IProfilingChangeVisitor_visitGenericDeviceRemovedSwigExplicitIProfilingChangeVisitor(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IProfilingChangeVisitor_visitGenericDeviceRemoved")]
  public static extern void IProfilingChangeVisitor_visitGenericDeviceRemoved(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IProfilingChangeVisitor_visitPropertyChangedSwigExplicitIProfilingChangeVisitor")]
  public static extern void IProfilingChangeVisitor_visitPropertyChangedSwigExplicitIProfilingChangeVisitor(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IProfilingChangeVisitor_visitPropertyChanged")]
  public static extern void IProfilingChangeVisitor_visitPropertyChanged(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_IProfilingChangeVisitor__SWIG_1")]
  public static extern global::System.IntPtr new_IProfilingChangeVisitor__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IProfilingChangeVisitor_director_connect")]
  public static extern void IProfilingChangeVisitor_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::zalnono.IProfilingChangeVisitor.SwigDelegateIProfilingChangeVisitor_0 jarg2, global::zalnono.IProfilingChangeVisitor.SwigDelegateIProfilingChangeVisitor_1 jarg3, global::zalnono.IProfilingChangeVisitor.SwigDelegateIProfilingChangeVisitor_2 jarg4, global::zalnono.IProfilingChangeVisitor.SwigDelegateIProfilingChangeVisitor_3 jarg5, global::zalnono.IProfilingChangeVisitor.SwigDelegateIProfilingChangeVisitor_4 jarg6, global::zalnono.IProfilingChangeVisitor.SwigDelegateIProfilingChangeVisitor_5 jarg7, global::zalnono.IProfilingChangeVisitor.SwigDelegateIProfilingChangeVisitor_6 jarg8, global::zalnono.IProfilingChangeVisitor.SwigDelegateIProfilingChangeVisitor_7 jarg9, global::zalnono.IProfilingChangeVisitor.SwigDelegateIProfilingChangeVisitor_8 jarg10, global::zalnono.IProfilingChangeVisitor.SwigDelegateIProfilingChangeVisitor_9 jarg11);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestToRun_SWIGUpcast")]
  public static extern global::System.IntPtr TestToRun_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TestToRun")]
  public static extern void delete_TestToRun(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestToRun__SWIG_0")]
  public static extern global::System.IntPtr new_TestToRun__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestToRun__SWIG_1")]
  public static extern global::System.IntPtr new_TestToRun__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, bool jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestToRun_applySetting")]
  public static extern void TestToRun_applySetting(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestToRun_applyMinTime")]
  public static extern void TestToRun_applyMinTime(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestToRun_applyMaxTime")]
  public static extern void TestToRun_applyMaxTime(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestToRun_guid")]
  public static extern global::System.IntPtr TestToRun_guid(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestToRun_getZalnonoObject")]
  public static extern global::System.IntPtr TestToRun_getZalnonoObject(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestToRun_sourceScriptElement")]
  public static extern global::System.IntPtr TestToRun_sourceScriptElement(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestToRun_enabled")]
  public static extern bool TestToRun_enabled(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestToRun_parameters")]
  public static extern global::System.IntPtr TestToRun_parameters(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestToRun_canAssociateWith")]
  public static extern bool TestToRun_canAssociateWith(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestToRun_canAssociateWithDeviceToTest")]
  public static extern bool TestToRun_canAssociateWithDeviceToTest(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestToRun_getAssociationWith")]
  public static extern global::System.IntPtr TestToRun_getAssociationWith(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestToRun_getAssociationWithDeviceToTest")]
  public static extern global::System.IntPtr TestToRun_getAssociationWithDeviceToTest(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestToRun_hasDefaultAssociations")]
  public static extern bool TestToRun_hasDefaultAssociations(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestToRun_getDefaultAssociations")]
  public static extern global::System.IntPtr TestToRun_getDefaultAssociations(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestToRun_classId")]
  public static extern int TestToRun_classId(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestToRun__SWIG_2")]
  public static extern global::System.IntPtr new_TestToRun__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_AlertLog")]
  public static extern void delete_AlertLog(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertLog_key")]
  public static extern global::System.IntPtr AlertLog_key(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertLog_type")]
  public static extern global::System.IntPtr AlertLog_type(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertLog_title")]
  public static extern global::System.IntPtr AlertLog_title(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertLog_message")]
  public static extern global::System.IntPtr AlertLog_message(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertLog_deviceName")]
  public static extern global::System.IntPtr AlertLog_deviceName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertLog_timeStamp")]
  public static extern global::System.IntPtr AlertLog_timeStamp(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertLog_keyValueCount")]
  public static extern uint AlertLog_keyValueCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertLog_keyValueAtIndex")]
  public static extern global::System.IntPtr AlertLog_keyValueAtIndex(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertLog_testRunTipLogCount")]
  public static extern uint AlertLog_testRunTipLogCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertLog_testRunTipLogAtIndex")]
  public static extern global::System.IntPtr AlertLog_testRunTipLogAtIndex(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_AlertLog")]
  public static extern global::System.IntPtr new_AlertLog(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ExcludeTestMatch_SWIGUpcast")]
  public static extern global::System.IntPtr ExcludeTestMatch_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ExcludeTestMatch")]
  public static extern void delete_ExcludeTestMatch(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ExcludeTestMatch__SWIG_0")]
  public static extern global::System.IntPtr new_ExcludeTestMatch__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ExcludeTestMatch_createFromXmlNode")]
  public static extern global::System.IntPtr ExcludeTestMatch_createFromXmlNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ExcludeTestMatch_setKey")]
  public static extern void ExcludeTestMatch_setKey(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ExcludeTestMatch_key")]
  public static extern global::System.IntPtr ExcludeTestMatch_key(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ExcludeTestMatch_setModule")]
  public static extern void ExcludeTestMatch_setModule(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ExcludeTestMatch_module")]
  public static extern global::System.IntPtr ExcludeTestMatch_module(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ExcludeTestMatch_toShortString")]
  public static extern global::System.IntPtr ExcludeTestMatch_toShortString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ExcludeTestMatch_toString")]
  public static extern global::System.IntPtr ExcludeTestMatch_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ExcludeTestMatch_createXmlNode")]
  public static extern global::System.IntPtr ExcludeTestMatch_createXmlNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ExcludeTestMatch_operatorEquals")]
  public static extern bool ExcludeTestMatch_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ExcludeTestMatch_classId")]
  public static extern int ExcludeTestMatch_classId(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ExcludeTestMatch__SWIG_1")]
  public static extern global::System.IntPtr new_ExcludeTestMatch__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_InvalidCellException")]
  public static extern void delete_InvalidCellException(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_InvalidCellException__SWIG_0")]
  public static extern global::System.IntPtr new_InvalidCellException__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, ushort jarg2, ushort jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_InvalidCellException__SWIG_1")]
  public static extern global::System.IntPtr new_InvalidCellException__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_InvalidCellException__SWIG_2")]
  public static extern global::System.IntPtr new_InvalidCellException__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ScriptletStatus")]
  public static extern void delete_ScriptletStatus(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ScriptletStatus__SWIG_0")]
  public static extern global::System.IntPtr new_ScriptletStatus__SWIG_0(int jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletStatus_enumValue")]
  public static extern int ScriptletStatus_enumValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletStatus_operatorEquals")]
  public static extern bool ScriptletStatus_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletStatus_operatorNotEquals")]
  public static extern bool ScriptletStatus_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletStatus_constantCount")]
  public static extern uint ScriptletStatus_constantCount();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletStatus_getConstantByIndex")]
  public static extern global::System.IntPtr ScriptletStatus_getConstantByIndex(uint jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletStatus_toString")]
  public static extern global::System.IntPtr ScriptletStatus_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletStatus_getConstantByString__SWIG_0")]
  public static extern global::System.IntPtr ScriptletStatus_getConstantByString__SWIG_0(string jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletStatus_getConstantByString__SWIG_1")]
  public static extern global::System.IntPtr ScriptletStatus_getConstantByString__SWIG_1(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletStatus_stringValue")]
  public static extern global::System.IntPtr ScriptletStatus_stringValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletStatus_NOT_SET")]
  public static extern global::System.IntPtr ScriptletStatus_NOT_SET();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletStatus_LOADED")]
  public static extern global::System.IntPtr ScriptletStatus_LOADED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletStatus_UNLOADED")]
  public static extern global::System.IntPtr ScriptletStatus_UNLOADED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletStatus_VIEWED")]
  public static extern global::System.IntPtr ScriptletStatus_VIEWED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletStatus_CLICKED")]
  public static extern global::System.IntPtr ScriptletStatus_CLICKED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletStatus_MOUSE_OVER")]
  public static extern global::System.IntPtr ScriptletStatus_MOUSE_OVER();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletStatus_DESTINATION_LAUNCHED")]
  public static extern global::System.IntPtr ScriptletStatus_DESTINATION_LAUNCHED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ScriptletStatus__SWIG_1")]
  public static extern global::System.IntPtr new_ScriptletStatus__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ICategoryNode")]
  public static extern void delete_ICategoryNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryNode_dispatchToHandler")]
  public static extern bool ICategoryNode_dispatchToHandler(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryNode_type")]
  public static extern int ICategoryNode_type(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryNode_name")]
  public static extern global::System.IntPtr ICategoryNode_name(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryNode_title")]
  public static extern global::System.IntPtr ICategoryNode_title(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryNode_icon")]
  public static extern global::System.IntPtr ICategoryNode_icon(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryNode_description")]
  public static extern global::System.IntPtr ICategoryNode_description(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryNode_script")]
  public static extern global::System.IntPtr ICategoryNode_script(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryNode_childrenCount")]
  public static extern uint ICategoryNode_childrenCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryNode_childAt")]
  public static extern global::System.IntPtr ICategoryNode_childAt(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryNode_hasExplicitScript")]
  public static extern bool ICategoryNode_hasExplicitScript(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryNode_iterate")]
  public static extern void ICategoryNode_iterate(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TestRunInfo")]
  public static extern void delete_TestRunInfo(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunInfo_test")]
  public static extern global::System.IntPtr TestRunInfo_test(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunInfo_device")]
  public static extern global::System.IntPtr TestRunInfo_device(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunInfo_result")]
  public static extern global::System.IntPtr TestRunInfo_result(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunInfo_percentComplete")]
  public static extern uint TestRunInfo_percentComplete(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunInfo_progressInformation")]
  public static extern global::System.IntPtr TestRunInfo_progressInformation(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ScriptLog")]
  public static extern void delete_ScriptLog(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptLog_name")]
  public static extern global::System.IntPtr ScriptLog_name(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptLog_result")]
  public static extern global::System.IntPtr ScriptLog_result(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptLog_timeStamp")]
  public static extern global::System.IntPtr ScriptLog_timeStamp(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptLog_totalPasses")]
  public static extern uint ScriptLog_totalPasses(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptLog_testRunLogCount")]
  public static extern uint ScriptLog_testRunLogCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptLog_testRunLogAtIndex")]
  public static extern global::System.IntPtr ScriptLog_testRunLogAtIndex(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptLog_script")]
  public static extern global::System.IntPtr ScriptLog_script(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ScriptLog")]
  public static extern global::System.IntPtr new_ScriptLog(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TestRunGroup")]
  public static extern void delete_TestRunGroup(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ScriptElement")]
  public static extern void delete_ScriptElement(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_operatorAssign")]
  public static extern global::System.IntPtr ScriptElement_operatorAssign(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_toShortString")]
  public static extern global::System.IntPtr ScriptElement_toShortString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_toString")]
  public static extern global::System.IntPtr ScriptElement_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_createXmlNode")]
  public static extern global::System.IntPtr ScriptElement_createXmlNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_getItemNotEnumeratedMessage")]
  public static extern global::System.IntPtr ScriptElement_getItemNotEnumeratedMessage(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_getItemHasNoAssociationsMessage")]
  public static extern global::System.IntPtr ScriptElement_getItemHasNoAssociationsMessage(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_getItemNotAssociatedMessage")]
  public static extern global::System.IntPtr ScriptElement_getItemNotAssociatedMessage(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_parent")]
  public static extern global::System.IntPtr ScriptElement_parent(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_indexInParent")]
  public static extern uint ScriptElement_indexInParent(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_canContain")]
  public static extern bool ScriptElement_canContain(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_appendChildCopy")]
  public static extern global::System.IntPtr ScriptElement_appendChildCopy(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_appendChildTransfer")]
  public static extern void ScriptElement_appendChildTransfer(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_insertChildCopy")]
  public static extern global::System.IntPtr ScriptElement_insertChildCopy(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_insertChildTransfer")]
  public static extern void ScriptElement_insertChildTransfer(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_removeChild")]
  public static extern void ScriptElement_removeChild(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_detachChild")]
  public static extern void ScriptElement_detachChild(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_childCount")]
  public static extern uint ScriptElement_childCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_getChild")]
  public static extern global::System.IntPtr ScriptElement_getChild(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_clearChildren")]
  public static extern void ScriptElement_clearChildren(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_addTestSetting")]
  public static extern void ScriptElement_addTestSetting(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_removeTestSetting")]
  public static extern void ScriptElement_removeTestSetting(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_testSettingCount")]
  public static extern uint ScriptElement_testSettingCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_getTestSetting")]
  public static extern global::System.IntPtr ScriptElement_getTestSetting(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_enumerateSystemObjects")]
  public static extern global::System.IntPtr ScriptElement_enumerateSystemObjects(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_operatorEquals")]
  public static extern bool ScriptElement_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_classId")]
  public static extern int ScriptElement_classId(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_viewAssociationWith")]
  public static extern void ScriptElement_viewAssociationWith(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElement_viewAssociationWithDefault")]
  public static extern void ScriptElement_viewAssociationWithDefault(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IDeviceChanged_SWIGUpcast")]
  public static extern global::System.IntPtr IDeviceChanged_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_IDeviceChanged")]
  public static extern void delete_IDeviceChanged(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_IDeviceChanged__SWIG_0")]
  public static extern global::System.IntPtr new_IDeviceChanged__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_IDeviceChanged__SWIG_1")]
  public static extern global::System.IntPtr new_IDeviceChanged__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ParameterSource")]
  public static extern void delete_ParameterSource(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ParameterSource__SWIG_0")]
  public static extern global::System.IntPtr new_ParameterSource__SWIG_0(int jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ParameterSource_enumValue")]
  public static extern int ParameterSource_enumValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ParameterSource_operatorEquals")]
  public static extern bool ParameterSource_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ParameterSource_operatorNotEquals")]
  public static extern bool ParameterSource_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ParameterSource_constantCount")]
  public static extern uint ParameterSource_constantCount();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ParameterSource_getConstantByIndex")]
  public static extern global::System.IntPtr ParameterSource_getConstantByIndex(uint jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ParameterSource_toString")]
  public static extern global::System.IntPtr ParameterSource_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ParameterSource_getConstantByString__SWIG_0")]
  public static extern global::System.IntPtr ParameterSource_getConstantByString__SWIG_0(string jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ParameterSource_getConstantByString__SWIG_1")]
  public static extern global::System.IntPtr ParameterSource_getConstantByString__SWIG_1(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ParameterSource_stringValue")]
  public static extern global::System.IntPtr ParameterSource_stringValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ParameterSource_NOTSET")]
  public static extern global::System.IntPtr ParameterSource_NOTSET();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ParameterSource_SETTINGSFILE")]
  public static extern global::System.IntPtr ParameterSource_SETTINGSFILE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ParameterSource_CLIENT")]
  public static extern global::System.IntPtr ParameterSource_CLIENT();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ParameterSource__SWIG_1")]
  public static extern global::System.IntPtr new_ParameterSource__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_Table")]
  public static extern void delete_Table(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Table_getRows")]
  public static extern ushort Table_getRows(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Table_getCols")]
  public static extern ushort Table_getCols(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Table_getCellCount")]
  public static extern uint Table_getCellCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Table_getCellAtIndex")]
  public static extern global::System.IntPtr Table_getCellAtIndex(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_Module")]
  public static extern void delete_Module(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Module__SWIG_0")]
  public static extern global::System.IntPtr new_Module__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Module_isValid")]
  public static extern bool Module_isValid(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Module_guid")]
  public static extern global::System.IntPtr Module_guid(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Module_localizedName")]
  public static extern global::System.IntPtr Module_localizedName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Module_localizedDescription")]
  public static extern global::System.IntPtr Module_localizedDescription(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Module_helpConcept")]
  public static extern global::System.IntPtr Module_helpConcept(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Module_version")]
  public static extern global::System.IntPtr Module_version(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Module_buildDate")]
  public static extern global::System.IntPtr Module_buildDate(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Module_company")]
  public static extern global::System.IntPtr Module_company(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Module_type")]
  public static extern global::System.IntPtr Module_type(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Module_supportedCapabilities")]
  public static extern global::System.IntPtr Module_supportedCapabilities(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Module_devices")]
  public static extern global::System.IntPtr Module_devices(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Module_tests")]
  public static extern global::System.IntPtr Module_tests(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Module_tipCount")]
  public static extern uint Module_tipCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Module_tip")]
  public static extern global::System.IntPtr Module_tip(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Module_toString__SWIG_0")]
  public static extern global::System.IntPtr Module_toString__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, bool jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Module_toString__SWIG_1")]
  public static extern global::System.IntPtr Module_toString__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Module_toString__SWIG_2")]
  public static extern global::System.IntPtr Module_toString__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Module_operatorEquals")]
  public static extern bool Module_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Module__SWIG_1")]
  public static extern global::System.IntPtr new_Module__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Module_getImp")]
  public static extern global::System.IntPtr Module_getImp(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Module__SWIG_2")]
  public static extern global::System.IntPtr new_Module__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_Value")]
  public static extern void delete_Value(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Value__SWIG_0")]
  public static extern global::System.IntPtr new_Value__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Value__SWIG_1")]
  public static extern global::System.IntPtr new_Value__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Value__SWIG_2")]
  public static extern global::System.IntPtr new_Value__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Value__SWIG_3")]
  public static extern global::System.IntPtr new_Value__SWIG_3(int jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Value__SWIG_4")]
  public static extern global::System.IntPtr new_Value__SWIG_4(uint jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Value__SWIG_5")]
  public static extern global::System.IntPtr new_Value__SWIG_5(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Value__SWIG_6")]
  public static extern global::System.IntPtr new_Value__SWIG_6(double jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Value__SWIG_7")]
  public static extern global::System.IntPtr new_Value__SWIG_7(bool jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Value__SWIG_8")]
  public static extern global::System.IntPtr new_Value__SWIG_8(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Value__SWIG_9")]
  public static extern global::System.IntPtr new_Value__SWIG_9(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Value__SWIG_10")]
  public static extern global::System.IntPtr new_Value__SWIG_10(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Value_toInt32")]
  public static extern int Value_toInt32(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Value_toUint32")]
  public static extern uint Value_toUint32(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Value_toUint64")]
  public static extern global::System.IntPtr Value_toUint64(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Value_toDouble")]
  public static extern double Value_toDouble(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Value_toBool")]
  public static extern bool Value_toBool(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Value_toTable")]
  public static extern global::System.IntPtr Value_toTable(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Value_toString")]
  public static extern global::System.IntPtr Value_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Value_stringCount")]
  public static extern uint Value_stringCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Value_stringAtIndex")]
  public static extern global::System.IntPtr Value_stringAtIndex(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Value_uint32Count")]
  public static extern uint Value_uint32Count(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Value_uint32AtIndex")]
  public static extern uint Value_uint32AtIndex(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Value_operatorNotEquals")]
  public static extern bool Value_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Value_operatorEquals")]
  public static extern bool Value_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Value_toMELDANIXStringArray")]
  public static extern global::System.IntPtr Value_toMELDANIXStringArray(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Value_operatorAssign")]
  public static extern global::System.IntPtr Value_operatorAssign(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Value_getType")]
  public static extern global::System.IntPtr Value_getType(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_Test")]
  public static extern void delete_Test(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Test__SWIG_0")]
  public static extern global::System.IntPtr new_Test__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Test__SWIG_1")]
  public static extern global::System.IntPtr new_Test__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_operatorAssign")]
  public static extern global::System.IntPtr Test_operatorAssign(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_isValid")]
  public static extern bool Test_isValid(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_guid")]
  public static extern global::System.IntPtr Test_guid(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_keyInModule")]
  public static extern global::System.IntPtr Test_keyInModule(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_localizedName")]
  public static extern global::System.IntPtr Test_localizedName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_localizedDescription")]
  public static extern global::System.IntPtr Test_localizedDescription(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_customerErrorCode")]
  public static extern global::System.IntPtr Test_customerErrorCode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_helpConcept")]
  public static extern global::System.IntPtr Test_helpConcept(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_isInteractive")]
  public static extern bool Test_isInteractive(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_createsOwnGUI")]
  public static extern bool Test_createsOwnGUI(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_isDestructive")]
  public static extern bool Test_isDestructive(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_deviceCapabilitiesSupported")]
  public static extern global::System.IntPtr Test_deviceCapabilitiesSupported(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_supportsParallelTesting")]
  public static extern bool Test_supportsParallelTesting(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_disabledOperatingSystems")]
  public static extern global::System.IntPtr Test_disabledOperatingSystems(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_parameters")]
  public static extern global::System.IntPtr Test_parameters(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_parameter")]
  public static extern global::System.IntPtr Test_parameter(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_devices")]
  public static extern global::System.IntPtr Test_devices(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_firstDevice")]
  public static extern global::System.IntPtr Test_firstDevice(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_module")]
  public static extern global::System.IntPtr Test_module(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_isEnabled")]
  public static extern bool Test_isEnabled(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_tipCount")]
  public static extern uint Test_tipCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_tip")]
  public static extern global::System.IntPtr Test_tip(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_toString__SWIG_0")]
  public static extern global::System.IntPtr Test_toString__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, bool jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_toString__SWIG_1")]
  public static extern global::System.IntPtr Test_toString__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_toString__SWIG_2")]
  public static extern global::System.IntPtr Test_toString__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_operatorEquals")]
  public static extern bool Test_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Test__SWIG_2")]
  public static extern global::System.IntPtr new_Test__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_getImp")]
  public static extern global::System.IntPtr Test_getImp(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IPropertyChange_SWIGUpcast")]
  public static extern global::System.IntPtr IPropertyChange_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_IPropertyChange")]
  public static extern void delete_IPropertyChange(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_IPropertyChange__SWIG_0")]
  public static extern global::System.IntPtr new_IPropertyChange__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_IPropertyChange__SWIG_1")]
  public static extern global::System.IntPtr new_IPropertyChange__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_DateTime")]
  public static extern void delete_DateTime(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DateTime__SWIG_0")]
  public static extern global::System.IntPtr new_DateTime__SWIG_0(long jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DateTime__SWIG_1")]
  public static extern global::System.IntPtr new_DateTime__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DateTime_getUnixTimeStamp")]
  public static extern long DateTime_getUnixTimeStamp(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DateTime_operatorEquals")]
  public static extern bool DateTime_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DateTime__SWIG_2")]
  public static extern global::System.IntPtr new_DateTime__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_SWIGUpcast")]
  public static extern global::System.IntPtr XmlScript_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_XmlScript")]
  public static extern void delete_XmlScript(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_XmlScript__SWIG_0")]
  public static extern global::System.IntPtr new_XmlScript__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_createFromXmlNode")]
  public static extern global::System.IntPtr XmlScript_createFromXmlNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_load")]
  public static extern void XmlScript_load(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_loadFromString")]
  public static extern void XmlScript_loadFromString(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_save")]
  public static extern bool XmlScript_save(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_saveToString")]
  public static extern void XmlScript_saveToString(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_toShortString")]
  public static extern global::System.IntPtr XmlScript_toShortString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_toString")]
  public static extern global::System.IntPtr XmlScript_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_getName")]
  public static extern global::System.IntPtr XmlScript_getName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_getDescription")]
  public static extern global::System.IntPtr XmlScript_getDescription(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_getProductVersion")]
  public static extern global::System.IntPtr XmlScript_getProductVersion(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_getScriptVersion")]
  public static extern global::System.IntPtr XmlScript_getScriptVersion(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_getPassCount")]
  public static extern uint XmlScript_getPassCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_getMaxTimePerPass")]
  public static extern uint XmlScript_getMaxTimePerPass(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_getMinTimePerTest")]
  public static extern uint XmlScript_getMinTimePerTest(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_getMaxTime")]
  public static extern uint XmlScript_getMaxTime(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_getErrorLimit")]
  public static extern uint XmlScript_getErrorLimit(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_getHaltOnResults")]
  public static extern global::System.IntPtr XmlScript_getHaltOnResults(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_getHaltOnAllResultsExcept")]
  public static extern global::System.IntPtr XmlScript_getHaltOnAllResultsExcept(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_getSkipDevicesOnResult")]
  public static extern global::System.IntPtr XmlScript_getSkipDevicesOnResult(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_getPromptingEnabled")]
  public static extern global::System.IntPtr XmlScript_getPromptingEnabled(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_getEjectOpticalsAtEnd")]
  public static extern bool XmlScript_getEjectOpticalsAtEnd(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_getIgnoreMaxTimeExceeded")]
  public static extern bool XmlScript_getIgnoreMaxTimeExceeded(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_sourceXml")]
  public static extern global::System.IntPtr XmlScript_sourceXml(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_setName")]
  public static extern void XmlScript_setName(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_setDescription")]
  public static extern void XmlScript_setDescription(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_setProductVersion__SWIG_0")]
  public static extern void XmlScript_setProductVersion__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_setProductVersion__SWIG_1")]
  public static extern void XmlScript_setProductVersion__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_setScriptVersion")]
  public static extern void XmlScript_setScriptVersion(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_setPassCount")]
  public static extern void XmlScript_setPassCount(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_setMaxTimePerPass")]
  public static extern void XmlScript_setMaxTimePerPass(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_setMinTimePerTest")]
  public static extern void XmlScript_setMinTimePerTest(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_setMaxTime")]
  public static extern void XmlScript_setMaxTime(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_setErrorLimit")]
  public static extern void XmlScript_setErrorLimit(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_setHaltOnResults")]
  public static extern void XmlScript_setHaltOnResults(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_setHaltOnAllResultsExcept")]
  public static extern void XmlScript_setHaltOnAllResultsExcept(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_setSkipDevicesOnResults")]
  public static extern void XmlScript_setSkipDevicesOnResults(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_setPromtingEnabled")]
  public static extern void XmlScript_setPromtingEnabled(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_setEjectOpticalsAtEnd")]
  public static extern void XmlScript_setEjectOpticalsAtEnd(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_setIgnoreMaxTimeExceeded")]
  public static extern void XmlScript_setIgnoreMaxTimeExceeded(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_getTestRunSpecs")]
  public static extern global::System.IntPtr XmlScript_getTestRunSpecs(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_createXmlNode")]
  public static extern global::System.IntPtr XmlScript_createXmlNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_operatorEquals")]
  public static extern bool XmlScript_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlScript_classId")]
  public static extern int XmlScript_classId(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_XmlScript__SWIG_1")]
  public static extern global::System.IntPtr new_XmlScript__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_Module_Vector")]
  public static extern void delete_Module_Vector(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Module_Vector_size")]
  public static extern uint Module_Vector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Module_Vector_Add")]
  public static extern void Module_Vector_Add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Module_Vector_getitemcopy")]
  public static extern global::System.IntPtr Module_Vector_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Module_Vector__SWIG_0")]
  public static extern global::System.IntPtr new_Module_Vector__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_Version")]
  public static extern void delete_Version(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Version_engineVersion")]
  public static extern global::System.IntPtr Version_engineVersion();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Version__SWIG_0")]
  public static extern global::System.IntPtr new_Version__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Version__SWIG_1")]
  public static extern global::System.IntPtr new_Version__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Version__SWIG_2")]
  public static extern global::System.IntPtr new_Version__SWIG_2(uint jarg1, uint jarg2, string jarg3, uint jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Version__SWIG_3")]
  public static extern global::System.IntPtr new_Version__SWIG_3(uint jarg1, uint jarg2, string jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Version__SWIG_4")]
  public static extern global::System.IntPtr new_Version__SWIG_4(uint jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Version__SWIG_5")]
  public static extern global::System.IntPtr new_Version__SWIG_5(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Version__SWIG_6")]
  public static extern global::System.IntPtr new_Version__SWIG_6(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Version_operatorAssign")]
  public static extern global::System.IntPtr Version_operatorAssign(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Version_major")]
  public static extern uint Version_major(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Version_minor")]
  public static extern uint Version_minor(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Version_buildid")]
  public static extern global::System.IntPtr Version_buildid(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Version_revision")]
  public static extern uint Version_revision(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Version_toString")]
  public static extern global::System.IntPtr Version_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Version_operatorEquals")]
  public static extern bool Version_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Version_getMELDANIXVersion")]
  public static extern global::System.IntPtr Version_getMELDANIXVersion(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TestRun")]
  public static extern void delete_TestRun(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ApplicationRunType")]
  public static extern void delete_ApplicationRunType(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ApplicationRunType_All")]
  public static extern global::System.IntPtr ApplicationRunType_All();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_MessageBox2Result")]
  public static extern void delete_MessageBox2Result(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_MessageBox2Result__SWIG_0")]
  public static extern global::System.IntPtr new_MessageBox2Result__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_MessageBox2Result__SWIG_1")]
  public static extern global::System.IntPtr new_MessageBox2Result__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2Result_returnValue_set")]
  public static extern void MessageBox2Result_returnValue_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2Result_returnValue_get")]
  public static extern int MessageBox2Result_returnValue_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2Result_setInput")]
  public static extern void MessageBox2Result_setInput(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ScriptTestSetting")]
  public static extern void delete_ScriptTestSetting(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptTestSetting_key")]
  public static extern global::System.IntPtr ScriptTestSetting_key(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptTestSetting_value")]
  public static extern global::System.IntPtr ScriptTestSetting_value(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptTestSetting_isSet")]
  public static extern bool ScriptTestSetting_isSet(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptTestSetting_toShortString")]
  public static extern global::System.IntPtr ScriptTestSetting_toShortString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptTestSetting_toString")]
  public static extern global::System.IntPtr ScriptTestSetting_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptTestSetting_createXmlNode")]
  public static extern global::System.IntPtr ScriptTestSetting_createXmlNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptTestSetting_operatorEquals")]
  public static extern bool ScriptTestSetting_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_IScriptVerifier")]
  public static extern void delete_IScriptVerifier(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IScriptVerifier_signatureValid")]
  public static extern bool IScriptVerifier_signatureValid(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TableList")]
  public static extern void delete_TableList(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TableList__SWIG_0")]
  public static extern global::System.IntPtr new_TableList__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TableList__SWIG_1")]
  public static extern global::System.IntPtr new_TableList__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TableList_operatorAssign")]
  public static extern global::System.IntPtr TableList_operatorAssign(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TableList_size")]
  public static extern ushort TableList_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TableList_getIndex")]
  public static extern global::System.IntPtr TableList_getIndex(global::System.Runtime.InteropServices.HandleRef jarg1, ushort jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_MultiPassTestRun")]
  public static extern void delete_MultiPassTestRun(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_MultiPassTestRun")]
  public static extern global::System.IntPtr new_MultiPassTestRun(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_testRunSpec")]
  public static extern global::System.IntPtr MultiPassTestRun_testRunSpec(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_resultForPass")]
  public static extern global::System.IntPtr MultiPassTestRun_resultForPass(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_stateForPass")]
  public static extern global::System.IntPtr MultiPassTestRun_stateForPass(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_errorCountForPass")]
  public static extern uint MultiPassTestRun_errorCountForPass(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_hasEventForPass")]
  public static extern bool MultiPassTestRun_hasEventForPass(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_removeNextEventForPass")]
  public static extern global::System.IntPtr MultiPassTestRun_removeNextEventForPass(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_eventCountForPass")]
  public static extern uint MultiPassTestRun_eventCountForPass(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_eventAtForPass")]
  public static extern global::System.IntPtr MultiPassTestRun_eventAtForPass(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_percentCompleteForPass")]
  public static extern uint MultiPassTestRun_percentCompleteForPass(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_estimatedTimeLeftForPass")]
  public static extern uint MultiPassTestRun_estimatedTimeLeftForPass(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_progressInformationForPass")]
  public static extern global::System.IntPtr MultiPassTestRun_progressInformationForPass(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_isPassCompleted")]
  public static extern bool MultiPassTestRun_isPassCompleted(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_isPassInProgress")]
  public static extern bool MultiPassTestRun_isPassInProgress(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_isPassNotStarted")]
  public static extern bool MultiPassTestRun_isPassNotStarted(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_startTimeForPass")]
  public static extern long MultiPassTestRun_startTimeForPass(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_startTimePointForPass")]
  public static extern global::System.IntPtr MultiPassTestRun_startTimePointForPass(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_endTimeForPass")]
  public static extern long MultiPassTestRun_endTimeForPass(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_endTimePointForPass")]
  public static extern global::System.IntPtr MultiPassTestRun_endTimePointForPass(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_alignEndTimeForPasses")]
  public static extern void MultiPassTestRun_alignEndTimeForPasses(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_overallResult")]
  public static extern global::System.IntPtr MultiPassTestRun_overallResult(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_overallPercentComplete")]
  public static extern uint MultiPassTestRun_overallPercentComplete(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_passes")]
  public static extern uint MultiPassTestRun_passes(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_completedPasses")]
  public static extern uint MultiPassTestRun_completedPasses(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_currentPass")]
  public static extern uint MultiPassTestRun_currentPass(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_testResultTypeCount")]
  public static extern uint MultiPassTestRun_testResultTypeCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_testResultType")]
  public static extern global::System.IntPtr MultiPassTestRun_testResultType(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_testResultTypeOccurrences")]
  public static extern uint MultiPassTestRun_testResultTypeOccurrences(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_toString__SWIG_0")]
  public static extern global::System.IntPtr MultiPassTestRun_toString__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, bool jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_toString__SWIG_1")]
  public static extern global::System.IntPtr MultiPassTestRun_toString__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_toString__SWIG_2")]
  public static extern global::System.IntPtr MultiPassTestRun_toString__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_getElapsedTime")]
  public static extern global::System.IntPtr MultiPassTestRun_getElapsedTime(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_getErrorCode")]
  public static extern global::System.IntPtr MultiPassTestRun_getErrorCode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_setErrorCode")]
  public static extern void MultiPassTestRun_setErrorCode(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_isMaxTimeReached")]
  public static extern bool MultiPassTestRun_isMaxTimeReached(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_testRun")]
  public static extern global::System.IntPtr MultiPassTestRun_testRun(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_testRunGuid")]
  public static extern global::System.IntPtr MultiPassTestRun_testRunGuid(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_updateTest__SWIG_0")]
  public static extern void MultiPassTestRun_updateTest__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_updateTest__SWIG_1")]
  public static extern void MultiPassTestRun_updateTest__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_m_pTestRunSpec_set")]
  public static extern void MultiPassTestRun_m_pTestRunSpec_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MultiPassTestRun_m_pTestRunSpec_get")]
  public static extern global::System.IntPtr MultiPassTestRun_m_pTestRunSpec_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_AuthenticationObserver")]
  public static extern void delete_AuthenticationObserver(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AuthenticationObserver_handleAuthenticationFailed")]
  public static extern bool AuthenticationObserver_handleAuthenticationFailed(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AuthenticationObserver_handleAuthenticationProcessComplete")]
  public static extern void AuthenticationObserver_handleAuthenticationProcessComplete(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AuthenticationObserver_getUUIDSwigExplicitAuthenticationObserver")]
  public static extern bool AuthenticationObserver_getUUIDSwigExplicitAuthenticationObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AuthenticationObserver_getUUID")]
  public static extern bool AuthenticationObserver_getUUID(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_AuthenticationObserver__SWIG_0")]
  public static extern global::System.IntPtr new_AuthenticationObserver__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_AuthenticationObserver__SWIG_1")]
  public static extern global::System.IntPtr new_AuthenticationObserver__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AuthenticationObserver_director_connect")]
  public static extern void AuthenticationObserver_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::zalnono.AuthenticationObserver.SwigDelegateAuthenticationObserver_0 jarg2, global::zalnono.AuthenticationObserver.SwigDelegateAuthenticationObserver_1 jarg3, global::zalnono.AuthenticationObserver.SwigDelegateAuthenticationObserver_2 jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_MessageBox2")]
  public static extern void delete_MessageBox2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_MessageBox2__SWIG_0")]
  public static extern global::System.IntPtr new_MessageBox2__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3, bool jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_MessageBox2__SWIG_1")]
  public static extern global::System.IntPtr new_MessageBox2__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2_display")]
  public static extern bool MessageBox2_display(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2_cancelSwigExplicitMessageBox2")]
  public static extern bool MessageBox2_cancelSwigExplicitMessageBox2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2_cancel")]
  public static extern bool MessageBox2_cancel(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2_wait__SWIG_0")]
  public static extern bool MessageBox2_wait__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2_wait__SWIG_1")]
  public static extern bool MessageBox2_wait__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2_tryWait")]
  public static extern bool MessageBox2_tryWait(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2_toString")]
  public static extern void MessageBox2_toString(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2_getUniqueId")]
  public static extern uint MessageBox2_getUniqueId(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2_doDisplaySwigExplicitMessageBox2")]
  public static extern bool MessageBox2_doDisplaySwigExplicitMessageBox2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2_doDisplay")]
  public static extern bool MessageBox2_doDisplay(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2_doDisplayThreadSwigExplicitMessageBox2")]
  public static extern bool MessageBox2_doDisplayThreadSwigExplicitMessageBox2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2_doDisplayThread")]
  public static extern bool MessageBox2_doDisplayThread(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2_getRequestData")]
  public static extern global::System.IntPtr MessageBox2_getRequestData(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2_setResultData")]
  public static extern void MessageBox2_setResultData(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2_testCancel__SWIG_0")]
  public static extern bool MessageBox2_testCancel__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2_testCancel__SWIG_1")]
  public static extern bool MessageBox2_testCancel__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2__predestruct")]
  public static extern void MessageBox2__predestruct(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2_director_connect")]
  public static extern void MessageBox2_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::zalnono.MessageBox2.SwigDelegateMessageBox2_0 jarg2, global::zalnono.MessageBox2.SwigDelegateMessageBox2_1 jarg3, global::zalnono.MessageBox2.SwigDelegateMessageBox2_2 jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_OperationNotAllowedException")]
  public static extern void delete_OperationNotAllowedException(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_OperationNotAllowedException__SWIG_0")]
  public static extern global::System.IntPtr new_OperationNotAllowedException__SWIG_0(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_OperationNotAllowedException__SWIG_1")]
  public static extern global::System.IntPtr new_OperationNotAllowedException__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_XmlAppender")]
  public static extern void delete_XmlAppender(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_XmlAppender__SWIG_0")]
  public static extern global::System.IntPtr new_XmlAppender__SWIG_0(string jarg1, string jarg2, uint jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_XmlAppender__SWIG_1")]
  public static extern global::System.IntPtr new_XmlAppender__SWIG_1(string jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_XmlAppender__SWIG_2")]
  public static extern global::System.IntPtr new_XmlAppender__SWIG_2(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_XmlAppender__SWIG_3")]
  public static extern global::System.IntPtr new_XmlAppender__SWIG_3();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_XmlAppender__SWIG_4")]
  public static extern global::System.IntPtr new_XmlAppender__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_XmlAppender__SWIG_5")]
  public static extern global::System.IntPtr new_XmlAppender__SWIG_5(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_XmlAppender__SWIG_6")]
  public static extern global::System.IntPtr new_XmlAppender__SWIG_6(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_XmlAppender__SWIG_7")]
  public static extern global::System.IntPtr new_XmlAppender__SWIG_7(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlAppender_operatorAssign")]
  public static extern global::System.IntPtr XmlAppender_operatorAssign(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlAppender_getContent")]
  public static extern global::System.IntPtr XmlAppender_getContent(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlAppender_getContentAndClear")]
  public static extern global::System.IntPtr XmlAppender_getContentAndClear(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlAppender_flush__SWIG_0")]
  public static extern void XmlAppender_flush__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlAppender_flush__SWIG_1")]
  public static extern void XmlAppender_flush__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlAppender_clear")]
  public static extern void XmlAppender_clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlAppender_getFilterBase")]
  public static extern global::System.IntPtr XmlAppender_getFilterBase(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlAppender_getFlushInterval")]
  public static extern global::System.IntPtr XmlAppender_getFlushInterval(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlAppender_isEnabled")]
  public static extern bool XmlAppender_isEnabled(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlAppender_enable__SWIG_0")]
  public static extern void XmlAppender_enable__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, bool jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlAppender_enable__SWIG_1")]
  public static extern void XmlAppender_enable__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlAppender_setSysinfoFilter")]
  public static extern bool XmlAppender_setSysinfoFilter(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlAppender_includeInternalProperties")]
  public static extern void XmlAppender_includeInternalProperties(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_XmlAppender_clearInternalPropertyOverride")]
  public static extern void XmlAppender_clearInternalPropertyOverride(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ApiWrapper")]
  public static extern void delete_ApiWrapper(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceNode_SWIGUpcast")]
  public static extern global::System.IntPtr DeviceNode_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_DeviceNode")]
  public static extern void delete_DeviceNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceNode_script")]
  public static extern global::System.IntPtr DeviceNode_script(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceNode_device")]
  public static extern global::System.IntPtr DeviceNode_device(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceNode_type")]
  public static extern int DeviceNode_type(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceNode_name")]
  public static extern global::System.IntPtr DeviceNode_name(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceNode_icon")]
  public static extern global::System.IntPtr DeviceNode_icon(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceNode_description")]
  public static extern global::System.IntPtr DeviceNode_description(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceNode_showHeader")]
  public static extern bool DeviceNode_showHeader(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceNode_dispatchToHandler")]
  public static extern bool DeviceNode_dispatchToHandler(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DeviceNode")]
  public static extern global::System.IntPtr new_DeviceNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_SWIGUpcast")]
  public static extern global::System.IntPtr TestMatch_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TestMatch")]
  public static extern void delete_TestMatch(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestMatch__SWIG_0")]
  public static extern global::System.IntPtr new_TestMatch__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_createFromXmlNode")]
  public static extern global::System.IntPtr TestMatch_createFromXmlNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_getItemNotEnumeratedMessage")]
  public static extern global::System.IntPtr TestMatch_getItemNotEnumeratedMessage(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_getItemHasNoAssociationsMessage")]
  public static extern global::System.IntPtr TestMatch_getItemHasNoAssociationsMessage(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_getItemNotAssociatedMessage")]
  public static extern global::System.IntPtr TestMatch_getItemNotAssociatedMessage(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_setCapabilities")]
  public static extern void TestMatch_setCapabilities(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_setKey")]
  public static extern void TestMatch_setKey(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_setModule")]
  public static extern void TestMatch_setModule(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_setIsInteractive")]
  public static extern void TestMatch_setIsInteractive(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_setIsDestructive")]
  public static extern void TestMatch_setIsDestructive(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_setMinTimePerTest")]
  public static extern void TestMatch_setMinTimePerTest(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_setMaxTime")]
  public static extern void TestMatch_setMaxTime(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_setIsRequired")]
  public static extern void TestMatch_setIsRequired(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_setIsEnabled")]
  public static extern void TestMatch_setIsEnabled(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_capabilities")]
  public static extern global::System.IntPtr TestMatch_capabilities(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_key")]
  public static extern global::System.IntPtr TestMatch_key(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_module")]
  public static extern global::System.IntPtr TestMatch_module(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_isInteractive")]
  public static extern global::System.IntPtr TestMatch_isInteractive(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_isDestructive")]
  public static extern global::System.IntPtr TestMatch_isDestructive(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_minTimePerTest")]
  public static extern global::System.IntPtr TestMatch_minTimePerTest(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_maxTime")]
  public static extern global::System.IntPtr TestMatch_maxTime(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_isEnabled")]
  public static extern global::System.IntPtr TestMatch_isEnabled(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_isRequired")]
  public static extern bool TestMatch_isRequired(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_toShortString")]
  public static extern global::System.IntPtr TestMatch_toShortString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_toString")]
  public static extern global::System.IntPtr TestMatch_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_enumerateSystemObjects")]
  public static extern global::System.IntPtr TestMatch_enumerateSystemObjects(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_createXmlNode")]
  public static extern global::System.IntPtr TestMatch_createXmlNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_operatorEquals")]
  public static extern bool TestMatch_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_classId")]
  public static extern int TestMatch_classId(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_viewAssociationWith")]
  public static extern void TestMatch_viewAssociationWith(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatch_viewAssociationWithDeviceMatch")]
  public static extern void TestMatch_viewAssociationWithDeviceMatch(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestMatch__SWIG_1")]
  public static extern global::System.IntPtr new_TestMatch__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TestParameter")]
  public static extern void delete_TestParameter(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestParameter__SWIG_0")]
  public static extern global::System.IntPtr new_TestParameter__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestParameter_isValid")]
  public static extern bool TestParameter_isValid(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestParameter_key")]
  public static extern global::System.IntPtr TestParameter_key(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestParameter_type")]
  public static extern global::System.IntPtr TestParameter_type(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestParameter_localizedName")]
  public static extern global::System.IntPtr TestParameter_localizedName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestParameter_localizedDescription")]
  public static extern global::System.IntPtr TestParameter_localizedDescription(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestParameter_priority")]
  public static extern uint TestParameter_priority(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestParameter_value")]
  public static extern global::System.IntPtr TestParameter_value(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestParameter_setValue__SWIG_0")]
  public static extern bool TestParameter_setValue__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, bool jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestParameter_setValue__SWIG_1")]
  public static extern bool TestParameter_setValue__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestParameter_toString__SWIG_0")]
  public static extern global::System.IntPtr TestParameter_toString__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, bool jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestParameter_toString__SWIG_1")]
  public static extern global::System.IntPtr TestParameter_toString__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestParameter_toString__SWIG_2")]
  public static extern global::System.IntPtr TestParameter_toString__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestParameter_valueSource")]
  public static extern global::System.IntPtr TestParameter_valueSource(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestParameter__SWIG_1")]
  public static extern global::System.IntPtr new_TestParameter__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyNode_SWIGUpcast")]
  public static extern global::System.IntPtr PropertyNode_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_PropertyNode")]
  public static extern void delete_PropertyNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyNode_property")]
  public static extern global::System.IntPtr PropertyNode_property(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyNode_type")]
  public static extern int PropertyNode_type(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyNode_name")]
  public static extern global::System.IntPtr PropertyNode_name(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyNode_description")]
  public static extern global::System.IntPtr PropertyNode_description(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyNode_dispatchToHandler")]
  public static extern bool PropertyNode_dispatchToHandler(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_PropertyNode")]
  public static extern global::System.IntPtr new_PropertyNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TestRunLog")]
  public static extern void delete_TestRunLog(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunLog_testName")]
  public static extern global::System.IntPtr TestRunLog_testName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunLog_deviceName")]
  public static extern global::System.IntPtr TestRunLog_deviceName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunLog_testGuid")]
  public static extern global::System.IntPtr TestRunLog_testGuid(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunLog_deviceGuid")]
  public static extern global::System.IntPtr TestRunLog_deviceGuid(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunLog_errorCode")]
  public static extern global::System.IntPtr TestRunLog_errorCode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunLog_deviceType")]
  public static extern global::System.IntPtr TestRunLog_deviceType(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunLog_result")]
  public static extern global::System.IntPtr TestRunLog_result(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunLog_timeStamp")]
  public static extern global::System.IntPtr TestRunLog_timeStamp(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunLog_pass")]
  public static extern uint TestRunLog_pass(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunLog_testId")]
  public static extern long TestRunLog_testId(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunLog_testRunEventLogCount")]
  public static extern uint TestRunLog_testRunEventLogCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunLog_testRunEventLogAtIndex")]
  public static extern global::System.IntPtr TestRunLog_testRunEventLogAtIndex(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunLog_testRunTipLogCount")]
  public static extern uint TestRunLog_testRunTipLogCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunLog_testRunTipLogAtIndex")]
  public static extern global::System.IntPtr TestRunLog_testRunTipLogAtIndex(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestRunLog")]
  public static extern global::System.IntPtr new_TestRunLog(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TextAppender")]
  public static extern void delete_TextAppender(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ScriptRunner")]
  public static extern void delete_ScriptRunner(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptRunner_instance")]
  public static extern global::System.IntPtr ScriptRunner_instance();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptRunner_runScript__SWIG_0")]
  public static extern void ScriptRunner_runScript__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptRunner_setScript")]
  public static extern void ScriptRunner_setScript(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptRunner_runScript__SWIG_1")]
  public static extern void ScriptRunner_runScript__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptRunner_abort")]
  public static extern void ScriptRunner_abort(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptRunner_clear__SWIG_0")]
  public static extern void ScriptRunner_clear__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptRunner_clear__SWIG_1")]
  public static extern void ScriptRunner_clear__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptRunner_areTestsRunning")]
  public static extern bool ScriptRunner_areTestsRunning(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptRunner_currentScript")]
  public static extern global::System.IntPtr ScriptRunner_currentScript(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ScriptLogList")]
  public static extern void delete_ScriptLogList(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptLogList_size")]
  public static extern uint ScriptLogList_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptLogList_get")]
  public static extern global::System.IntPtr ScriptLogList_get(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptLogList_overallResult")]
  public static extern global::System.IntPtr ScriptLogList_overallResult(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ScriptLogList")]
  public static extern global::System.IntPtr new_ScriptLogList(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_Test_Vector")]
  public static extern void delete_Test_Vector(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_Vector_size")]
  public static extern uint Test_Vector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_Vector_Add")]
  public static extern void Test_Vector_Add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Test_Vector_getitemcopy")]
  public static extern global::System.IntPtr Test_Vector_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Test_Vector__SWIG_0")]
  public static extern global::System.IntPtr new_Test_Vector__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_DevicePropertyList")]
  public static extern void delete_DevicePropertyList(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DevicePropertyList__SWIG_0")]
  public static extern global::System.IntPtr new_DevicePropertyList__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DevicePropertyList_size")]
  public static extern uint DevicePropertyList_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DevicePropertyList_get")]
  public static extern global::System.IntPtr DevicePropertyList_get(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DevicePropertyList_remove")]
  public static extern void DevicePropertyList_remove(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DevicePropertyList__SWIG_1")]
  public static extern global::System.IntPtr new_DevicePropertyList__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_Device_Vector")]
  public static extern void delete_Device_Vector(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_Vector_size")]
  public static extern uint Device_Vector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_Vector_Add")]
  public static extern void Device_Vector_Add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_Vector_getitemcopy")]
  public static extern global::System.IntPtr Device_Vector_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Device_Vector__SWIG_0")]
  public static extern global::System.IntPtr new_Device_Vector__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_XmlScriptException")]
  public static extern void delete_XmlScriptException(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_XmlScriptException__SWIG_0")]
  public static extern global::System.IntPtr new_XmlScriptException__SWIG_0(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_XmlScriptException__SWIG_1")]
  public static extern global::System.IntPtr new_XmlScriptException__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_XmlScriptException__SWIG_2")]
  public static extern global::System.IntPtr new_XmlScriptException__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_HelpNode")]
  public static extern void delete_HelpNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_HelpNode__SWIG_0")]
  public static extern global::System.IntPtr new_HelpNode__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_HelpNode__SWIG_1")]
  public static extern global::System.IntPtr new_HelpNode__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_HelpNode_operatorAssign")]
  public static extern global::System.IntPtr HelpNode_operatorAssign(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_HelpNode_numChildren")]
  public static extern uint HelpNode_numChildren(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_HelpNode_childAt")]
  public static extern global::System.IntPtr HelpNode_childAt(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_HelpNode_name")]
  public static extern global::System.IntPtr HelpNode_name(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_HelpNode_content")]
  public static extern global::System.IntPtr HelpNode_content(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_HelpNode_key")]
  public static extern global::System.IntPtr HelpNode_key(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_HelpProvider")]
  public static extern void delete_HelpProvider(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_HelpProvider")]
  public static extern global::System.IntPtr new_HelpProvider();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_HelpProvider_numChildren")]
  public static extern uint HelpProvider_numChildren(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_HelpProvider_childAt")]
  public static extern global::System.IntPtr HelpProvider_childAt(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_EventType")]
  public static extern void delete_EventType(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_EventType__SWIG_0")]
  public static extern global::System.IntPtr new_EventType__SWIG_0(int jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventType_enumValue")]
  public static extern int EventType_enumValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventType_operatorEquals")]
  public static extern bool EventType_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventType_operatorNotEquals")]
  public static extern bool EventType_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventType_constantCount")]
  public static extern uint EventType_constantCount();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventType_getConstantByIndex")]
  public static extern global::System.IntPtr EventType_getConstantByIndex(uint jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventType_toString")]
  public static extern global::System.IntPtr EventType_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventType_getConstantByString__SWIG_0")]
  public static extern global::System.IntPtr EventType_getConstantByString__SWIG_0(string jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventType_getConstantByString__SWIG_1")]
  public static extern global::System.IntPtr EventType_getConstantByString__SWIG_1(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventType_stringValue")]
  public static extern global::System.IntPtr EventType_stringValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventType_UNINITIALIZED")]
  public static extern global::System.IntPtr EventType_UNINITIALIZED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventType_ERR")]
  public static extern global::System.IntPtr EventType_ERR();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventType_WARNING")]
  public static extern global::System.IntPtr EventType_WARNING();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventType_INFORMATIVE")]
  public static extern global::System.IntPtr EventType_INFORMATIVE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventType_PROGRESS")]
  public static extern global::System.IntPtr EventType_PROGRESS();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventType_localizedString")]
  public static extern global::System.IntPtr EventType_localizedString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_EventType__SWIG_1")]
  public static extern global::System.IntPtr new_EventType__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_DeviceCapability")]
  public static extern void delete_DeviceCapability(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_getConstantByString__SWIG_0")]
  public static extern global::System.IntPtr DeviceCapability_getConstantByString__SWIG_0(string jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_getConstantByString__SWIG_1")]
  public static extern global::System.IntPtr DeviceCapability_getConstantByString__SWIG_1(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_constantCount")]
  public static extern uint DeviceCapability_constantCount();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_getConstantByIndex")]
  public static extern global::System.IntPtr DeviceCapability_getConstantByIndex(uint jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_NIL")]
  public static extern global::System.IntPtr DeviceCapability_NIL();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_ALL")]
  public static extern global::System.IntPtr DeviceCapability_ALL();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_INVALID")]
  public static extern global::System.IntPtr DeviceCapability_INVALID();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_TCPIP")]
  public static extern global::System.IntPtr DeviceCapability_TCPIP();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SMART")]
  public static extern global::System.IntPtr DeviceCapability_SMART();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_System")]
  public static extern global::System.IntPtr DeviceCapability_System();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_PCI")]
  public static extern global::System.IntPtr DeviceCapability_PCI();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_IDE")]
  public static extern global::System.IntPtr DeviceCapability_IDE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_USB")]
  public static extern global::System.IntPtr DeviceCapability_USB();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_USBConfiguration")]
  public static extern global::System.IntPtr DeviceCapability_USBConfiguration();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_USBInterface")]
  public static extern global::System.IntPtr DeviceCapability_USBInterface();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_USBEndPoint")]
  public static extern global::System.IntPtr DeviceCapability_USBEndPoint();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_USBMassStorage")]
  public static extern global::System.IntPtr DeviceCapability_USBMassStorage();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_USB_UFI")]
  public static extern global::System.IntPtr DeviceCapability_USB_UFI();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SCSI")]
  public static extern global::System.IntPtr DeviceCapability_SCSI();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_IEEE1394")]
  public static extern global::System.IntPtr DeviceCapability_IEEE1394();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Channel")]
  public static extern global::System.IntPtr DeviceCapability_Channel();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_USBComposite")]
  public static extern global::System.IntPtr DeviceCapability_USBComposite();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_USB2")]
  public static extern global::System.IntPtr DeviceCapability_USB2();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_UHCI")]
  public static extern global::System.IntPtr DeviceCapability_UHCI();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_OHCI")]
  public static extern global::System.IntPtr DeviceCapability_OHCI();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_EHCI")]
  public static extern global::System.IntPtr DeviceCapability_EHCI();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_AGP")]
  public static extern global::System.IntPtr DeviceCapability_AGP();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_AGP1X")]
  public static extern global::System.IntPtr DeviceCapability_AGP1X();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_AGP2X")]
  public static extern global::System.IntPtr DeviceCapability_AGP2X();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_AGP4X")]
  public static extern global::System.IntPtr DeviceCapability_AGP4X();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_AGP8X")]
  public static extern global::System.IntPtr DeviceCapability_AGP8X();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Port")]
  public static extern global::System.IntPtr DeviceCapability_Port();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_NVRAM")]
  public static extern global::System.IntPtr DeviceCapability_NVRAM();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_MMCSDFlash")]
  public static extern global::System.IntPtr DeviceCapability_MMCSDFlash();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_NANDFlash")]
  public static extern global::System.IntPtr DeviceCapability_NANDFlash();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_NORFlash")]
  public static extern global::System.IntPtr DeviceCapability_NORFlash();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_UBIFlash")]
  public static extern global::System.IntPtr DeviceCapability_UBIFlash();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_DataFlash")]
  public static extern global::System.IntPtr DeviceCapability_DataFlash();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_RAMFlash")]
  public static extern global::System.IntPtr DeviceCapability_RAMFlash();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_ROMFlash")]
  public static extern global::System.IntPtr DeviceCapability_ROMFlash();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_MTD")]
  public static extern global::System.IntPtr DeviceCapability_MTD();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_NVDIMM")]
  public static extern global::System.IntPtr DeviceCapability_NVDIMM();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_NVDIMMFirmware")]
  public static extern global::System.IntPtr DeviceCapability_NVDIMMFirmware();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_VideoPlayback")]
  public static extern global::System.IntPtr DeviceCapability_VideoPlayback();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_NVME")]
  public static extern global::System.IntPtr DeviceCapability_NVME();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_NVMEController")]
  public static extern global::System.IntPtr DeviceCapability_NVMEController();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_MMCHostController")]
  public static extern global::System.IntPtr DeviceCapability_MMCHostController();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_MMC")]
  public static extern global::System.IntPtr DeviceCapability_MMC();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SD")]
  public static extern global::System.IntPtr DeviceCapability_SD();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SDIO")]
  public static extern global::System.IntPtr DeviceCapability_SDIO();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_BlueTooth")]
  public static extern global::System.IntPtr DeviceCapability_BlueTooth();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_ComputeDevice")]
  public static extern global::System.IntPtr DeviceCapability_ComputeDevice();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_BiometricDevice")]
  public static extern global::System.IntPtr DeviceCapability_BiometricDevice();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SmartCardReader")]
  public static extern global::System.IntPtr DeviceCapability_SmartCardReader();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_FingerprintReader")]
  public static extern global::System.IntPtr DeviceCapability_FingerprintReader();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_EyeTracker")]
  public static extern global::System.IntPtr DeviceCapability_EyeTracker();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_BluetoothPort")]
  public static extern global::System.IntPtr DeviceCapability_BluetoothPort();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_BluetoothDevice")]
  public static extern global::System.IntPtr DeviceCapability_BluetoothDevice();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_NearFieldCommunicationDevice")]
  public static extern global::System.IntPtr DeviceCapability_NearFieldCommunicationDevice();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SerialPort")]
  public static extern global::System.IntPtr DeviceCapability_SerialPort();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_ParallelPort")]
  public static extern global::System.IntPtr DeviceCapability_ParallelPort();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_InfraredPort")]
  public static extern global::System.IntPtr DeviceCapability_InfraredPort();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Other")]
  public static extern global::System.IntPtr DeviceCapability_Other();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_PCIBridge")]
  public static extern global::System.IntPtr DeviceCapability_PCIBridge();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_PCIHostBridge")]
  public static extern global::System.IntPtr DeviceCapability_PCIHostBridge();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_PCIISABridge")]
  public static extern global::System.IntPtr DeviceCapability_PCIISABridge();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_PCIPCIBridge")]
  public static extern global::System.IntPtr DeviceCapability_PCIPCIBridge();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_PCICardBusBridge")]
  public static extern global::System.IntPtr DeviceCapability_PCICardBusBridge();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_PCIPCMCIABridge")]
  public static extern global::System.IntPtr DeviceCapability_PCIPCMCIABridge();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_PCIEISABridge")]
  public static extern global::System.IntPtr DeviceCapability_PCIEISABridge();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_PCIX")]
  public static extern global::System.IntPtr DeviceCapability_PCIX();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_PCIExpress")]
  public static extern global::System.IntPtr DeviceCapability_PCIExpress();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SystemBus")]
  public static extern global::System.IntPtr DeviceCapability_SystemBus();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_MemoryBus")]
  public static extern global::System.IntPtr DeviceCapability_MemoryBus();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_IsaBus")]
  public static extern global::System.IntPtr DeviceCapability_IsaBus();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_PciBus")]
  public static extern global::System.IntPtr DeviceCapability_PciBus();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_UsbBus")]
  public static extern global::System.IntPtr DeviceCapability_UsbBus();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_IdeBus")]
  public static extern global::System.IntPtr DeviceCapability_IdeBus();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_ScsiBus")]
  public static extern global::System.IntPtr DeviceCapability_ScsiBus();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_I2CBus")]
  public static extern global::System.IntPtr DeviceCapability_I2CBus();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_PS2Bus")]
  public static extern global::System.IntPtr DeviceCapability_PS2Bus();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SMBus")]
  public static extern global::System.IntPtr DeviceCapability_SMBus();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_ComBus")]
  public static extern global::System.IntPtr DeviceCapability_ComBus();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_LptBus")]
  public static extern global::System.IntPtr DeviceCapability_LptBus();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_IEEE1394Bus")]
  public static extern global::System.IntPtr DeviceCapability_IEEE1394Bus();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_AgpBus")]
  public static extern global::System.IntPtr DeviceCapability_AgpBus();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_PcmciaBus")]
  public static extern global::System.IntPtr DeviceCapability_PcmciaBus();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_AVI")]
  public static extern global::System.IntPtr DeviceCapability_AVI();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_CPU")]
  public static extern global::System.IntPtr DeviceCapability_CPU();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_CPUCore")]
  public static extern global::System.IntPtr DeviceCapability_CPUCore();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_CPUThread")]
  public static extern global::System.IntPtr DeviceCapability_CPUThread();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_CPUCache")]
  public static extern global::System.IntPtr DeviceCapability_CPUCache();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Memory")]
  public static extern global::System.IntPtr DeviceCapability_Memory();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SystemBoard")]
  public static extern global::System.IntPtr DeviceCapability_SystemBoard();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_CMOS")]
  public static extern global::System.IntPtr DeviceCapability_CMOS();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SMBIOS")]
  public static extern global::System.IntPtr DeviceCapability_SMBIOS();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SMBIOS_Struct")]
  public static extern global::System.IntPtr DeviceCapability_SMBIOS_Struct();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SAS")]
  public static extern global::System.IntPtr DeviceCapability_SAS();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_ATA")]
  public static extern global::System.IntPtr DeviceCapability_ATA();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SATA")]
  public static extern global::System.IntPtr DeviceCapability_SATA();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_RAID")]
  public static extern global::System.IntPtr DeviceCapability_RAID();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_RemovableStorage")]
  public static extern global::System.IntPtr DeviceCapability_RemovableStorage();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_HardDrive")]
  public static extern global::System.IntPtr DeviceCapability_HardDrive();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SSD")]
  public static extern global::System.IntPtr DeviceCapability_SSD();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SystemDrive")]
  public static extern global::System.IntPtr DeviceCapability_SystemDrive();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_DrivePartition")]
  public static extern global::System.IntPtr DeviceCapability_DrivePartition();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_FloppyDrive")]
  public static extern global::System.IntPtr DeviceCapability_FloppyDrive();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_TapeDrive")]
  public static extern global::System.IntPtr DeviceCapability_TapeDrive();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_MT_TapeDrive")]
  public static extern global::System.IntPtr DeviceCapability_MT_TapeDrive();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_LSDRIVE")]
  public static extern global::System.IntPtr DeviceCapability_LSDRIVE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_ZipDrive")]
  public static extern global::System.IntPtr DeviceCapability_ZipDrive();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_MMX")]
  public static extern global::System.IntPtr DeviceCapability_MMX();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SSE")]
  public static extern global::System.IntPtr DeviceCapability_SSE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SSE2")]
  public static extern global::System.IntPtr DeviceCapability_SSE2();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SSE3")]
  public static extern global::System.IntPtr DeviceCapability_SSE3();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SSSE3")]
  public static extern global::System.IntPtr DeviceCapability_SSSE3();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_PSE36")]
  public static extern global::System.IntPtr DeviceCapability_PSE36();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_AMD3DNOW")]
  public static extern global::System.IntPtr DeviceCapability_AMD3DNOW();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_AMD3DNOWEXT")]
  public static extern global::System.IntPtr DeviceCapability_AMD3DNOWEXT();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_AMDSSEMMX")]
  public static extern global::System.IntPtr DeviceCapability_AMDSSEMMX();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_AMDTEST")]
  public static extern global::System.IntPtr DeviceCapability_AMDTEST();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_HT")]
  public static extern global::System.IntPtr DeviceCapability_HT();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_MultiCore")]
  public static extern global::System.IntPtr DeviceCapability_MultiCore();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_VendorRAIDController")]
  public static extern global::System.IntPtr DeviceCapability_VendorRAIDController();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_VendorRAIDUnit")]
  public static extern global::System.IntPtr DeviceCapability_VendorRAIDUnit();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_VendorRAIDPort")]
  public static extern global::System.IntPtr DeviceCapability_VendorRAIDPort();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_VendorRAIDDrive")]
  public static extern global::System.IntPtr DeviceCapability_VendorRAIDDrive();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_VendorRAIDEnclosure")]
  public static extern global::System.IntPtr DeviceCapability_VendorRAIDEnclosure();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_RAIDSet")]
  public static extern global::System.IntPtr DeviceCapability_RAIDSet();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_USBController")]
  public static extern global::System.IntPtr DeviceCapability_USBController();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_IEEE1394Controller")]
  public static extern global::System.IntPtr DeviceCapability_IEEE1394Controller();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_PcmciaController")]
  public static extern global::System.IntPtr DeviceCapability_PcmciaController();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SMBusController")]
  public static extern global::System.IntPtr DeviceCapability_SMBusController();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_MemoryController")]
  public static extern global::System.IntPtr DeviceCapability_MemoryController();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_EncryptionController")]
  public static extern global::System.IntPtr DeviceCapability_EncryptionController();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_MassStorageController")]
  public static extern global::System.IntPtr DeviceCapability_MassStorageController();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_CommunicationsController")]
  public static extern global::System.IntPtr DeviceCapability_CommunicationsController();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_TPM")]
  public static extern global::System.IntPtr DeviceCapability_TPM();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Printer")]
  public static extern global::System.IntPtr DeviceCapability_Printer();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_DefaultPrinter")]
  public static extern global::System.IntPtr DeviceCapability_DefaultPrinter();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_OfflinePrinter")]
  public static extern global::System.IntPtr DeviceCapability_OfflinePrinter();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Scanner")]
  public static extern global::System.IntPtr DeviceCapability_Scanner();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Digitizer")]
  public static extern global::System.IntPtr DeviceCapability_Digitizer();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Camera")]
  public static extern global::System.IntPtr DeviceCapability_Camera();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_CameraFlash")]
  public static extern global::System.IntPtr DeviceCapability_CameraFlash();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Camera3DDepth")]
  public static extern global::System.IntPtr DeviceCapability_Camera3DDepth();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Modem")]
  public static extern global::System.IntPtr DeviceCapability_Modem();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_FaxModem")]
  public static extern global::System.IntPtr DeviceCapability_FaxModem();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_ISDNAdapter")]
  public static extern global::System.IntPtr DeviceCapability_ISDNAdapter();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_DSLAdapter")]
  public static extern global::System.IntPtr DeviceCapability_DSLAdapter();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_CableModem")]
  public static extern global::System.IntPtr DeviceCapability_CableModem();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_NetworkCard")]
  public static extern global::System.IntPtr DeviceCapability_NetworkCard();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_MobileBroadbandInterface")]
  public static extern global::System.IntPtr DeviceCapability_MobileBroadbandInterface();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Wireless")]
  public static extern global::System.IntPtr DeviceCapability_Wireless();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Ethernet")]
  public static extern global::System.IntPtr DeviceCapability_Ethernet();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_ATM")]
  public static extern global::System.IntPtr DeviceCapability_ATM();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_TokenRing")]
  public static extern global::System.IntPtr DeviceCapability_TokenRing();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_HID")]
  public static extern global::System.IntPtr DeviceCapability_HID();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Keyboard")]
  public static extern global::System.IntPtr DeviceCapability_Keyboard();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_WiKeyboard")]
  public static extern global::System.IntPtr DeviceCapability_WiKeyboard();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_WiMouse")]
  public static extern global::System.IntPtr DeviceCapability_WiMouse();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Mouse")]
  public static extern global::System.IntPtr DeviceCapability_Mouse();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SynapticsMouse")]
  public static extern global::System.IntPtr DeviceCapability_SynapticsMouse();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SynapticsTouchPad")]
  public static extern global::System.IntPtr DeviceCapability_SynapticsTouchPad();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SynapticsTrackpoint")]
  public static extern global::System.IntPtr DeviceCapability_SynapticsTrackpoint();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Joystick")]
  public static extern global::System.IntPtr DeviceCapability_Joystick();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_MIDI")]
  public static extern global::System.IntPtr DeviceCapability_MIDI();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SoundCard")]
  public static extern global::System.IntPtr DeviceCapability_SoundCard();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_HDAudioController")]
  public static extern global::System.IntPtr DeviceCapability_HDAudioController();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Speaker")]
  public static extern global::System.IntPtr DeviceCapability_Speaker();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Microphone")]
  public static extern global::System.IntPtr DeviceCapability_Microphone();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Monitor")]
  public static extern global::System.IntPtr DeviceCapability_Monitor();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_VideoCard")]
  public static extern global::System.IntPtr DeviceCapability_VideoCard();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_VideoScreen")]
  public static extern global::System.IntPtr DeviceCapability_VideoScreen();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_GPU")]
  public static extern global::System.IntPtr DeviceCapability_GPU();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_DockingStation")]
  public static extern global::System.IntPtr DeviceCapability_DockingStation();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_PCCard")]
  public static extern global::System.IntPtr DeviceCapability_PCCard();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_PCMCIASlot")]
  public static extern global::System.IntPtr DeviceCapability_PCMCIASlot();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_GPS")]
  public static extern global::System.IntPtr DeviceCapability_GPS();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_RTC")]
  public static extern global::System.IntPtr DeviceCapability_RTC();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_HUB")]
  public static extern global::System.IntPtr DeviceCapability_HUB();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_InternalHub")]
  public static extern global::System.IntPtr DeviceCapability_InternalHub();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_MultiHeadCardReader")]
  public static extern global::System.IntPtr DeviceCapability_MultiHeadCardReader();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_CardReader")]
  public static extern global::System.IntPtr DeviceCapability_CardReader();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_MemoryChip")]
  public static extern global::System.IntPtr DeviceCapability_MemoryChip();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Software")]
  public static extern global::System.IntPtr DeviceCapability_Software();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_OperatingSystem")]
  public static extern global::System.IntPtr DeviceCapability_OperatingSystem();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Service")]
  public static extern global::System.IntPtr DeviceCapability_Service();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_RunningProcesses")]
  public static extern global::System.IntPtr DeviceCapability_RunningProcesses();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_RunningProcess")]
  public static extern global::System.IntPtr DeviceCapability_RunningProcess();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_RunningApplications")]
  public static extern global::System.IntPtr DeviceCapability_RunningApplications();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_RunningApplication")]
  public static extern global::System.IntPtr DeviceCapability_RunningApplication();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_InstalledApplication")]
  public static extern global::System.IntPtr DeviceCapability_InstalledApplication();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_VideoPort")]
  public static extern global::System.IntPtr DeviceCapability_VideoPort();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_WindowsUpdate")]
  public static extern global::System.IntPtr DeviceCapability_WindowsUpdate();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_WindowsUpdateHistory")]
  public static extern global::System.IntPtr DeviceCapability_WindowsUpdateHistory();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_AvailableWindowsUpdate")]
  public static extern global::System.IntPtr DeviceCapability_AvailableWindowsUpdate();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_WindowsPassword")]
  public static extern global::System.IntPtr DeviceCapability_WindowsPassword();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_WindowsBackup")]
  public static extern global::System.IntPtr DeviceCapability_WindowsBackup();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_WindowsDefrag")]
  public static extern global::System.IntPtr DeviceCapability_WindowsDefrag();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_BIOS")]
  public static extern global::System.IntPtr DeviceCapability_BIOS();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Firmware")]
  public static extern global::System.IntPtr DeviceCapability_Firmware();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_UnitTester")]
  public static extern global::System.IntPtr DeviceCapability_UnitTester();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Slot")]
  public static extern global::System.IntPtr DeviceCapability_Slot();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_OnBoardDevice")]
  public static extern global::System.IntPtr DeviceCapability_OnBoardDevice();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_GenericWindows")]
  public static extern global::System.IntPtr DeviceCapability_GenericWindows();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Fan")]
  public static extern global::System.IntPtr DeviceCapability_Fan();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Sensor")]
  public static extern global::System.IntPtr DeviceCapability_Sensor();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_LidSensor")]
  public static extern global::System.IntPtr DeviceCapability_LidSensor();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_ThermalZone")]
  public static extern global::System.IntPtr DeviceCapability_ThermalZone();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_TempSensor")]
  public static extern global::System.IntPtr DeviceCapability_TempSensor();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_IPMI")]
  public static extern global::System.IntPtr DeviceCapability_IPMI();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_IPMIManagementController")]
  public static extern global::System.IntPtr DeviceCapability_IPMIManagementController();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_FRU")]
  public static extern global::System.IntPtr DeviceCapability_FRU();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_AmbientLightSensor")]
  public static extern global::System.IntPtr DeviceCapability_AmbientLightSensor();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Accelerometer")]
  public static extern global::System.IntPtr DeviceCapability_Accelerometer();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Magnetometer")]
  public static extern global::System.IntPtr DeviceCapability_Magnetometer();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Gyrometer")]
  public static extern global::System.IntPtr DeviceCapability_Gyrometer();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_VoltSensor")]
  public static extern global::System.IntPtr DeviceCapability_VoltSensor();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Chassis")]
  public static extern global::System.IntPtr DeviceCapability_Chassis();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_PowerSupply")]
  public static extern global::System.IntPtr DeviceCapability_PowerSupply();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Battery")]
  public static extern global::System.IntPtr DeviceCapability_Battery();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Optical")]
  public static extern global::System.IntPtr DeviceCapability_Optical();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_CDROM")]
  public static extern global::System.IntPtr DeviceCapability_CDROM();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_CDDA")]
  public static extern global::System.IntPtr DeviceCapability_CDDA();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_CDR")]
  public static extern global::System.IntPtr DeviceCapability_CDR();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_CDRW")]
  public static extern global::System.IntPtr DeviceCapability_CDRW();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_CDRWHIGHSPEED")]
  public static extern global::System.IntPtr DeviceCapability_CDRWHIGHSPEED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_DVD")]
  public static extern global::System.IntPtr DeviceCapability_DVD();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_DVDMINUSR")]
  public static extern global::System.IntPtr DeviceCapability_DVDMINUSR();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_DVDMINUSRW")]
  public static extern global::System.IntPtr DeviceCapability_DVDMINUSRW();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_DVDRAM")]
  public static extern global::System.IntPtr DeviceCapability_DVDRAM();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_DVDPLUSR")]
  public static extern global::System.IntPtr DeviceCapability_DVDPLUSR();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_DVDPLUSRDL")]
  public static extern global::System.IntPtr DeviceCapability_DVDPLUSRDL();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_DVDMINUSRDL")]
  public static extern global::System.IntPtr DeviceCapability_DVDMINUSRDL();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_DVDPLUSRW")]
  public static extern global::System.IntPtr DeviceCapability_DVDPLUSRW();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_DVDPLUSRWDL")]
  public static extern global::System.IntPtr DeviceCapability_DVDPLUSRWDL();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_DVDMINUSRWDL")]
  public static extern global::System.IntPtr DeviceCapability_DVDMINUSRWDL();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_BDROM")]
  public static extern global::System.IntPtr DeviceCapability_BDROM();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_BDR")]
  public static extern global::System.IntPtr DeviceCapability_BDR();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_BDRE")]
  public static extern global::System.IntPtr DeviceCapability_BDRE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_HDDVDROM")]
  public static extern global::System.IntPtr DeviceCapability_HDDVDROM();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_HDDVDR")]
  public static extern global::System.IntPtr DeviceCapability_HDDVDR();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_HDDVDRAM")]
  public static extern global::System.IntPtr DeviceCapability_HDDVDRAM();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_ServeRaid")]
  public static extern global::System.IntPtr DeviceCapability_ServeRaid();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_RemoteSupervisorAdapter")]
  public static extern global::System.IntPtr DeviceCapability_RemoteSupervisorAdapter();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_VideoCapture")]
  public static extern global::System.IntPtr DeviceCapability_VideoCapture();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_VideoCaptureBaseFilter")]
  public static extern global::System.IntPtr DeviceCapability_VideoCaptureBaseFilter();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_TVTuner")]
  public static extern global::System.IntPtr DeviceCapability_TVTuner();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_AnalogTVTuner")]
  public static extern global::System.IntPtr DeviceCapability_AnalogTVTuner();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_AnalogFMRadioTuner")]
  public static extern global::System.IntPtr DeviceCapability_AnalogFMRadioTuner();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_DigitalTVTuner")]
  public static extern global::System.IntPtr DeviceCapability_DigitalTVTuner();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_TouchScreen")]
  public static extern global::System.IntPtr DeviceCapability_TouchScreen();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_AmbientLight")]
  public static extern global::System.IntPtr DeviceCapability_AmbientLight();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_WirelessNetworkCardTest")]
  public static extern global::System.IntPtr DeviceCapability_WirelessNetworkCardTest();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_WirelessNetworkCardAdvancedTest")]
  public static extern global::System.IntPtr DeviceCapability_WirelessNetworkCardAdvancedTest();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_NetworkCardCableTest")]
  public static extern global::System.IntPtr DeviceCapability_NetworkCardCableTest();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_NetworkCardTest")]
  public static extern global::System.IntPtr DeviceCapability_NetworkCardTest();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_NetworkCardAdvancedTest")]
  public static extern global::System.IntPtr DeviceCapability_NetworkCardAdvancedTest();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_NetworkCardExternalLoopbackTest")]
  public static extern global::System.IntPtr DeviceCapability_NetworkCardExternalLoopbackTest();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_ArcadyanNetworkTest")]
  public static extern global::System.IntPtr DeviceCapability_ArcadyanNetworkTest();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_RealTekNetworkTest")]
  public static extern global::System.IntPtr DeviceCapability_RealTekNetworkTest();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SystemboardAdvancedTest")]
  public static extern global::System.IntPtr DeviceCapability_SystemboardAdvancedTest();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_MouseTest")]
  public static extern global::System.IntPtr DeviceCapability_MouseTest();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_KeyboardTest")]
  public static extern global::System.IntPtr DeviceCapability_KeyboardTest();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_ADSLTest")]
  public static extern global::System.IntPtr DeviceCapability_ADSLTest();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_ATITest")]
  public static extern global::System.IntPtr DeviceCapability_ATITest();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_VideoMemoryTest")]
  public static extern global::System.IntPtr DeviceCapability_VideoMemoryTest();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_FixedPipelineTest")]
  public static extern global::System.IntPtr DeviceCapability_FixedPipelineTest();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_DirectX10Compatible")]
  public static extern global::System.IntPtr DeviceCapability_DirectX10Compatible();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_WiMouseTest")]
  public static extern global::System.IntPtr DeviceCapability_WiMouseTest();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_IEEE1394ConfigRomTest")]
  public static extern global::System.IntPtr DeviceCapability_IEEE1394ConfigRomTest();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Hardware")]
  public static extern global::System.IntPtr DeviceCapability_Hardware();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SCSISPC")]
  public static extern global::System.IntPtr DeviceCapability_SCSISPC();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SCSISBC")]
  public static extern global::System.IntPtr DeviceCapability_SCSISBC();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SCSISSC")]
  public static extern global::System.IntPtr DeviceCapability_SCSISSC();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SCSIMMC")]
  public static extern global::System.IntPtr DeviceCapability_SCSIMMC();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SCSIRBC")]
  public static extern global::System.IntPtr DeviceCapability_SCSIRBC();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SCSISCC")]
  public static extern global::System.IntPtr DeviceCapability_SCSISCC();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SCSISES")]
  public static extern global::System.IntPtr DeviceCapability_SCSISES();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_OEMInfo")]
  public static extern global::System.IntPtr DeviceCapability_OEMInfo();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Security")]
  public static extern global::System.IntPtr DeviceCapability_Security();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_EEPROM")]
  public static extern global::System.IntPtr DeviceCapability_EEPROM();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_StandbyHibernate")]
  public static extern global::System.IntPtr DeviceCapability_StandbyHibernate();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_ReadyBoost")]
  public static extern global::System.IntPtr DeviceCapability_ReadyBoost();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_USBPorts")]
  public static extern global::System.IntPtr DeviceCapability_USBPorts();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_PhysicsCard")]
  public static extern global::System.IntPtr DeviceCapability_PhysicsCard();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Firewall")]
  public static extern global::System.IntPtr DeviceCapability_Firewall();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_VirusScanner")]
  public static extern global::System.IntPtr DeviceCapability_VirusScanner();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_ScreenSaver")]
  public static extern global::System.IntPtr DeviceCapability_ScreenSaver();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_RescueAndRecovery")]
  public static extern global::System.IntPtr DeviceCapability_RescueAndRecovery();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_ClientSecuritySolution")]
  public static extern global::System.IntPtr DeviceCapability_ClientSecuritySolution();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_PasswordManager")]
  public static extern global::System.IntPtr DeviceCapability_PasswordManager();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SystemUpdate")]
  public static extern global::System.IntPtr DeviceCapability_SystemUpdate();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SpywareScanner")]
  public static extern global::System.IntPtr DeviceCapability_SpywareScanner();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_WebBrowser")]
  public static extern global::System.IntPtr DeviceCapability_WebBrowser();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_UserAccounts")]
  public static extern global::System.IntPtr DeviceCapability_UserAccounts();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_UserAccount")]
  public static extern global::System.IntPtr DeviceCapability_UserAccount();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_NetworkShares")]
  public static extern global::System.IntPtr DeviceCapability_NetworkShares();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_NetworkShare")]
  public static extern global::System.IntPtr DeviceCapability_NetworkShare();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SystemRestorePoints")]
  public static extern global::System.IntPtr DeviceCapability_SystemRestorePoints();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_SystemRestorePoint")]
  public static extern global::System.IntPtr DeviceCapability_SystemRestorePoint();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_VendorSpecific0")]
  public static extern global::System.IntPtr DeviceCapability_VendorSpecific0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_VendorSpecific1")]
  public static extern global::System.IntPtr DeviceCapability_VendorSpecific1();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_VendorSpecific2")]
  public static extern global::System.IntPtr DeviceCapability_VendorSpecific2();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_VendorSpecific3")]
  public static extern global::System.IntPtr DeviceCapability_VendorSpecific3();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_VendorSpecific4")]
  public static extern global::System.IntPtr DeviceCapability_VendorSpecific4();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_Emulated")]
  public static extern global::System.IntPtr DeviceCapability_Emulated();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DeviceCapability__SWIG_0")]
  public static extern global::System.IntPtr new_DeviceCapability__SWIG_0(int jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DeviceCapability__SWIG_1")]
  public static extern global::System.IntPtr new_DeviceCapability__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DeviceCapability__SWIG_2")]
  public static extern global::System.IntPtr new_DeviceCapability__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DeviceCapability__SWIG_3")]
  public static extern global::System.IntPtr new_DeviceCapability__SWIG_3(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_operatorAssign")]
  public static extern global::System.IntPtr DeviceCapability_operatorAssign(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_operatorEquals")]
  public static extern bool DeviceCapability_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_operatorNotEquals")]
  public static extern bool DeviceCapability_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_operatorOr")]
  public static extern global::System.IntPtr DeviceCapability_operatorOr(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_isCapable")]
  public static extern bool DeviceCapability_isCapable(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_intersect")]
  public static extern bool DeviceCapability_intersect(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_iconName")]
  public static extern global::System.IntPtr DeviceCapability_iconName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_priorityLevel")]
  public static extern int DeviceCapability_priorityLevel(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_localizedDescription")]
  public static extern global::System.IntPtr DeviceCapability_localizedDescription(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_toString")]
  public static extern global::System.IntPtr DeviceCapability_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_primitiveCapabilityCount")]
  public static extern uint DeviceCapability_primitiveCapabilityCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_getPrimitiveCapability")]
  public static extern global::System.IntPtr DeviceCapability_getPrimitiveCapability(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_getHighestPriorityCapabilities")]
  public static extern global::System.IntPtr DeviceCapability_getHighestPriorityCapabilities(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_allPrimitiveCapabilitiesCount")]
  public static extern uint DeviceCapability_allPrimitiveCapabilitiesCount();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_getFromAllPrimitiveCapabilities")]
  public static extern global::System.IntPtr DeviceCapability_getFromAllPrimitiveCapabilities(uint jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_setIconResourceBasePath")]
  public static extern void DeviceCapability_setIconResourceBasePath(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceCapability_getImp")]
  public static extern global::System.IntPtr DeviceCapability_getImp(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_MessageBox2Observer")]
  public static extern void delete_MessageBox2Observer(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2Observer_handleRequest")]
  public static extern bool MessageBox2Observer_handleRequest(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2Observer_handleCancel")]
  public static extern bool MessageBox2Observer_handleCancel(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_MessageBox2Observer__SWIG_0")]
  public static extern global::System.IntPtr new_MessageBox2Observer__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2Observer_createMessageBox2")]
  public static extern bool MessageBox2Observer_createMessageBox2(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, string jarg3, uint jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2Observer_registerObserver")]
  public static extern void MessageBox2Observer_registerObserver(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2Observer_unregisterObserver")]
  public static extern void MessageBox2Observer_unregisterObserver(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2Observer_addToTestRun")]
  public static extern bool MessageBox2Observer_addToTestRun(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, string jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_MessageBox2Observer__SWIG_1")]
  public static extern global::System.IntPtr new_MessageBox2Observer__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MessageBox2Observer_director_connect")]
  public static extern void MessageBox2Observer_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::zalnono.MessageBox2Observer.SwigDelegateMessageBox2Observer_0 jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TestRunEventLog")]
  public static extern void delete_TestRunEventLog(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_DeviceProperty")]
  public static extern void delete_DeviceProperty(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DeviceProperty__SWIG_0")]
  public static extern global::System.IntPtr new_DeviceProperty__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceProperty_operatorEquals")]
  public static extern bool DeviceProperty_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceProperty_key")]
  public static extern global::System.IntPtr DeviceProperty_key(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceProperty_englishName")]
  public static extern global::System.IntPtr DeviceProperty_englishName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceProperty_localizedName")]
  public static extern global::System.IntPtr DeviceProperty_localizedName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceProperty_localizedDescription")]
  public static extern global::System.IntPtr DeviceProperty_localizedDescription(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceProperty_isValid")]
  public static extern bool DeviceProperty_isValid(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceProperty_type")]
  public static extern global::System.IntPtr DeviceProperty_type(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceProperty_category")]
  public static extern global::System.IntPtr DeviceProperty_category(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceProperty_value")]
  public static extern global::System.IntPtr DeviceProperty_value(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceProperty_sourceModule")]
  public static extern global::System.IntPtr DeviceProperty_sourceModule(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceProperty_childPropertyCount")]
  public static extern uint DeviceProperty_childPropertyCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceProperty_children")]
  public static extern global::System.IntPtr DeviceProperty_children(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceProperty_childPropertyByKey")]
  public static extern global::System.IntPtr DeviceProperty_childPropertyByKey(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, string jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceProperty_toArray")]
  public static extern global::System.IntPtr DeviceProperty_toArray(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceProperty_willBeDiscoveredLater")]
  public static extern bool DeviceProperty_willBeDiscoveredLater(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DeviceProperty__SWIG_1")]
  public static extern global::System.IntPtr new_DeviceProperty__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DeviceProperty__SWIG_2")]
  public static extern global::System.IntPtr new_DeviceProperty__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyChanged_SWIGUpcast")]
  public static extern global::System.IntPtr PropertyChanged_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_PropertyChanged")]
  public static extern void delete_PropertyChanged(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_PropertyChanged__SWIG_0")]
  public static extern global::System.IntPtr new_PropertyChanged__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyChanged_oldProperty")]
  public static extern global::System.IntPtr PropertyChanged_oldProperty(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyChanged_newProperty")]
  public static extern global::System.IntPtr PropertyChanged_newProperty(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_PropertyChanged__SWIG_1")]
  public static extern global::System.IntPtr new_PropertyChanged__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_Alert_Vector")]
  public static extern void delete_Alert_Vector(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Alert_Vector_size")]
  public static extern uint Alert_Vector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Alert_Vector_Add")]
  public static extern void Alert_Vector_Add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Alert_Vector_getitemcopy")]
  public static extern global::System.IntPtr Alert_Vector_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Alert_Vector__SWIG_0")]
  public static extern global::System.IntPtr new_Alert_Vector__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMoved_SWIGUpcast")]
  public static extern global::System.IntPtr DeviceMoved_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_DeviceMoved")]
  public static extern void delete_DeviceMoved(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMoved_oldDevice")]
  public static extern global::System.IntPtr DeviceMoved_oldDevice(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMoved_newDevice")]
  public static extern global::System.IntPtr DeviceMoved_newDevice(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DeviceMoved__SWIG_0")]
  public static extern global::System.IntPtr new_DeviceMoved__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DeviceMoved__SWIG_1")]
  public static extern global::System.IntPtr new_DeviceMoved__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_PropertyObserver")]
  public static extern void delete_PropertyObserver(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyObserver_handleNewPropertySwigExplicitPropertyObserver")]
  public static extern void PropertyObserver_handleNewPropertySwigExplicitPropertyObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyObserver_handleNewProperty")]
  public static extern void PropertyObserver_handleNewProperty(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyObserver_handlePropertyAboutToBeRemovedSwigExplicitPropertyObserver")]
  public static extern void PropertyObserver_handlePropertyAboutToBeRemovedSwigExplicitPropertyObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyObserver_handlePropertyAboutToBeRemoved")]
  public static extern void PropertyObserver_handlePropertyAboutToBeRemoved(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyObserver_handlePropertyAboutToBeChangedSwigExplicitPropertyObserver")]
  public static extern void PropertyObserver_handlePropertyAboutToBeChangedSwigExplicitPropertyObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyObserver_handlePropertyAboutToBeChanged")]
  public static extern void PropertyObserver_handlePropertyAboutToBeChanged(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyObserver_handlePropertyChangedSwigExplicitPropertyObserver")]
  public static extern void PropertyObserver_handlePropertyChangedSwigExplicitPropertyObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyObserver_handlePropertyChanged")]
  public static extern void PropertyObserver_handlePropertyChanged(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_PropertyObserver__SWIG_0")]
  public static extern global::System.IntPtr new_PropertyObserver__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_PropertyObserver__SWIG_1")]
  public static extern global::System.IntPtr new_PropertyObserver__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyObserver_director_connect")]
  public static extern void PropertyObserver_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::zalnono.PropertyObserver.SwigDelegatePropertyObserver_0 jarg2, global::zalnono.PropertyObserver.SwigDelegatePropertyObserver_1 jarg3, global::zalnono.PropertyObserver.SwigDelegatePropertyObserver_2 jarg4, global::zalnono.PropertyObserver.SwigDelegatePropertyObserver_3 jarg5);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TestRunResultLogList")]
  public static extern void delete_TestRunResultLogList(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunResultLogList_testRunLogCount")]
  public static extern uint TestRunResultLogList_testRunLogCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunResultLogList_testRunLogAtIndex")]
  public static extern global::System.IntPtr TestRunResultLogList_testRunLogAtIndex(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestRunResultLogList")]
  public static extern global::System.IntPtr new_TestRunResultLogList(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_Device")]
  public static extern void delete_Device(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Device__SWIG_0")]
  public static extern global::System.IntPtr new_Device__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Device__SWIG_1")]
  public static extern global::System.IntPtr new_Device__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Device__SWIG_2")]
  public static extern global::System.IntPtr new_Device__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_operatorAssign")]
  public static extern global::System.IntPtr Device_operatorAssign(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_isValid")]
  public static extern bool Device_isValid(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_name")]
  public static extern global::System.IntPtr Device_name(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_description")]
  public static extern global::System.IntPtr Device_description(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_osLocator")]
  public static extern global::System.IntPtr Device_osLocator(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_hwLocator")]
  public static extern global::System.IntPtr Device_hwLocator(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_guid")]
  public static extern global::System.IntPtr Device_guid(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_deviceType")]
  public static extern global::System.IntPtr Device_deviceType(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_capabilities")]
  public static extern global::System.IntPtr Device_capabilities(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_deviceState")]
  public static extern global::System.IntPtr Device_deviceState(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_property")]
  public static extern global::System.IntPtr Device_property(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_getProperties__SWIG_0")]
  public static extern global::System.IntPtr Device_getProperties__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_getProperties__SWIG_1")]
  public static extern global::System.IntPtr Device_getProperties__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_topPropertyCount")]
  public static extern uint Device_topPropertyCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_topProperties")]
  public static extern global::System.IntPtr Device_topProperties(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_parent")]
  public static extern global::System.IntPtr Device_parent(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_children")]
  public static extern global::System.IntPtr Device_children(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_firstChild")]
  public static extern global::System.IntPtr Device_firstChild(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_modules")]
  public static extern global::System.IntPtr Device_modules(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_tests")]
  public static extern global::System.IntPtr Device_tests(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_firstTest")]
  public static extern global::System.IntPtr Device_firstTest(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_toString__SWIG_0")]
  public static extern global::System.IntPtr Device_toString__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, bool jarg3, bool jarg4, bool jarg5);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_toString__SWIG_1")]
  public static extern global::System.IntPtr Device_toString__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, bool jarg3, bool jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_toString__SWIG_2")]
  public static extern global::System.IntPtr Device_toString__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, bool jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_toString__SWIG_3")]
  public static extern global::System.IntPtr Device_toString__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_toString__SWIG_4")]
  public static extern global::System.IntPtr Device_toString__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_manufacturer")]
  public static extern global::System.IntPtr Device_manufacturer(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_deviceUID")]
  public static extern global::System.IntPtr Device_deviceUID(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_modelUID")]
  public static extern global::System.IntPtr Device_modelUID(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_registerObserver")]
  public static extern void Device_registerObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_unregisterObserver")]
  public static extern void Device_unregisterObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_ejectOpticalDrive")]
  public static extern void Device_ejectOpticalDrive(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_operatorEquals")]
  public static extern bool Device_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_operatorNotEquals")]
  public static extern bool Device_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Device_getImp")]
  public static extern global::System.IntPtr Device_getImp(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceAdded_SWIGUpcast")]
  public static extern global::System.IntPtr DeviceAdded_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_DeviceAdded")]
  public static extern void delete_DeviceAdded(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceAdded_device")]
  public static extern global::System.IntPtr DeviceAdded_device(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DeviceAdded__SWIG_0")]
  public static extern global::System.IntPtr new_DeviceAdded__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DeviceAdded__SWIG_1")]
  public static extern global::System.IntPtr new_DeviceAdded__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ProfilerDiffLog")]
  public static extern void delete_ProfilerDiffLog(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ProfilerDiffLog_timeStamp")]
  public static extern global::System.IntPtr ProfilerDiffLog_timeStamp(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ProfilerDiffLog_numberOfChanges")]
  public static extern uint ProfilerDiffLog_numberOfChanges(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ProfilerDiffLog_accept")]
  public static extern void ProfilerDiffLog_accept(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ICategoryHandler")]
  public static extern void delete_ICategoryHandler(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryHandler_handleCategorySwigExplicitICategoryHandler")]
  public static extern bool ICategoryHandler_handleCategorySwigExplicitICategoryHandler(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryHandler_handleCategory")]
  public static extern bool ICategoryHandler_handleCategory(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryHandler_handleCategoryExitSwigExplicitICategoryHandler")]
  public static extern bool ICategoryHandler_handleCategoryExitSwigExplicitICategoryHandler(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryHandler_handleCategoryExit")]
  public static extern bool ICategoryHandler_handleCategoryExit(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryHandler_handleDeviceSwigExplicitICategoryHandler")]
  public static extern bool ICategoryHandler_handleDeviceSwigExplicitICategoryHandler(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryHandler_handleDevice")]
  public static extern bool ICategoryHandler_handleDevice(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryHandler_handleDeviceExitSwigExplicitICategoryHandler")]
  public static extern bool ICategoryHandler_handleDeviceExitSwigExplicitICategoryHandler(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryHandler_handleDeviceExit")]
  public static extern bool ICategoryHandler_handleDeviceExit(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryHandler_handlePropertySwigExplicitICategoryHandler")]
  public static extern bool ICategoryHandler_handlePropertySwigExplicitICategoryHandler(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryHandler_handleProperty")]
  public static extern bool ICategoryHandler_handleProperty(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryHandler_handlePropertyExitSwigExplicitICategoryHandler")]
  public static extern bool ICategoryHandler_handlePropertyExitSwigExplicitICategoryHandler(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryHandler_handlePropertyExit")]
  public static extern bool ICategoryHandler_handlePropertyExit(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryHandler_handleToolSwigExplicitICategoryHandler")]
  public static extern bool ICategoryHandler_handleToolSwigExplicitICategoryHandler(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryHandler_handleTool")]
  public static extern bool ICategoryHandler_handleTool(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryHandler_handleUIElementSwigExplicitICategoryHandler")]
  public static extern bool ICategoryHandler_handleUIElementSwigExplicitICategoryHandler(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryHandler_handleUIElement")]
  public static extern bool ICategoryHandler_handleUIElement(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryHandler_handleAlertSwigExplicitICategoryHandler")]
  public static extern bool ICategoryHandler_handleAlertSwigExplicitICategoryHandler(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryHandler_handleAlert")]
  public static extern bool ICategoryHandler_handleAlert(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ICategoryHandler__SWIG_0")]
  public static extern global::System.IntPtr new_ICategoryHandler__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ICategoryHandler__SWIG_1")]
  public static extern global::System.IntPtr new_ICategoryHandler__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ICategoryHandler_director_connect")]
  public static extern void ICategoryHandler_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::zalnono.ICategoryHandler.SwigDelegateICategoryHandler_0 jarg2, global::zalnono.ICategoryHandler.SwigDelegateICategoryHandler_1 jarg3, global::zalnono.ICategoryHandler.SwigDelegateICategoryHandler_2 jarg4, global::zalnono.ICategoryHandler.SwigDelegateICategoryHandler_3 jarg5, global::zalnono.ICategoryHandler.SwigDelegateICategoryHandler_4 jarg6, global::zalnono.ICategoryHandler.SwigDelegateICategoryHandler_5 jarg7, global::zalnono.ICategoryHandler.SwigDelegateICategoryHandler_6 jarg8, global::zalnono.ICategoryHandler.SwigDelegateICategoryHandler_7 jarg9, global::zalnono.ICategoryHandler.SwigDelegateICategoryHandler_8 jarg10);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_UIElementNode_SWIGUpcast")]
  public static extern global::System.IntPtr UIElementNode_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_UIElementNode")]
  public static extern void delete_UIElementNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_UIElementNode_key")]
  public static extern global::System.IntPtr UIElementNode_key(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_UIElementNode_name")]
  public static extern global::System.IntPtr UIElementNode_name(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_UIElementNode_title")]
  public static extern global::System.IntPtr UIElementNode_title(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_UIElementNode_icon")]
  public static extern global::System.IntPtr UIElementNode_icon(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_UIElementNode_description")]
  public static extern global::System.IntPtr UIElementNode_description(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_UIElementNode_elementType")]
  public static extern global::System.IntPtr UIElementNode_elementType(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_UIElementNode_elementData")]
  public static extern global::System.IntPtr UIElementNode_elementData(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_UIElementNode_type")]
  public static extern int UIElementNode_type(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_UIElementNode_dispatchToHandler")]
  public static extern bool UIElementNode_dispatchToHandler(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_UIElementNode")]
  public static extern global::System.IntPtr new_UIElementNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ISystemInformationChange")]
  public static extern void delete_ISystemInformationChange(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ISystemInformationChange__SWIG_0")]
  public static extern global::System.IntPtr new_ISystemInformationChange__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ISystemInformationChange__SWIG_1")]
  public static extern global::System.IntPtr new_ISystemInformationChange__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TestRunObserver")]
  public static extern void delete_TestRunObserver(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunObserver_handleTestInitializingSwigExplicitTestRunObserver")]
  public static extern void TestRunObserver_handleTestInitializingSwigExplicitTestRunObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunObserver_handleTestInitializing")]
  public static extern void TestRunObserver_handleTestInitializing(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunObserver_handleTestStartSwigExplicitTestRunObserver")]
  public static extern void TestRunObserver_handleTestStartSwigExplicitTestRunObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunObserver_handleTestStart")]
  public static extern void TestRunObserver_handleTestStart(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunObserver_handleTestAbortingSwigExplicitTestRunObserver")]
  public static extern void TestRunObserver_handleTestAbortingSwigExplicitTestRunObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunObserver_handleTestAborting")]
  public static extern void TestRunObserver_handleTestAborting(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunObserver_handleTestAbortedSwigExplicitTestRunObserver")]
  public static extern void TestRunObserver_handleTestAbortedSwigExplicitTestRunObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunObserver_handleTestAborted")]
  public static extern void TestRunObserver_handleTestAborted(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunObserver_handleTestFinishedSwigExplicitTestRunObserver")]
  public static extern void TestRunObserver_handleTestFinishedSwigExplicitTestRunObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunObserver_handleTestFinished")]
  public static extern void TestRunObserver_handleTestFinished(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunObserver_handleTestNotStartedSwigExplicitTestRunObserver")]
  public static extern void TestRunObserver_handleTestNotStartedSwigExplicitTestRunObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunObserver_handleTestNotStarted")]
  public static extern void TestRunObserver_handleTestNotStarted(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunObserver_handleTestEventSwigExplicitTestRunObserver")]
  public static extern void TestRunObserver_handleTestEventSwigExplicitTestRunObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunObserver_handleTestEvent")]
  public static extern void TestRunObserver_handleTestEvent(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunObserver_handleTestPercentCompleteSwigExplicitTestRunObserver")]
  public static extern void TestRunObserver_handleTestPercentCompleteSwigExplicitTestRunObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunObserver_handleTestPercentComplete")]
  public static extern void TestRunObserver_handleTestPercentComplete(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunObserver_handleTestProgressMessageSwigExplicitTestRunObserver")]
  public static extern void TestRunObserver_handleTestProgressMessageSwigExplicitTestRunObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunObserver_handleTestProgressMessage")]
  public static extern void TestRunObserver_handleTestProgressMessage(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunObserver_director_connect")]
  public static extern void TestRunObserver_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::zalnono.TestRunObserver.SwigDelegateTestRunObserver_0 jarg2, global::zalnono.TestRunObserver.SwigDelegateTestRunObserver_1 jarg3, global::zalnono.TestRunObserver.SwigDelegateTestRunObserver_2 jarg4, global::zalnono.TestRunObserver.SwigDelegateTestRunObserver_3 jarg5, global::zalnono.TestRunObserver.SwigDelegateTestRunObserver_4 jarg6, global::zalnono.TestRunObserver.SwigDelegateTestRunObserver_5 jarg7, global::zalnono.TestRunObserver.SwigDelegateTestRunObserver_6 jarg8, global::zalnono.TestRunObserver.SwigDelegateTestRunObserver_7 jarg9, global::zalnono.TestRunObserver.SwigDelegateTestRunObserver_8 jarg10);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestRunObserver__SWIG_0")]
  public static extern global::System.IntPtr new_TestRunObserver__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestRunObserver__SWIG_1")]
  public static extern global::System.IntPtr new_TestRunObserver__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TestResult_Vector")]
  public static extern void delete_TestResult_Vector(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_Vector_size")]
  public static extern uint TestResult_Vector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_Vector_Add")]
  public static extern void TestResult_Vector_Add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_Vector_getitemcopy")]
  public static extern global::System.IntPtr TestResult_Vector_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestResult_Vector__SWIG_0")]
  public static extern global::System.IntPtr new_TestResult_Vector__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertNode_SWIGUpcast")]
  public static extern global::System.IntPtr AlertNode_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_AlertNode")]
  public static extern void delete_AlertNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertNode_alert")]
  public static extern global::System.IntPtr AlertNode_alert(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertNode_type")]
  public static extern int AlertNode_type(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertNode_dispatchToHandler")]
  public static extern bool AlertNode_dispatchToHandler(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_AlertNode")]
  public static extern global::System.IntPtr new_AlertNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ModuleType")]
  public static extern void delete_ModuleType(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_DeviceProperty_Vector")]
  public static extern void delete_DeviceProperty_Vector(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceProperty_Vector_size")]
  public static extern uint DeviceProperty_Vector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceProperty_Vector_Add")]
  public static extern void DeviceProperty_Vector_Add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceProperty_Vector_getitemcopy")]
  public static extern global::System.IntPtr DeviceProperty_Vector_getitemcopy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DeviceProperty_Vector__SWIG_0")]
  public static extern global::System.IntPtr new_DeviceProperty_Vector__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_DataType")]
  public static extern void delete_DataType(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DataType__SWIG_0")]
  public static extern global::System.IntPtr new_DataType__SWIG_0(int jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_enumValue")]
  public static extern int DataType_enumValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_operatorEquals")]
  public static extern bool DataType_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_operatorNotEquals")]
  public static extern bool DataType_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_constantCount")]
  public static extern uint DataType_constantCount();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_getConstantByIndex")]
  public static extern global::System.IntPtr DataType_getConstantByIndex(uint jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_toString")]
  public static extern global::System.IntPtr DataType_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_getConstantByString__SWIG_0")]
  public static extern global::System.IntPtr DataType_getConstantByString__SWIG_0(string jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_getConstantByString__SWIG_1")]
  public static extern global::System.IntPtr DataType_getConstantByString__SWIG_1(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_stringValue")]
  public static extern global::System.IntPtr DataType_stringValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_UINT32")]
  public static extern global::System.IntPtr DataType_UINT32();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_INT32")]
  public static extern global::System.IntPtr DataType_INT32();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_UINT64")]
  public static extern global::System.IntPtr DataType_UINT64();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_INT64")]
  public static extern global::System.IntPtr DataType_INT64();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_DOUBLE")]
  public static extern global::System.IntPtr DataType_DOUBLE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_STRING")]
  public static extern global::System.IntPtr DataType_STRING();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_BOOLEAN")]
  public static extern global::System.IntPtr DataType_BOOLEAN();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_PERCENT")]
  public static extern global::System.IntPtr DataType_PERCENT();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_STRINGARRAY")]
  public static extern global::System.IntPtr DataType_STRINGARRAY();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_UINT32ARRAY")]
  public static extern global::System.IntPtr DataType_UINT32ARRAY();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_INT32ARRAY")]
  public static extern global::System.IntPtr DataType_INT32ARRAY();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_DISCRETEMEASUREMENT")]
  public static extern global::System.IntPtr DataType_DISCRETEMEASUREMENT();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_TABLE")]
  public static extern global::System.IntPtr DataType_TABLE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_DISCRETEMEASUREMENTARRAY")]
  public static extern global::System.IntPtr DataType_DISCRETEMEASUREMENTARRAY();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_NONDISCRETEMEASUREMENT")]
  public static extern global::System.IntPtr DataType_NONDISCRETEMEASUREMENT();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_LOCALIZEDSTRING")]
  public static extern global::System.IntPtr DataType_LOCALIZEDSTRING();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DataType_LOCALIZEDSTRINGARRAY")]
  public static extern global::System.IntPtr DataType_LOCALIZEDSTRINGARRAY();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DataType__SWIG_1")]
  public static extern global::System.IntPtr new_DataType__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatchParameter_SWIGUpcast")]
  public static extern global::System.IntPtr TestMatchParameter_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TestMatchParameter")]
  public static extern void delete_TestMatchParameter(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestMatchParameter__SWIG_0")]
  public static extern global::System.IntPtr new_TestMatchParameter__SWIG_0(string jarg1, string jarg2, bool jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestMatchParameter__SWIG_1")]
  public static extern global::System.IntPtr new_TestMatchParameter__SWIG_1(string jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatchParameter_createFromXmlNode")]
  public static extern global::System.IntPtr TestMatchParameter_createFromXmlNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatchParameter_key")]
  public static extern global::System.IntPtr TestMatchParameter_key(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatchParameter_value")]
  public static extern global::System.IntPtr TestMatchParameter_value(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatchParameter_isSet")]
  public static extern bool TestMatchParameter_isSet(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatchParameter_toShortString")]
  public static extern global::System.IntPtr TestMatchParameter_toShortString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatchParameter_toString")]
  public static extern global::System.IntPtr TestMatchParameter_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatchParameter_createXmlNode")]
  public static extern global::System.IntPtr TestMatchParameter_createXmlNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestMatchParameter_operatorEquals")]
  public static extern bool TestMatchParameter_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestMatchParameter__SWIG_2")]
  public static extern global::System.IntPtr new_TestMatchParameter__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ScriptObserver")]
  public static extern void delete_ScriptObserver(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleScriptStartSwigExplicitScriptObserver")]
  public static extern void ScriptObserver_handleScriptStartSwigExplicitScriptObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleScriptStart")]
  public static extern void ScriptObserver_handleScriptStart(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handlePassStartSwigExplicitScriptObserver")]
  public static extern void ScriptObserver_handlePassStartSwigExplicitScriptObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handlePassStart")]
  public static extern void ScriptObserver_handlePassStart(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handlePassFinishedSwigExplicitScriptObserver")]
  public static extern void ScriptObserver_handlePassFinishedSwigExplicitScriptObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handlePassFinished")]
  public static extern void ScriptObserver_handlePassFinished(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleScriptAbortingSwigExplicitScriptObserver")]
  public static extern void ScriptObserver_handleScriptAbortingSwigExplicitScriptObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleScriptAborting")]
  public static extern void ScriptObserver_handleScriptAborting(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleScriptAbortedSwigExplicitScriptObserver")]
  public static extern void ScriptObserver_handleScriptAbortedSwigExplicitScriptObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleScriptAborted")]
  public static extern void ScriptObserver_handleScriptAborted(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleScriptMaxTimeExceededSwigExplicitScriptObserver")]
  public static extern void ScriptObserver_handleScriptMaxTimeExceededSwigExplicitScriptObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleScriptMaxTimeExceeded")]
  public static extern void ScriptObserver_handleScriptMaxTimeExceeded(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleScriptFinishedSwigExplicitScriptObserver")]
  public static extern void ScriptObserver_handleScriptFinishedSwigExplicitScriptObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleScriptFinished")]
  public static extern void ScriptObserver_handleScriptFinished(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleScriptEventSwigExplicitScriptObserver")]
  public static extern void ScriptObserver_handleScriptEventSwigExplicitScriptObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleScriptEvent")]
  public static extern void ScriptObserver_handleScriptEvent(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleTestProgressMessageSwigExplicitScriptObserver")]
  public static extern void ScriptObserver_handleTestProgressMessageSwigExplicitScriptObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleTestProgressMessage")]
  public static extern void ScriptObserver_handleTestProgressMessage(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleEngineShutDownSwigExplicitScriptObserver")]
  public static extern void ScriptObserver_handleEngineShutDownSwigExplicitScriptObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleEngineShutDown")]
  public static extern void ScriptObserver_handleEngineShutDown(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleScriptFinalSummarySwigExplicitScriptObserver")]
  public static extern void ScriptObserver_handleScriptFinalSummarySwigExplicitScriptObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleScriptFinalSummary")]
  public static extern void ScriptObserver_handleScriptFinalSummary(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleMissingItemForTestRunSwigExplicitScriptObserver")]
  public static extern void ScriptObserver_handleMissingItemForTestRunSwigExplicitScriptObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, string jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleMissingItemForTestRun")]
  public static extern void ScriptObserver_handleMissingItemForTestRun(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, string jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleMissingRequiredDevicesSwigExplicitScriptObserver")]
  public static extern void ScriptObserver_handleMissingRequiredDevicesSwigExplicitScriptObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, string jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleMissingRequiredDevices")]
  public static extern void ScriptObserver_handleMissingRequiredDevices(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, string jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleScriptCompletedSwigExplicitScriptObserver")]
  public static extern void ScriptObserver_handleScriptCompletedSwigExplicitScriptObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_handleScriptCompleted")]
  public static extern void ScriptObserver_handleScriptCompleted(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ScriptObserver__SWIG_0")]
  public static extern global::System.IntPtr new_ScriptObserver__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ScriptObserver__SWIG_1")]
  public static extern global::System.IntPtr new_ScriptObserver__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptObserver_director_connect")]
  public static extern void ScriptObserver_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::zalnono.ScriptObserver.SwigDelegateScriptObserver_0 jarg2, global::zalnono.ScriptObserver.SwigDelegateScriptObserver_1 jarg3, global::zalnono.ScriptObserver.SwigDelegateScriptObserver_2 jarg4, global::zalnono.ScriptObserver.SwigDelegateScriptObserver_3 jarg5, global::zalnono.ScriptObserver.SwigDelegateScriptObserver_4 jarg6, global::zalnono.ScriptObserver.SwigDelegateScriptObserver_5 jarg7, global::zalnono.ScriptObserver.SwigDelegateScriptObserver_6 jarg8, global::zalnono.ScriptObserver.SwigDelegateScriptObserver_7 jarg9, global::zalnono.ScriptObserver.SwigDelegateScriptObserver_8 jarg10, global::zalnono.ScriptObserver.SwigDelegateScriptObserver_9 jarg11, global::zalnono.ScriptObserver.SwigDelegateScriptObserver_10 jarg12, global::zalnono.ScriptObserver.SwigDelegateScriptObserver_11 jarg13, global::zalnono.ScriptObserver.SwigDelegateScriptObserver_12 jarg14, global::zalnono.ScriptObserver.SwigDelegateScriptObserver_13 jarg15);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TestParameterNotPresent")]
  public static extern void delete_TestParameterNotPresent(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestParameterNotPresent__SWIG_0")]
  public static extern global::System.IntPtr new_TestParameterNotPresent__SWIG_0(string jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestParameterNotPresent__SWIG_1")]
  public static extern global::System.IntPtr new_TestParameterNotPresent__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_DeviceObserver")]
  public static extern void delete_DeviceObserver(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceObserver_handleDeviceAboutToBeRemovedSwigExplicitDeviceObserver")]
  public static extern void DeviceObserver_handleDeviceAboutToBeRemovedSwigExplicitDeviceObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceObserver_handleDeviceAboutToBeRemoved")]
  public static extern void DeviceObserver_handleDeviceAboutToBeRemoved(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceObserver_handleDeviceRemovedSwigExplicitDeviceObserver")]
  public static extern void DeviceObserver_handleDeviceRemovedSwigExplicitDeviceObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceObserver_handleDeviceRemoved")]
  public static extern void DeviceObserver_handleDeviceRemoved(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceObserver_handleNewPropertySwigExplicitDeviceObserver")]
  public static extern void DeviceObserver_handleNewPropertySwigExplicitDeviceObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceObserver_handleNewProperty")]
  public static extern void DeviceObserver_handleNewProperty(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceObserver_handlePropertyAboutToBeRemovedSwigExplicitDeviceObserver")]
  public static extern void DeviceObserver_handlePropertyAboutToBeRemovedSwigExplicitDeviceObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceObserver_handlePropertyAboutToBeRemoved")]
  public static extern void DeviceObserver_handlePropertyAboutToBeRemoved(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceObserver_handlePropertyAboutToBeChangedSwigExplicitDeviceObserver")]
  public static extern void DeviceObserver_handlePropertyAboutToBeChangedSwigExplicitDeviceObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceObserver_handlePropertyAboutToBeChanged")]
  public static extern void DeviceObserver_handlePropertyAboutToBeChanged(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceObserver_handlePropertyChangedSwigExplicitDeviceObserver")]
  public static extern void DeviceObserver_handlePropertyChangedSwigExplicitDeviceObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceObserver_handlePropertyChanged")]
  public static extern void DeviceObserver_handlePropertyChanged(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceObserver_handleDevicePropertyChangedSwigExplicitDeviceObserver")]
  public static extern void DeviceObserver_handleDevicePropertyChangedSwigExplicitDeviceObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, string jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceObserver_handleDevicePropertyChanged")]
  public static extern void DeviceObserver_handleDevicePropertyChanged(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, string jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DeviceObserver__SWIG_0")]
  public static extern global::System.IntPtr new_DeviceObserver__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DeviceObserver__SWIG_1")]
  public static extern global::System.IntPtr new_DeviceObserver__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceObserver_director_connect")]
  public static extern void DeviceObserver_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::zalnono.DeviceObserver.SwigDelegateDeviceObserver_0 jarg2, global::zalnono.DeviceObserver.SwigDelegateDeviceObserver_1 jarg3, global::zalnono.DeviceObserver.SwigDelegateDeviceObserver_2 jarg4, global::zalnono.DeviceObserver.SwigDelegateDeviceObserver_3 jarg5, global::zalnono.DeviceObserver.SwigDelegateDeviceObserver_4 jarg6, global::zalnono.DeviceObserver.SwigDelegateDeviceObserver_5 jarg7, global::zalnono.DeviceObserver.SwigDelegateDeviceObserver_6 jarg8);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_Script")]
  public static extern void delete_Script(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Script__SWIG_0")]
  public static extern global::System.IntPtr new_Script__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Script__SWIG_1")]
  public static extern global::System.IntPtr new_Script__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_operatorAssign")]
  public static extern global::System.IntPtr Script_operatorAssign(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_NOT_SET_VALUE")]
  public static extern uint Script_NOT_SET_VALUE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_append")]
  public static extern void Script_append(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_insert")]
  public static extern void Script_insert(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_remove")]
  public static extern void Script_remove(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_clearTestRunSpecs")]
  public static extern void Script_clearTestRunSpecs(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_testRunSpecCount")]
  public static extern uint Script_testRunSpecCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_testRunSpecAtIndex")]
  public static extern global::System.IntPtr Script_testRunSpecAtIndex(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_multiPassTestRunCount")]
  public static extern uint Script_multiPassTestRunCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_multiPassTestRunAtIndex__SWIG_0")]
  public static extern global::System.IntPtr Script_multiPassTestRunAtIndex__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_loadFromString")]
  public static extern void Script_loadFromString(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_save")]
  public static extern bool Script_save(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_saveToString")]
  public static extern void Script_saveToString(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_sendMissingItemMessages")]
  public static extern void Script_sendMissingItemMessages(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_sendMissingRequiredDevicesMessages")]
  public static extern void Script_sendMissingRequiredDevicesMessages(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_getXmlScript__SWIG_0")]
  public static extern global::System.IntPtr Script_getXmlScript__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_run")]
  public static extern void Script_run(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_abort")]
  public static extern bool Script_abort(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_abortTestRun")]
  public static extern void Script_abortTestRun(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_setMaxTimePerPassInSeconds")]
  public static extern void Script_setMaxTimePerPassInSeconds(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_setMinTimePerTestInSeconds")]
  public static extern void Script_setMinTimePerTestInSeconds(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_setMaxTimeInSeconds")]
  public static extern void Script_setMaxTimeInSeconds(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_setErrorLimit")]
  public static extern void Script_setErrorLimit(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_setPasses")]
  public static extern void Script_setPasses(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_setName")]
  public static extern void Script_setName(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_setDescription")]
  public static extern void Script_setDescription(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_setProductVersion")]
  public static extern void Script_setProductVersion(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_setScriptVersion")]
  public static extern void Script_setScriptVersion(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_addHaltOnResult")]
  public static extern void Script_addHaltOnResult(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_addHaltOnAllResultsExcept")]
  public static extern void Script_addHaltOnAllResultsExcept(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_addSkipDevicesOnResult")]
  public static extern void Script_addSkipDevicesOnResult(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_setMsgBoxSupported")]
  public static extern void Script_setMsgBoxSupported(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_setPrompting")]
  public static extern void Script_setPrompting(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_setEjectOpticalsAtEnd")]
  public static extern void Script_setEjectOpticalsAtEnd(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_registerScriptObserver")]
  public static extern void Script_registerScriptObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_unregisterScriptObserver")]
  public static extern void Script_unregisterScriptObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_registerTestRunObserver")]
  public static extern void Script_registerTestRunObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_unregisterTestRunObserver")]
  public static extern void Script_unregisterTestRunObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_setScriptVerifier")]
  public static extern void Script_setScriptVerifier(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_setIgnoreMaxTimeExceeded")]
  public static extern void Script_setIgnoreMaxTimeExceeded(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_maxTimePerPassInSeconds")]
  public static extern uint Script_maxTimePerPassInSeconds(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_minTimePerTestInSeconds")]
  public static extern uint Script_minTimePerTestInSeconds(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_maxTimeInSeconds")]
  public static extern uint Script_maxTimeInSeconds(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_elapsedTimeInSeconds")]
  public static extern uint Script_elapsedTimeInSeconds(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_elapsedTime")]
  public static extern global::System.IntPtr Script_elapsedTime(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_errorLimit")]
  public static extern uint Script_errorLimit(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_name")]
  public static extern global::System.IntPtr Script_name(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_description")]
  public static extern global::System.IntPtr Script_description(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_productVersion")]
  public static extern global::System.IntPtr Script_productVersion(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_scriptVersion")]
  public static extern global::System.IntPtr Script_scriptVersion(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_errorCount")]
  public static extern uint Script_errorCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_passes")]
  public static extern uint Script_passes(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_haltOnResultCount")]
  public static extern uint Script_haltOnResultCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_haltOnResultAtIndex")]
  public static extern global::System.IntPtr Script_haltOnResultAtIndex(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_haltOnAllResultsExceptCount")]
  public static extern uint Script_haltOnAllResultsExceptCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_haltOnAllResultsExceptAtIndex")]
  public static extern global::System.IntPtr Script_haltOnAllResultsExceptAtIndex(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_skipDevicesOnResultCount")]
  public static extern uint Script_skipDevicesOnResultCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_skipDevicesOnResultAtIndex")]
  public static extern global::System.IntPtr Script_skipDevicesOnResultAtIndex(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_promptingEnabled")]
  public static extern bool Script_promptingEnabled(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_ejectOpticalsAtEnd")]
  public static extern bool Script_ejectOpticalsAtEnd(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_currentPass")]
  public static extern uint Script_currentPass(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_isTestRunning")]
  public static extern bool Script_isTestRunning(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_msgBoxSupported")]
  public static extern bool Script_msgBoxSupported(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_result")]
  public static extern global::System.IntPtr Script_result(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_state")]
  public static extern global::System.IntPtr Script_state(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_percentComplete__SWIG_0")]
  public static extern uint Script_percentComplete__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_percentComplete__SWIG_1")]
  public static extern uint Script_percentComplete__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_finalSummary")]
  public static extern global::System.IntPtr Script_finalSummary(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_ignoreMaxTimeExceeded")]
  public static extern bool Script_ignoreMaxTimeExceeded(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_aborted")]
  public static extern void Script_aborted(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_maxTimeReached")]
  public static extern void Script_maxTimeReached(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_testMaxTimeReached")]
  public static extern void Script_testMaxTimeReached(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_testSetMaxTimeReached")]
  public static extern void Script_testSetMaxTimeReached(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_beginningTimeStamp")]
  public static extern long Script_beginningTimeStamp(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_checkResultConditions")]
  public static extern void Script_checkResultConditions(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_isParallelOrMinTimePerTest")]
  public static extern bool Script_isParallelOrMinTimePerTest(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_referenceEquals")]
  public static extern bool Script_referenceEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_loadFromFile")]
  public static extern void Script_loadFromFile(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Script_loadFromScript")]
  public static extern void Script_loadFromScript(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_Tip")]
  public static extern void delete_Tip(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TipType")]
  public static extern void delete_TipType(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TipType__SWIG_0")]
  public static extern global::System.IntPtr new_TipType__SWIG_0(int jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipType_enumValue")]
  public static extern int TipType_enumValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipType_operatorEquals")]
  public static extern bool TipType_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipType_operatorNotEquals")]
  public static extern bool TipType_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipType_constantCount")]
  public static extern uint TipType_constantCount();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipType_getConstantByIndex")]
  public static extern global::System.IntPtr TipType_getConstantByIndex(uint jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipType_toString")]
  public static extern global::System.IntPtr TipType_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipType_getConstantByString__SWIG_0")]
  public static extern global::System.IntPtr TipType_getConstantByString__SWIG_0(string jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipType_getConstantByString__SWIG_1")]
  public static extern global::System.IntPtr TipType_getConstantByString__SWIG_1(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipType_stringValue")]
  public static extern global::System.IntPtr TipType_stringValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipType_UNINITIALIZED")]
  public static extern global::System.IntPtr TipType_UNINITIALIZED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipType_TEXT_TIP")]
  public static extern global::System.IntPtr TipType_TEXT_TIP();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipType_URL_TIP")]
  public static extern global::System.IntPtr TipType_URL_TIP();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipType_SCRIPT_TIP")]
  public static extern global::System.IntPtr TipType_SCRIPT_TIP();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipType_APP_LAUNCHER_TIP")]
  public static extern global::System.IntPtr TipType_APP_LAUNCHER_TIP();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipType_MELVATO_HELP_TIP")]
  public static extern global::System.IntPtr TipType_MELVATO_HELP_TIP();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipType_HELP_AND_SUPPORT_TIP")]
  public static extern global::System.IntPtr TipType_HELP_AND_SUPPORT_TIP();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipType_HTML_TIP")]
  public static extern global::System.IntPtr TipType_HTML_TIP();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipType_INVENTORY_TIP")]
  public static extern global::System.IntPtr TipType_INVENTORY_TIP();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipType_INVENTORY_XML_TIP")]
  public static extern global::System.IntPtr TipType_INVENTORY_XML_TIP();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipType_APP_LAUNCHER_AND_REFRESH_SYSINFO_TIP")]
  public static extern global::System.IntPtr TipType_APP_LAUNCHER_AND_REFRESH_SYSINFO_TIP();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipType_DEV_PROP_PAGE_LAUNCHER_TIP")]
  public static extern global::System.IntPtr TipType_DEV_PROP_PAGE_LAUNCHER_TIP();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipType_RMA_TIP")]
  public static extern global::System.IntPtr TipType_RMA_TIP();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TipType__SWIG_1")]
  public static extern global::System.IntPtr new_TipType__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TipLog")]
  public static extern void delete_TipLog(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipLog_type")]
  public static extern global::System.IntPtr TipLog_type(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipLog_text")]
  public static extern global::System.IntPtr TipLog_text(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TipLog_extendedText")]
  public static extern global::System.IntPtr TipLog_extendedText(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_SWIGUpcast")]
  public static extern global::System.IntPtr DeviceMatch_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_DeviceMatch")]
  public static extern void delete_DeviceMatch(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DeviceMatch__SWIG_0")]
  public static extern global::System.IntPtr new_DeviceMatch__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_createFromXmlNode")]
  public static extern global::System.IntPtr DeviceMatch_createFromXmlNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_getItemNotEnumeratedMessage")]
  public static extern global::System.IntPtr DeviceMatch_getItemNotEnumeratedMessage(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_getItemHasNoAssociationsMessage")]
  public static extern global::System.IntPtr DeviceMatch_getItemHasNoAssociationsMessage(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_getItemNotAssociatedMessage")]
  public static extern global::System.IntPtr DeviceMatch_getItemNotAssociatedMessage(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_setCapabilities")]
  public static extern void DeviceMatch_setCapabilities(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_setOsLocator")]
  public static extern void DeviceMatch_setOsLocator(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_setHwLocator")]
  public static extern void DeviceMatch_setHwLocator(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_setName")]
  public static extern void DeviceMatch_setName(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_setModule")]
  public static extern void DeviceMatch_setModule(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_setType")]
  public static extern void DeviceMatch_setType(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_setDeviceIndex")]
  public static extern void DeviceMatch_setDeviceIndex(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_setRequiredDevices")]
  public static extern void DeviceMatch_setRequiredDevices(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_capabilities")]
  public static extern global::System.IntPtr DeviceMatch_capabilities(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_osLocator")]
  public static extern global::System.IntPtr DeviceMatch_osLocator(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_hwLocator")]
  public static extern global::System.IntPtr DeviceMatch_hwLocator(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_module")]
  public static extern global::System.IntPtr DeviceMatch_module(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_type")]
  public static extern global::System.IntPtr DeviceMatch_type(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_deviceIndex")]
  public static extern uint DeviceMatch_deviceIndex(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_toShortString")]
  public static extern global::System.IntPtr DeviceMatch_toShortString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_toString")]
  public static extern global::System.IntPtr DeviceMatch_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_enumerateSystemObjects")]
  public static extern global::System.IntPtr DeviceMatch_enumerateSystemObjects(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_createXmlNode")]
  public static extern global::System.IntPtr DeviceMatch_createXmlNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_operatorEquals")]
  public static extern bool DeviceMatch_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_classId")]
  public static extern int DeviceMatch_classId(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_viewAssociationWith")]
  public static extern void DeviceMatch_viewAssociationWith(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_DeviceMatch_viewAssociationWithTestMatch")]
  public static extern void DeviceMatch_viewAssociationWithTestMatch(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_DeviceMatch__SWIG_1")]
  public static extern global::System.IntPtr new_DeviceMatch__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ScriptLet")]
  public static extern void delete_ScriptLet(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptLet_script__SWIG_0")]
  public static extern global::System.IntPtr ScriptLet_script__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptLet_script__SWIG_1")]
  public static extern global::System.IntPtr ScriptLet_script__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptLet_load")]
  public static extern void ScriptLet_load(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ScriptLet__SWIG_0")]
  public static extern global::System.IntPtr new_ScriptLet__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ScriptLet__SWIG_1")]
  public static extern global::System.IntPtr new_ScriptLet__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_MeasurementLogList")]
  public static extern void delete_MeasurementLogList(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MeasurementLogList_size")]
  public static extern uint MeasurementLogList_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_MeasurementLogList_get")]
  public static extern global::System.IntPtr MeasurementLogList_get(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_MeasurementLogList")]
  public static extern global::System.IntPtr new_MeasurementLogList(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_CategoryNode_SWIGUpcast")]
  public static extern global::System.IntPtr CategoryNode_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_CategoryNode")]
  public static extern void delete_CategoryNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_CategoryNode_key")]
  public static extern global::System.IntPtr CategoryNode_key(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_CategoryNode_script")]
  public static extern global::System.IntPtr CategoryNode_script(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_CategoryNode_name")]
  public static extern global::System.IntPtr CategoryNode_name(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_CategoryNode_title")]
  public static extern global::System.IntPtr CategoryNode_title(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_CategoryNode_icon")]
  public static extern global::System.IntPtr CategoryNode_icon(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_CategoryNode_description")]
  public static extern global::System.IntPtr CategoryNode_description(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_CategoryNode_helpConcept")]
  public static extern global::System.IntPtr CategoryNode_helpConcept(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_CategoryNode_type")]
  public static extern int CategoryNode_type(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_CategoryNode_ModuleCount")]
  public static extern uint CategoryNode_ModuleCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_CategoryNode_ModuleAtIndex")]
  public static extern global::System.IntPtr CategoryNode_ModuleAtIndex(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_CategoryNode_dispatchToHandler")]
  public static extern bool CategoryNode_dispatchToHandler(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_CategoryNode")]
  public static extern global::System.IntPtr new_CategoryNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ScriptletCategory")]
  public static extern void delete_ScriptletCategory(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ScriptletCategory__SWIG_0")]
  public static extern global::System.IntPtr new_ScriptletCategory__SWIG_0(int jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletCategory_enumValue")]
  public static extern int ScriptletCategory_enumValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletCategory_operatorEquals")]
  public static extern bool ScriptletCategory_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletCategory_operatorNotEquals")]
  public static extern bool ScriptletCategory_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletCategory_constantCount")]
  public static extern uint ScriptletCategory_constantCount();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletCategory_getConstantByIndex")]
  public static extern global::System.IntPtr ScriptletCategory_getConstantByIndex(uint jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletCategory_toString")]
  public static extern global::System.IntPtr ScriptletCategory_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletCategory_getConstantByString__SWIG_0")]
  public static extern global::System.IntPtr ScriptletCategory_getConstantByString__SWIG_0(string jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletCategory_getConstantByString__SWIG_1")]
  public static extern global::System.IntPtr ScriptletCategory_getConstantByString__SWIG_1(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletCategory_stringValue")]
  public static extern global::System.IntPtr ScriptletCategory_stringValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletCategory_All")]
  public static extern global::System.IntPtr ScriptletCategory_All();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletCategory_Offer")]
  public static extern global::System.IntPtr ScriptletCategory_Offer();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletCategory_HealthActionItem")]
  public static extern global::System.IntPtr ScriptletCategory_HealthActionItem();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletCategory_SecurityActionItem")]
  public static extern global::System.IntPtr ScriptletCategory_SecurityActionItem();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletCategory_Information")]
  public static extern global::System.IntPtr ScriptletCategory_Information();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletCategory_Solution")]
  public static extern global::System.IntPtr ScriptletCategory_Solution();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ScriptletCategory__SWIG_1")]
  public static extern global::System.IntPtr new_ScriptletCategory__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ToolNode_SWIGUpcast")]
  public static extern global::System.IntPtr ToolNode_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ToolNode")]
  public static extern void delete_ToolNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ToolNode_key")]
  public static extern global::System.IntPtr ToolNode_key(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ToolNode_execCommand")]
  public static extern global::System.IntPtr ToolNode_execCommand(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ToolNode_execArguments")]
  public static extern global::System.IntPtr ToolNode_execArguments(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ToolNode_type")]
  public static extern int ToolNode_type(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ToolNode_name")]
  public static extern global::System.IntPtr ToolNode_name(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ToolNode_title")]
  public static extern global::System.IntPtr ToolNode_title(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ToolNode_icon")]
  public static extern global::System.IntPtr ToolNode_icon(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ToolNode_description")]
  public static extern global::System.IntPtr ToolNode_description(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ToolNode_dispatchToHandler")]
  public static extern bool ToolNode_dispatchToHandler(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ToolNode")]
  public static extern global::System.IntPtr new_ToolNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_Categorizer")]
  public static extern void delete_Categorizer(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Categorizer__SWIG_0")]
  public static extern global::System.IntPtr new_Categorizer__SWIG_0(string jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Categorizer__SWIG_1")]
  public static extern global::System.IntPtr new_Categorizer__SWIG_1(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Categorizer__SWIG_2")]
  public static extern global::System.IntPtr new_Categorizer__SWIG_2(string jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, string jarg4, string jarg5);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Categorizer__SWIG_3")]
  public static extern global::System.IntPtr new_Categorizer__SWIG_3(string jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, string jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Categorizer__SWIG_4")]
  public static extern global::System.IntPtr new_Categorizer__SWIG_4(string jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Categorizer__SWIG_5")]
  public static extern global::System.IntPtr new_Categorizer__SWIG_5(string jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Categorizer_iterate")]
  public static extern void Categorizer_iterate(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Categorizer_root")]
  public static extern global::System.IntPtr Categorizer_root(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Categorizer_getString__SWIG_0")]
  public static extern global::System.IntPtr Categorizer_getString__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Categorizer_getString__SWIG_1")]
  public static extern bool Categorizer_getString__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Categorizer__SWIG_6")]
  public static extern global::System.IntPtr new_Categorizer__SWIG_6(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_AlertList")]
  public static extern void delete_AlertList(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_AlertList__SWIG_0")]
  public static extern global::System.IntPtr new_AlertList__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertList_size")]
  public static extern uint AlertList_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertList_get")]
  public static extern global::System.IntPtr AlertList_get(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertList_remove")]
  public static extern void AlertList_remove(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_AlertList__SWIG_1")]
  public static extern global::System.IntPtr new_AlertList__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ProfilerDiffLogList")]
  public static extern void delete_ProfilerDiffLogList(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ProfilerDiffLogList_size")]
  public static extern uint ProfilerDiffLogList_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ProfilerDiffLogList_get")]
  public static extern global::System.IntPtr ProfilerDiffLogList_get(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_AlertType")]
  public static extern void delete_AlertType(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_AlertType__SWIG_0")]
  public static extern global::System.IntPtr new_AlertType__SWIG_0(int jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_enumValue")]
  public static extern int AlertType_enumValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_operatorEquals")]
  public static extern bool AlertType_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_operatorNotEquals")]
  public static extern bool AlertType_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_constantCount")]
  public static extern uint AlertType_constantCount();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_getConstantByIndex")]
  public static extern global::System.IntPtr AlertType_getConstantByIndex(uint jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_toString")]
  public static extern global::System.IntPtr AlertType_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_getConstantByString__SWIG_0")]
  public static extern global::System.IntPtr AlertType_getConstantByString__SWIG_0(string jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_getConstantByString__SWIG_1")]
  public static extern global::System.IntPtr AlertType_getConstantByString__SWIG_1(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_stringValue")]
  public static extern global::System.IntPtr AlertType_stringValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_ALL")]
  public static extern global::System.IntPtr AlertType_ALL();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_HARDWARE_ISSUE")]
  public static extern global::System.IntPtr AlertType_HARDWARE_ISSUE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_DRIVER_ISSUE")]
  public static extern global::System.IntPtr AlertType_DRIVER_ISSUE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_OS_ISSUE")]
  public static extern global::System.IntPtr AlertType_OS_ISSUE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_OS_CRASH")]
  public static extern global::System.IntPtr AlertType_OS_CRASH();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_OS_UNEXPECTED_SHUTDOWN")]
  public static extern global::System.IntPtr AlertType_OS_UNEXPECTED_SHUTDOWN();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_OS_STARTUP_TIME")]
  public static extern global::System.IntPtr AlertType_OS_STARTUP_TIME();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_OS_SHUTDOWN_TIME")]
  public static extern global::System.IntPtr AlertType_OS_SHUTDOWN_TIME();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_OS_SLEEP_TIME")]
  public static extern global::System.IntPtr AlertType_OS_SLEEP_TIME();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_OS_HIBERNATE_TIME")]
  public static extern global::System.IntPtr AlertType_OS_HIBERNATE_TIME();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_OS_CRITICAL_THERMAL_EVENT")]
  public static extern global::System.IntPtr AlertType_OS_CRITICAL_THERMAL_EVENT();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_SOFTWARE_ISSUE")]
  public static extern global::System.IntPtr AlertType_SOFTWARE_ISSUE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_APPLICATION_CRASH")]
  public static extern global::System.IntPtr AlertType_APPLICATION_CRASH();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_APPLICATION_HANG")]
  public static extern global::System.IntPtr AlertType_APPLICATION_HANG();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_MESSAGE")]
  public static extern global::System.IntPtr AlertType_MESSAGE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertType_CRITICAL")]
  public static extern global::System.IntPtr AlertType_CRITICAL();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_AlertType__SWIG_1")]
  public static extern global::System.IntPtr new_AlertType__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_DeviceState")]
  public static extern void delete_DeviceState(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TestResult")]
  public static extern void delete_TestResult(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestResult__SWIG_0")]
  public static extern global::System.IntPtr new_TestResult__SWIG_0(int jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_enumValue")]
  public static extern int TestResult_enumValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_operatorEquals")]
  public static extern bool TestResult_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_operatorNotEquals")]
  public static extern bool TestResult_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_constantCount")]
  public static extern uint TestResult_constantCount();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_getConstantByIndex")]
  public static extern global::System.IntPtr TestResult_getConstantByIndex(uint jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_toString")]
  public static extern global::System.IntPtr TestResult_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_getConstantByString__SWIG_0")]
  public static extern global::System.IntPtr TestResult_getConstantByString__SWIG_0(string jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_getConstantByString__SWIG_1")]
  public static extern global::System.IntPtr TestResult_getConstantByString__SWIG_1(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_stringValue")]
  public static extern global::System.IntPtr TestResult_stringValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_value")]
  public static extern int TestResult_value(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_priority")]
  public static extern int TestResult_priority(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_PASS")]
  public static extern global::System.IntPtr TestResult_PASS();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_DONGLECHECKFAILED")]
  public static extern global::System.IntPtr TestResult_DONGLECHECKFAILED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_LICENSEEXPIRED")]
  public static extern global::System.IntPtr TestResult_LICENSEEXPIRED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_LICENSEAUTHENTICATIONFAILED")]
  public static extern global::System.IntPtr TestResult_LICENSEAUTHENTICATIONFAILED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_UNKNOWNERROR")]
  public static extern global::System.IntPtr TestResult_UNKNOWNERROR();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_TESTNOTSTARTED")]
  public static extern global::System.IntPtr TestResult_TESTNOTSTARTED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_TESTINGINPROGRESS")]
  public static extern global::System.IntPtr TestResult_TESTINGINPROGRESS();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_INTERNALERROR")]
  public static extern global::System.IntPtr TestResult_INTERNALERROR();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_FAIL")]
  public static extern global::System.IntPtr TestResult_FAIL();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_USERABORTED")]
  public static extern global::System.IntPtr TestResult_USERABORTED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_DEVICEBUSY")]
  public static extern global::System.IntPtr TestResult_DEVICEBUSY();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_INSUFFICIENTPRIVILEGE")]
  public static extern global::System.IntPtr TestResult_INSUFFICIENTPRIVILEGE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_NOTSUPPORTED")]
  public static extern global::System.IntPtr TestResult_NOTSUPPORTED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_CANNOTRUN")]
  public static extern global::System.IntPtr TestResult_CANNOTRUN();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_BADPARAMS")]
  public static extern global::System.IntPtr TestResult_BADPARAMS();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_NOMEDIA")]
  public static extern global::System.IntPtr TestResult_NOMEDIA();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_NODEVICE")]
  public static extern global::System.IntPtr TestResult_NODEVICE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_NOTEST")]
  public static extern global::System.IntPtr TestResult_NOTEST();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_NOMODULE")]
  public static extern global::System.IntPtr TestResult_NOMODULE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_EXECFAILED")]
  public static extern global::System.IntPtr TestResult_EXECFAILED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_MODULEFAILEDTOSTART")]
  public static extern global::System.IntPtr TestResult_MODULEFAILEDTOSTART();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_DUPLICATEGUID")]
  public static extern global::System.IntPtr TestResult_DUPLICATEGUID();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_MAXTIMEEXCEEDED")]
  public static extern global::System.IntPtr TestResult_MAXTIMEEXCEEDED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_EXITEDABNORMALLY")]
  public static extern global::System.IntPtr TestResult_EXITEDABNORMALLY();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_INCORRECTMEDIA")]
  public static extern global::System.IntPtr TestResult_INCORRECTMEDIA();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_NOCABLE")]
  public static extern global::System.IntPtr TestResult_NOCABLE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_NOCONNECTION")]
  public static extern global::System.IntPtr TestResult_NOCONNECTION();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_NOINDICATOR")]
  public static extern global::System.IntPtr TestResult_NOINDICATOR();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_DEVICENOTTESTABLE")]
  public static extern global::System.IntPtr TestResult_DEVICENOTTESTABLE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_DEVICEDISABLED")]
  public static extern global::System.IntPtr TestResult_DEVICEDISABLED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_MISCONFIGURED")]
  public static extern global::System.IntPtr TestResult_MISCONFIGURED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_DEVICETESTINGBLOCKED")]
  public static extern global::System.IntPtr TestResult_DEVICETESTINGBLOCKED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_NODIALTONE")]
  public static extern global::System.IntPtr TestResult_NODIALTONE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_NOTAPPLICABLE")]
  public static extern global::System.IntPtr TestResult_NOTAPPLICABLE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_NOSIGNAL")]
  public static extern global::System.IntPtr TestResult_NOSIGNAL();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_LOWSIGNALSTRENGTH")]
  public static extern global::System.IntPtr TestResult_LOWSIGNALSTRENGTH();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_WARN")]
  public static extern global::System.IntPtr TestResult_WARN();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_INDETERMINATE")]
  public static extern global::System.IntPtr TestResult_INDETERMINATE();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_SKIPPED")]
  public static extern global::System.IntPtr TestResult_SKIPPED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_TESTNOTAVAILABLEINDEMO")]
  public static extern global::System.IntPtr TestResult_TESTNOTAVAILABLEINDEMO();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_COMPLETED")]
  public static extern global::System.IntPtr TestResult_COMPLETED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_TESTINGHALTED")]
  public static extern global::System.IntPtr TestResult_TESTINGHALTED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_DEVICEABORTED")]
  public static extern global::System.IntPtr TestResult_DEVICEABORTED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_TIMEDOUT")]
  public static extern global::System.IntPtr TestResult_TIMEDOUT();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_PARTS_MATCH_COMPLETED")]
  public static extern global::System.IntPtr TestResult_PARTS_MATCH_COMPLETED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_UNKNOWN_PARTS_FOUND")]
  public static extern global::System.IntPtr TestResult_UNKNOWN_PARTS_FOUND();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_AMBIGUOUS_PARTS_FOUND")]
  public static extern global::System.IntPtr TestResult_AMBIGUOUS_PARTS_FOUND();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_MISSINGREQUIREDDEVICES")]
  public static extern global::System.IntPtr TestResult_MISSINGREQUIREDDEVICES();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_SCRIPTNOTAPPROVED")]
  public static extern global::System.IntPtr TestResult_SCRIPTNOTAPPROVED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_localizedName")]
  public static extern global::System.IntPtr TestResult_localizedName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_overallResult__SWIG_0")]
  public static extern global::System.IntPtr TestResult_overallResult__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_overallResult__SWIG_1")]
  public static extern global::System.IntPtr TestResult_overallResult__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestResult_overallResult__SWIG_2")]
  public static extern global::System.IntPtr TestResult_overallResult__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestResult__SWIG_1")]
  public static extern global::System.IntPtr new_TestResult__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestResult__SWIG_2")]
  public static extern global::System.IntPtr new_TestResult__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_Alert")]
  public static extern void delete_Alert(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Alert__SWIG_0")]
  public static extern global::System.IntPtr new_Alert__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Alert__SWIG_1")]
  public static extern global::System.IntPtr new_Alert__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Alert_operatorAssign")]
  public static extern global::System.IntPtr Alert_operatorAssign(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Alert_operatorEquals")]
  public static extern bool Alert_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Alert_key")]
  public static extern global::System.IntPtr Alert_key(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Alert_type")]
  public static extern global::System.IntPtr Alert_type(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Alert_title")]
  public static extern global::System.IntPtr Alert_title(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Alert_message")]
  public static extern global::System.IntPtr Alert_message(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Alert_device")]
  public static extern global::System.IntPtr Alert_device(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Alert_tipCount")]
  public static extern uint Alert_tipCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Alert_tip")]
  public static extern global::System.IntPtr Alert_tip(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Alert_timeTriggered")]
  public static extern long Alert_timeTriggered(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Alert_guid")]
  public static extern global::System.IntPtr Alert_guid(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Alert_getValue")]
  public static extern bool Alert_getValue(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Alert_getKeyValues")]
  public static extern global::System.IntPtr Alert_getKeyValues(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Alert_getEnumKeyValues")]
  public static extern global::System.IntPtr Alert_getEnumKeyValues(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_Alert_timeIsReal")]
  public static extern bool Alert_timeIsReal(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_Alert__SWIG_2")]
  public static extern global::System.IntPtr new_Alert__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_SWIGUpcast")]
  public static extern global::System.IntPtr TestSet_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TestSet")]
  public static extern void delete_TestSet(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestSet__SWIG_0")]
  public static extern global::System.IntPtr new_TestSet__SWIG_0(string jarg1, string jarg2, string jarg3, string jarg4, string jarg5);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestSet__SWIG_1")]
  public static extern global::System.IntPtr new_TestSet__SWIG_1(string jarg1, string jarg2, string jarg3, string jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestSet__SWIG_2")]
  public static extern global::System.IntPtr new_TestSet__SWIG_2(string jarg1, string jarg2, string jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestSet__SWIG_3")]
  public static extern global::System.IntPtr new_TestSet__SWIG_3(string jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestSet__SWIG_4")]
  public static extern global::System.IntPtr new_TestSet__SWIG_4(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestSet__SWIG_5")]
  public static extern global::System.IntPtr new_TestSet__SWIG_5();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_createFromXmlNode")]
  public static extern global::System.IntPtr TestSet_createFromXmlNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_createTestSet")]
  public static extern global::System.IntPtr TestSet_createTestSet(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_createTestSetsFromSpecs")]
  public static extern void TestSet_createTestSetsFromSpecs(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_setDescription")]
  public static extern void TestSet_setDescription(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_setIsParallel")]
  public static extern void TestSet_setIsParallel(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_setPasses")]
  public static extern void TestSet_setPasses(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_setMinTimePerTest")]
  public static extern void TestSet_setMinTimePerTest(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_setMaxTime")]
  public static extern void TestSet_setMaxTime(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_setPromptingEnabled")]
  public static extern void TestSet_setPromptingEnabled(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_description")]
  public static extern global::System.IntPtr TestSet_description(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_isParallel")]
  public static extern bool TestSet_isParallel(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_passes")]
  public static extern uint TestSet_passes(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_minTimePerTest")]
  public static extern uint TestSet_minTimePerTest(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_maxTime")]
  public static extern uint TestSet_maxTime(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_promptingEnabled")]
  public static extern bool TestSet_promptingEnabled(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_promptingEnabledSet")]
  public static extern bool TestSet_promptingEnabledSet(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_toShortString")]
  public static extern global::System.IntPtr TestSet_toShortString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_toString")]
  public static extern global::System.IntPtr TestSet_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_viewAssociations")]
  public static extern void TestSet_viewAssociations(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_getTestRunSpecs")]
  public static extern global::System.IntPtr TestSet_getTestRunSpecs(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, uint jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_enumerateSystemObjects")]
  public static extern global::System.IntPtr TestSet_enumerateSystemObjects(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_isMixedTestSet")]
  public static extern bool TestSet_isMixedTestSet(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_createXmlNode")]
  public static extern global::System.IntPtr TestSet_createXmlNode(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_operatorEquals")]
  public static extern bool TestSet_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestSet_classId")]
  public static extern int TestSet_classId(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestSet__SWIG_6")]
  public static extern global::System.IntPtr new_TestSet__SWIG_6(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ScriptletLog")]
  public static extern void delete_ScriptletLog(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletLog_key")]
  public static extern global::System.IntPtr ScriptletLog_key(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletLog_category")]
  public static extern global::System.IntPtr ScriptletLog_category(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletLog_status")]
  public static extern global::System.IntPtr ScriptletLog_status(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletLog_result")]
  public static extern global::System.IntPtr ScriptletLog_result(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletLog_timeStamp")]
  public static extern global::System.IntPtr ScriptletLog_timeStamp(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ScriptletLog")]
  public static extern global::System.IntPtr new_ScriptletLog(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ScriptletLogList")]
  public static extern void delete_ScriptletLogList(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletLogList_size")]
  public static extern uint ScriptletLogList_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptletLogList_get")]
  public static extern global::System.IntPtr ScriptletLogList_get(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ScriptletLogList")]
  public static extern global::System.IntPtr new_ScriptletLogList(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_AssociationViewer")]
  public static extern void delete_AssociationViewer(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TestRunSpec")]
  public static extern void delete_TestRunSpec(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestRunSpec__SWIG_0")]
  public static extern global::System.IntPtr new_TestRunSpec__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestRunSpec__SWIG_1")]
  public static extern global::System.IntPtr new_TestRunSpec__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_testHasSetting")]
  public static extern bool TestRunSpec_testHasSetting(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_applySetting")]
  public static extern void TestRunSpec_applySetting(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_applyMinTime")]
  public static extern void TestRunSpec_applyMinTime(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_applyMaxTime")]
  public static extern void TestRunSpec_applyMaxTime(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_applyPromptingEnabled")]
  public static extern void TestRunSpec_applyPromptingEnabled(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_setParameter")]
  public static extern void TestRunSpec_setParameter(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_removeParameter")]
  public static extern void TestRunSpec_removeParameter(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_setIsParallel")]
  public static extern void TestRunSpec_setIsParallel(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_setErrorLimit")]
  public static extern void TestRunSpec_setErrorLimit(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_setMessageBoxSupported")]
  public static extern void TestRunSpec_setMessageBoxSupported(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_setEnabled")]
  public static extern void TestRunSpec_setEnabled(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_device")]
  public static extern global::System.IntPtr TestRunSpec_device(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_test")]
  public static extern global::System.IntPtr TestRunSpec_test(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_parameter")]
  public static extern global::System.IntPtr TestRunSpec_parameter(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_parameterCount")]
  public static extern uint TestRunSpec_parameterCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_parameterAtIndex")]
  public static extern global::System.IntPtr TestRunSpec_parameterAtIndex(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_minTime")]
  public static extern uint TestRunSpec_minTime(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_maxTime")]
  public static extern uint TestRunSpec_maxTime(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_applyTestSetMaxTime")]
  public static extern void TestRunSpec_applyTestSetMaxTime(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_testSetMaxTime")]
  public static extern uint TestRunSpec_testSetMaxTime(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_isParallel")]
  public static extern bool TestRunSpec_isParallel(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_errorLimit")]
  public static extern uint TestRunSpec_errorLimit(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_messageBoxSupported")]
  public static extern bool TestRunSpec_messageBoxSupported(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_setTestSetIndex")]
  public static extern void TestRunSpec_setTestSetIndex(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_testSetIndex")]
  public static extern uint TestRunSpec_testSetIndex(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_indexInScript")]
  public static extern uint TestRunSpec_indexInScript(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_idInScript")]
  public static extern uint TestRunSpec_idInScript(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_enabled")]
  public static extern bool TestRunSpec_enabled(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_promptingEnabled")]
  public static extern bool TestRunSpec_promptingEnabled(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_promptingEnabledSet")]
  public static extern bool TestRunSpec_promptingEnabledSet(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_clearTestRunObservers")]
  public static extern void TestRunSpec_clearTestRunObservers(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_registerTestRunObserver")]
  public static extern void TestRunSpec_registerTestRunObserver(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_multiPassTestRun")]
  public static extern global::System.IntPtr TestRunSpec_multiPassTestRun(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestRunSpec_sysinfoCheck")]
  public static extern global::System.IntPtr TestRunSpec_sysinfoCheck(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestRunSpec__SWIG_2")]
  public static extern global::System.IntPtr new_TestRunSpec__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_PropertyCategory")]
  public static extern void delete_PropertyCategory(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_PropertyCategory__SWIG_0")]
  public static extern global::System.IntPtr new_PropertyCategory__SWIG_0(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_PropertyCategory__SWIG_1")]
  public static extern global::System.IntPtr new_PropertyCategory__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_PropertyCategory__SWIG_2")]
  public static extern global::System.IntPtr new_PropertyCategory__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_operatorAssign")]
  public static extern global::System.IntPtr PropertyCategory_operatorAssign(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_toString")]
  public static extern global::System.IntPtr PropertyCategory_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_operatorEquals")]
  public static extern bool PropertyCategory_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_operatorNotEquals")]
  public static extern bool PropertyCategory_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_operatorOr")]
  public static extern global::System.IntPtr PropertyCategory_operatorOr(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_operatorOrEquals")]
  public static extern global::System.IntPtr PropertyCategory_operatorOrEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_isCapable")]
  public static extern bool PropertyCategory_isCapable(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_imp")]
  public static extern global::System.IntPtr PropertyCategory_imp(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_getConstantByString__SWIG_0")]
  public static extern global::System.IntPtr PropertyCategory_getConstantByString__SWIG_0(string jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_getConstantByString__SWIG_1")]
  public static extern global::System.IntPtr PropertyCategory_getConstantByString__SWIG_1(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_constantCount")]
  public static extern uint PropertyCategory_constantCount();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_getConstantByIndex")]
  public static extern global::System.IntPtr PropertyCategory_getConstantByIndex(uint jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_ALL")]
  public static extern global::System.IntPtr PropertyCategory_ALL();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_INVALID")]
  public static extern global::System.IntPtr PropertyCategory_INVALID();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_SysInfo")]
  public static extern global::System.IntPtr PropertyCategory_SysInfo();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_FRU")]
  public static extern global::System.IntPtr PropertyCategory_FRU();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_Key")]
  public static extern global::System.IntPtr PropertyCategory_Key();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_CompositeKey")]
  public static extern global::System.IntPtr PropertyCategory_CompositeKey();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_ParentKey")]
  public static extern global::System.IntPtr PropertyCategory_ParentKey();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_RequiredForEnumeration")]
  public static extern global::System.IntPtr PropertyCategory_RequiredForEnumeration();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_RequiredForTests")]
  public static extern global::System.IntPtr PropertyCategory_RequiredForTests();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_Internal")]
  public static extern global::System.IntPtr PropertyCategory_Internal();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_ChildBusId")]
  public static extern global::System.IntPtr PropertyCategory_ChildBusId();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_ArchitectureVersion")]
  public static extern global::System.IntPtr PropertyCategory_ArchitectureVersion();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_Summary")]
  public static extern global::System.IntPtr PropertyCategory_Summary();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_Profile")]
  public static extern global::System.IntPtr PropertyCategory_Profile();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_ID")]
  public static extern global::System.IntPtr PropertyCategory_ID();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_Tier1")]
  public static extern global::System.IntPtr PropertyCategory_Tier1();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_Tier2")]
  public static extern global::System.IntPtr PropertyCategory_Tier2();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_Tier3")]
  public static extern global::System.IntPtr PropertyCategory_Tier3();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_Group")]
  public static extern global::System.IntPtr PropertyCategory_Group();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_Volatile")]
  public static extern global::System.IntPtr PropertyCategory_Volatile();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_Inventory")]
  public static extern global::System.IntPtr PropertyCategory_Inventory();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_LinkInFromDevice")]
  public static extern global::System.IntPtr PropertyCategory_LinkInFromDevice();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_SecurityInfo")]
  public static extern global::System.IntPtr PropertyCategory_SecurityInfo();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_ErrorDevId")]
  public static extern global::System.IntPtr PropertyCategory_ErrorDevId();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_Model")]
  public static extern global::System.IntPtr PropertyCategory_Model();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_Serial")]
  public static extern global::System.IntPtr PropertyCategory_Serial();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_Firmware")]
  public static extern global::System.IntPtr PropertyCategory_Firmware();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_PropertyCategory_Manufacturer")]
  public static extern global::System.IntPtr PropertyCategory_Manufacturer();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_PropertyCategory__SWIG_3")]
  public static extern global::System.IntPtr new_PropertyCategory__SWIG_3(int jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_AlertLogList")]
  public static extern void delete_AlertLogList(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertLogList_size")]
  public static extern uint AlertLogList_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_AlertLogList_get")]
  public static extern global::System.IntPtr AlertLogList_get(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_AlertLogList")]
  public static extern global::System.IntPtr new_AlertLogList(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TablePropertyChanged_SWIGUpcast")]
  public static extern global::System.IntPtr TablePropertyChanged_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TablePropertyChanged")]
  public static extern void delete_TablePropertyChanged(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TablePropertyChanged__SWIG_0")]
  public static extern global::System.IntPtr new_TablePropertyChanged__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TablePropertyChanged_getDifferences")]
  public static extern void TablePropertyChanged_getDifferences(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TablePropertyChanged__SWIG_1")]
  public static extern global::System.IntPtr new_TablePropertyChanged__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TestState")]
  public static extern void delete_TestState(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestState__SWIG_0")]
  public static extern global::System.IntPtr new_TestState__SWIG_0(int jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestState_enumValue")]
  public static extern int TestState_enumValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestState_operatorEquals")]
  public static extern bool TestState_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestState_operatorNotEquals")]
  public static extern bool TestState_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestState_constantCount")]
  public static extern uint TestState_constantCount();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestState_getConstantByIndex")]
  public static extern global::System.IntPtr TestState_getConstantByIndex(uint jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestState_toString")]
  public static extern global::System.IntPtr TestState_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestState_getConstantByString__SWIG_0")]
  public static extern global::System.IntPtr TestState_getConstantByString__SWIG_0(string jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestState_getConstantByString__SWIG_1")]
  public static extern global::System.IntPtr TestState_getConstantByString__SWIG_1(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestState_stringValue")]
  public static extern global::System.IntPtr TestState_stringValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestState_ALL")]
  public static extern global::System.IntPtr TestState_ALL();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestState_NOTSTARTED")]
  public static extern global::System.IntPtr TestState_NOTSTARTED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestState_INITIALIZING")]
  public static extern global::System.IntPtr TestState_INITIALIZING();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestState_RUNNING")]
  public static extern global::System.IntPtr TestState_RUNNING();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestState_ABORTING")]
  public static extern global::System.IntPtr TestState_ABORTING();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestState_EXITED")]
  public static extern global::System.IntPtr TestState_EXITED();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_TestState_MODULE_STARTING")]
  public static extern global::System.IntPtr TestState_MODULE_STARTING();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_TestState__SWIG_1")]
  public static extern global::System.IntPtr new_TestState__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_ScriptElementDispatch")]
  public static extern void delete_ScriptElementDispatch(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_ScriptElementDispatch_canContain")]
  public static extern bool ScriptElementDispatch_canContain(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ScriptElementDispatch__SWIG_0")]
  public static extern global::System.IntPtr new_ScriptElementDispatch__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_ScriptElementDispatch__SWIG_1")]
  public static extern global::System.IntPtr new_ScriptElementDispatch__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_TestRunEvent")]
  public static extern void delete_TestRunEvent(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_EventDataStore")]
  public static extern void delete_EventDataStore(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_setDataStorePath")]
  public static extern void EventDataStore_setDataStorePath(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_getDataStorePath")]
  public static extern global::System.IntPtr EventDataStore_getDataStorePath();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_EventDataStore")]
  public static extern global::System.IntPtr new_EventDataStore();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_firstAlert")]
  public static extern global::System.IntPtr EventDataStore_firstAlert(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_firstApplicationRun")]
  public static extern global::System.IntPtr EventDataStore_firstApplicationRun(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_lastApplicationRun")]
  public static extern global::System.IntPtr EventDataStore_lastApplicationRun(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_firstApplicationRunLog__SWIG_0")]
  public static extern global::System.IntPtr EventDataStore_firstApplicationRunLog__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_firstApplicationRunLog__SWIG_1")]
  public static extern global::System.IntPtr EventDataStore_firstApplicationRunLog__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_lastApplicationRunLog__SWIG_0")]
  public static extern global::System.IntPtr EventDataStore_lastApplicationRunLog__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_lastApplicationRunLog__SWIG_1")]
  public static extern global::System.IntPtr EventDataStore_lastApplicationRunLog__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_scriptResults__SWIG_0")]
  public static extern global::System.IntPtr EventDataStore_scriptResults__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, string jarg5, uint jarg6);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_scriptResults__SWIG_1")]
  public static extern global::System.IntPtr EventDataStore_scriptResults__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, string jarg5);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_scriptResults__SWIG_2")]
  public static extern global::System.IntPtr EventDataStore_scriptResults__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_scriptResults__SWIG_3")]
  public static extern global::System.IntPtr EventDataStore_scriptResults__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_scriptResults__SWIG_4")]
  public static extern global::System.IntPtr EventDataStore_scriptResults__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_scriptResults__SWIG_5")]
  public static extern global::System.IntPtr EventDataStore_scriptResults__SWIG_5(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_scriptletResults__SWIG_0")]
  public static extern global::System.IntPtr EventDataStore_scriptletResults__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, string jarg6, uint jarg7);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_scriptletResults__SWIG_1")]
  public static extern global::System.IntPtr EventDataStore_scriptletResults__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, string jarg6);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_scriptletResults__SWIG_2")]
  public static extern global::System.IntPtr EventDataStore_scriptletResults__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_scriptletResults__SWIG_3")]
  public static extern global::System.IntPtr EventDataStore_scriptletResults__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_scriptletResults__SWIG_4")]
  public static extern global::System.IntPtr EventDataStore_scriptletResults__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_scriptletResults__SWIG_5")]
  public static extern global::System.IntPtr EventDataStore_scriptletResults__SWIG_5(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_scriptletResults__SWIG_6")]
  public static extern global::System.IntPtr EventDataStore_scriptletResults__SWIG_6(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_alerts__SWIG_0")]
  public static extern global::System.IntPtr EventDataStore_alerts__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, uint jarg5);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_alerts__SWIG_1")]
  public static extern global::System.IntPtr EventDataStore_alerts__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_alerts__SWIG_2")]
  public static extern global::System.IntPtr EventDataStore_alerts__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_alerts__SWIG_3")]
  public static extern global::System.IntPtr EventDataStore_alerts__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_alerts__SWIG_4")]
  public static extern global::System.IntPtr EventDataStore_alerts__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_profilerDiffs__SWIG_0")]
  public static extern global::System.IntPtr EventDataStore_profilerDiffs__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, string jarg4, uint jarg5);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_profilerDiffs__SWIG_1")]
  public static extern global::System.IntPtr EventDataStore_profilerDiffs__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, string jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_profilerDiffs__SWIG_2")]
  public static extern global::System.IntPtr EventDataStore_profilerDiffs__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_profilerDiffs__SWIG_3")]
  public static extern global::System.IntPtr EventDataStore_profilerDiffs__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_profilerDiffs__SWIG_4")]
  public static extern global::System.IntPtr EventDataStore_profilerDiffs__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_getRecentFails")]
  public static extern global::System.IntPtr EventDataStore_getRecentFails(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_getRecentNonPasses")]
  public static extern global::System.IntPtr EventDataStore_getRecentNonPasses(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_measurementLogs__SWIG_0")]
  public static extern global::System.IntPtr EventDataStore_measurementLogs__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, string jarg4, uint jarg5);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_measurementLogs__SWIG_1")]
  public static extern global::System.IntPtr EventDataStore_measurementLogs__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, string jarg4);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_measurementLogs__SWIG_2")]
  public static extern global::System.IntPtr EventDataStore_measurementLogs__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_measurementLogs__SWIG_3")]
  public static extern global::System.IntPtr EventDataStore_measurementLogs__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_EventDataStore_measurementLogs__SWIG_4")]
  public static extern global::System.IntPtr EventDataStore_measurementLogs__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_IDeviceChange_SWIGUpcast")]
  public static extern global::System.IntPtr IDeviceChange_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_IDeviceChange")]
  public static extern void delete_IDeviceChange(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_IDeviceChange__SWIG_0")]
  public static extern global::System.IntPtr new_IDeviceChange__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_IDeviceChange__SWIG_1")]
  public static extern global::System.IntPtr new_IDeviceChange__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_delete_KeyValue")]
  public static extern void delete_KeyValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_KeyValue_key")]
  public static extern global::System.IntPtr KeyValue_key(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_KeyValue_value")]
  public static extern global::System.IntPtr KeyValue_value(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("asapicsharp", EntryPoint="CSharp_new_KeyValue")]
  public static extern global::System.IntPtr new_KeyValue(global::System.Runtime.InteropServices.HandleRef jarg1);
}

}
