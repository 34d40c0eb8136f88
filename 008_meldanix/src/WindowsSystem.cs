/*
 * Forwards a set of static queries to native entry points in CommonCSharpPINVOKE. After each
 * native call, the method checks SWIGPendingException and rethrows whatever the native side
 * recorded, so a failed call throws rather than returning its value. String results are turned
 * into managed strings through MeldanixStringHelper. Output strings travel as
 * MeldanixStringReference native pointers. Instances only wrap a native object, which Dispose or
 * the finalizer deletes when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace meldanix {

  public class WindowsSystem : IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// When true, Dispose deletes the native object. The flag is cleared before the delete, so a
    /// second Dispose or the finalizer cannot delete it twice.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// cMemoryOwn decides whether this wrapper is responsible for deleting the native object.
    /// </summary>
    internal WindowsSystem(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(WindowsSystem obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Cleans up if the caller never called Dispose. Dispose suppresses finalization, so the
    /// cleanup runs at most once through this path.
    /// </summary>
    ~WindowsSystem() {
      Dispose();
    }

    public virtual void Dispose() {
      // The lock on the instance stops two concurrent Dispose calls from both reaching the delete.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            CommonCSharpPINVOKE.delete_WindowsSystem(swigCPtr);
          }
          // Resetting the handle to zero makes every later Dispose skip the native work.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Runs even when the handle was already zero, so a disposed wrapper never reaches the
        // finalizer.
        GC.SuppressFinalize(this);
      }
    }

    public static bool isThisWow64Process() {
      bool ret = CommonCSharpPINVOKE.WindowsSystem_isThisWow64Process();
      // The pending exception must be checked right after the native call, because the native side
      // records its error there instead of throwing across the boundary.
      if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static string getWindowsDirectory() {
      // The native string result is converted to a managed string before the pending-exception
      // check, so a recorded error still throws afterward.
      string ret = MeldanixStringHelper.newMeldanixStringHelper(CommonCSharpPINVOKE.WindowsSystem_getWindowsDirectory(), true).ToString();
      if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static string getWindowsSystemDirectory(bool checkWow64) {
      string ret = MeldanixStringHelper.newMeldanixStringHelper(CommonCSharpPINVOKE.WindowsSystem_getWindowsSystemDirectory__SWIG_0(checkWow64), true).ToString();
      if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// This overload calls its own native entry point, so whatever value it uses for checkWow64 is
    /// decided natively, not here.
    /// </summary>
    public static string getWindowsSystemDirectory() {
      string ret = MeldanixStringHelper.newMeldanixStringHelper(CommonCSharpPINVOKE.WindowsSystem_getWindowsSystemDirectory__SWIG_1(), true).ToString();
      if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static string getUserDesktopDirectory() {
      string ret = MeldanixStringHelper.newMeldanixStringHelper(CommonCSharpPINVOKE.WindowsSystem_getUserDesktopDirectory(), true).ToString();
      if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static string getProgramFilesDirectory() {
      string ret = MeldanixStringHelper.newMeldanixStringHelper(CommonCSharpPINVOKE.WindowsSystem_getProgramFilesDirectory(), true).ToString();
      if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool getUserPreferredLanguage(MeldanixStringReference language) {
      // The caller's object is passed by its native pointer, so the native side can write into it.
      // The native bool is returned unchanged.
      bool ret = CommonCSharpPINVOKE.WindowsSystem_getUserPreferredLanguage(MeldanixStringReference.getNativePtr(language));
      if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool getSystemLanguage(MeldanixStringReference language) {
      bool ret = CommonCSharpPINVOKE.WindowsSystem_getSystemLanguage(MeldanixStringReference.getNativePtr(language));
      if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool isMUISupported() {
      bool ret = CommonCSharpPINVOKE.WindowsSystem_isMUISupported();
      if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool launchVistaHelpPane(string helpKey) {
      bool ret = CommonCSharpPINVOKE.WindowsSystem_launchVistaHelpPane(helpKey);
      if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool isOsInSafeMode() {
      bool ret = CommonCSharpPINVOKE.WindowsSystem_isOsInSafeMode();
      if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static bool getRegistryStringValue(string key, string valueName, MeldanixStringReference valueOut) {
      // key and valueName go in as managed strings, and valueOut goes in by native pointer to
      // receive the result.
      bool ret = CommonCSharpPINVOKE.WindowsSystem_getRegistryStringValue(key, valueName, MeldanixStringReference.getNativePtr(valueOut));
      if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
