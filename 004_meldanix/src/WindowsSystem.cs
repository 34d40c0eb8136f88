/*
 * Exposes native queries about the running Windows system as static methods. These cover special
 * directory paths, user and system language, MUI support, safe mode, WOW64 status, opening a help
 * pane by key and reading a registry string value. The static methods need no instance; each
 * forwards to a CSharpcommonPINVOKE entry point and rethrows any pending native exception. The
 * instance part only manages ownership and deletion of a wrapped native object, the same way as
 * the other disposable wrappers.
 */
namespace meldanix {

using System;
using System.Runtime.InteropServices;

public class WindowsSystem : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal WindowsSystem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WindowsSystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~WindowsSystem() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object at most once, under a lock and only when this wrapper owns it. It
  /// then zeroes the handle and suppresses finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CSharpcommonPINVOKE.delete_WindowsSystem(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public static bool isThisWow64Process() {
    bool ret = CSharpcommonPINVOKE.WindowsSystem_isThisWow64Process();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each directory getter wraps the returned native string with MeldanixStringHelper and converts
  /// it with ToString before checking for a native exception.
  /// </summary>
  public static string getWindowsDirectory() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.WindowsSystem_getWindowsDirectory(), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string getWindowsSystemDirectory() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.WindowsSystem_getWindowsSystemDirectory(), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string getUserDesktopDirectory() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.WindowsSystem_getUserDesktopDirectory(), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string getProgramFilesDirectory() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.WindowsSystem_getProgramFilesDirectory(), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the language into the caller's reference and returns the native success flag.
  /// getSystemLanguage below follows the same pattern.
  /// </summary>
  public static bool getUserPreferredLanguage(MeldanixStringReference language) {
    bool ret = CSharpcommonPINVOKE.WindowsSystem_getUserPreferredLanguage(MeldanixStringReference.getNativePtr(language));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool getSystemLanguage(MeldanixStringReference language) {
    bool ret = CSharpcommonPINVOKE.WindowsSystem_getSystemLanguage(MeldanixStringReference.getNativePtr(language));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool isMUISupported() {
    bool ret = CSharpcommonPINVOKE.WindowsSystem_isMUISupported();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native success flag for opening the help pane for helpKey.
  /// </summary>
  public static bool launchVistaHelpPane(string helpKey) {
    bool ret = CSharpcommonPINVOKE.WindowsSystem_launchVistaHelpPane(helpKey);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool isOsInSafeMode() {
    bool ret = CSharpcommonPINVOKE.WindowsSystem_isOsInSafeMode();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads valueName under key into valueOut through its native pointer and returns the native
  /// success flag.
  /// </summary>
  public static bool getRegistryStringValue(string key, string valueName, MeldanixStringReference valueOut) {
    bool ret = CSharpcommonPINVOKE.WindowsSystem_getRegistryStringValue(key, valueName, MeldanixStringReference.getNativePtr(valueOut));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
