/*
 * SWIG glue of the native oswindows module: one DllImport per native entry point that the
 * oswindowscsharp wrappers call, and the pending-exception and string callbacks that the native side raises.
 */

namespace meldanix {

/// <summary>
/// Gathers every native entry point of the oswindowscsharp library behind one type, so the first
/// call to any member here runs the static field initializers below and registers the native
/// callbacks before that call reaches native code.
/// </summary>
class oswindowscsharpPINVOKE {

  /// <summary>
  /// Turns native error reports into managed exceptions: the native library gets one callback per
  /// exception kind, and each callback records its exception as pending on the calling thread
  /// rather than throwing it through the native frame.
  /// </summary>
  protected class SWIGExceptionHelper {

    public delegate void ExceptionDelegate(string message);
    /// <summary>
    /// Argument errors carry the parameter name as a second string; the plain kinds carry only the
    /// message text.
    /// </summary>
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// Each delegate sits in a static field so it stays reachable for as long as the native library
    /// holds the function pointer made from it; a collected delegate would leave that pointer
    /// pointing at nothing.
    /// </summary>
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

    /// <summary>
    /// Hands the eleven message-only callbacks to the native library; parameters are matched by
    /// position, so this order must match the native registration function exactly.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="SWIGRegisterExceptionCallbacks_oswindowscsharp")]
    public static extern void SWIGRegisterExceptionCallbacks_oswindowscsharp(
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

    /// <summary>
    /// The managed name puts Argument after Callbacks while the exported name puts it before, so
    /// only the EntryPoint string binds this declaration to the native function.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_oswindowscsharp")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_oswindowscsharp(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Retrieve empties this thread's slot first and the old exception becomes the inner one, so
    /// Set never meets a leftover: native errors A then B yield B with A as its inner exception.
    /// </summary>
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
    /// <summary>
    /// ArgumentException has a (message, paramName, innerException) constructor, so here the
    /// earlier pending exception is kept as a real inner exception.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      SWIGPendingException.Set(new global::System.ArgumentException(message, paramName, e));
    }
    /// <summary>
    /// The (paramName, message) constructor used here takes the name first and has no
    /// inner-exception slot, so an earlier pending exception survives only as text: message "path
    /// is null" with pending "disk busy" becomes "path is null Inner Exception: disk busy".
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentNullException(paramName, message));
    }
    /// <summary>
    /// Same handling as the null case: a retrieved earlier exception is folded into the message
    /// text, and the parameter name goes first in the constructor.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once, when SWIGExceptionHelper is first touched, which the field initializer below
    /// forces; both registrations have to finish before any native call that may report an error.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_oswindowscsharp(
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

      SWIGRegisterExceptionCallbacksArgument_oswindowscsharp(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// The instance itself is never used; creating it forces the nested static constructor to run as
  /// part of this class's own type initialization.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// One exception slot per thread for errors raised by native code, plus a count of slots in use
  /// across all threads that lets Pending and Retrieve skip the thread-static read when nothing is
  /// pending anywhere.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives every thread its own slot, so an error recorded on one thread is never
    /// seen or retrieved by another.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
    /// <summary>
    /// Shared by all threads; Set and Retrieve change it only inside exceptionsLock.
    /// </summary>
    private static int numExceptionsPending = 0;
    private static global::System.Object exceptionsLock = new global::System.Object();

    /// <summary>
    /// True only when the shared count is above zero and the current thread's own slot is set; a
    /// pending exception on some other thread alone gives false.
    /// </summary>
    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    /// <summary>
    /// Will not overwrite: if this thread still holds an unretrieved exception, it throws
    /// ApplicationException with the old one's text and e as inner, and e is not stored. Otherwise
    /// the slot is filled before the count rises.
    /// </summary>
    public static void Set(global::System.Exception e) {
      if (pendingException != null)
        throw new global::System.ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Hands back this thread's pending exception once, emptying the slot and lowering the shared
    /// count; returns null when nothing is pending here, even if other threads hold one.
    /// </summary>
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

  /// <summary>
  /// Lets native code produce managed strings: it calls CreateString with native text, the
  /// marshaler converts that text to a .NET string on entry, and the result is marshaled back on
  /// return.
  /// </summary>
  protected class SWIGStringHelper {

    public delegate string SWIGStringDelegate(string message);
    /// <summary>
    /// Kept in a static field for the same reason as the exception delegates, since the native
    /// library keeps a pointer to it.
    /// </summary>
    static SWIGStringDelegate stringDelegate = new SWIGStringDelegate(CreateString);

    [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="SWIGRegisterStringCallback_oswindowscsharp")]
    public static extern void SWIGRegisterStringCallback_oswindowscsharp(SWIGStringDelegate stringDelegate);

    /// <summary>
    /// The marshaler does the conversion around the call, so the body only returns what it was
    /// given.
    /// </summary>
    static string CreateString(string cString) {
      return cString;
    }

    /// <summary>
    /// Registers the callback once, when SWIGStringHelper is first touched through the field
    /// initializer below.
    /// </summary>
    static SWIGStringHelper() {
      SWIGRegisterStringCallback_oswindowscsharp(stringDelegate);
    }
  }

  /// <summary>
  /// Exists only to force SWIGStringHelper's static constructor to run during this class's type
  /// initialization.
  /// </summary>
  static protected SWIGStringHelper swigStringHelper = new SWIGStringHelper();


  /// <summary>
  /// An explicit static constructor, even an empty one, makes the runtime run the static field
  /// initializers just before the class is first used rather than at a time of its choosing, so
  /// both helpers register before any native method here runs.
  /// </summary>
  static oswindowscsharpPINVOKE() {
  }


  /// <summary>
  /// Entries for each native type share one shape: new_ returns a pointer to a new native object,
  /// accessors take that object's handle, and delete_ frees it; a HandleRef keeps its managed owner
  /// alive until the call returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_delete_DiskDiagnosticEvent")]
  public static extern void delete_DiskDiagnosticEvent(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Builds the event from a handle to another native object rather than from plain values; the
  /// returned IntPtr is the address of the new native event.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_new_DiskDiagnosticEvent")]
  public static extern global::System.IntPtr new_DiskDiagnosticEvent(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes no object handle, so its result cannot depend on any one event's data.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_DiskDiagnosticEvent_queryParameters")]
  public static extern global::System.IntPtr DiskDiagnosticEvent_queryParameters();

  /// <summary>
  /// Default P/Invoke marshaling reads this bool as a 4-byte Win32 BOOL, any non-zero value meaning
  /// true.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_DiskDiagnosticEvent_passed")]
  public static extern bool DiskDiagnosticEvent_passed(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Object-valued fields come back as bare IntPtr values, not managed wrappers; the calling
  /// wrapper decides how to wrap them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_DiskDiagnosticEvent_dateTime")]
  public static extern global::System.IntPtr DiskDiagnosticEvent_dateTime(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_DiskDiagnosticEvent_diskFriendlyName")]
  public static extern global::System.IntPtr DiskDiagnosticEvent_diskFriendlyName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_DiskDiagnosticEvent_diskHardwareId")]
  public static extern global::System.IntPtr DiskDiagnosticEvent_diskHardwareId(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_DiskDiagnosticEvent_diskVolumeNames")]
  public static extern global::System.IntPtr DiskDiagnosticEvent_diskVolumeNames(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_delete_EventDateTime")]
  public static extern void delete_EventDateTime(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Like the other new_ entries, the result is an IntPtr to a native object that
  /// delete_EventDateTime frees.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_new_EventDateTime")]
  public static extern global::System.IntPtr new_EventDateTime(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_EventDateTime_meldanixDateTime")]
  public static extern global::System.IntPtr EventDateTime_meldanixDateTime(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Each date or time part is a separate unsigned 32-bit native call, so reading a full timestamp
  /// crosses the boundary six times.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_EventDateTime_year")]
  public static extern uint EventDateTime_year(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_EventDateTime_month")]
  public static extern uint EventDateTime_month(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_EventDateTime_day")]
  public static extern uint EventDateTime_day(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_EventDateTime_hour")]
  public static extern uint EventDateTime_hour(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_EventDateTime_minute")]
  public static extern uint EventDateTime_minute(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_EventDateTime_second")]
  public static extern uint EventDateTime_second(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_delete_MemoryDiagnosticEvent")]
  public static extern void delete_MemoryDiagnosticEvent(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_new_MemoryDiagnosticEvent")]
  public static extern global::System.IntPtr new_MemoryDiagnosticEvent(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Like its DiskDiagnosticEvent counterpart, this takes no handle and so reads nothing from a
  /// particular event.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_MemoryDiagnosticEvent_queryParameters")]
  public static extern global::System.IntPtr MemoryDiagnosticEvent_queryParameters();

  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_MemoryDiagnosticEvent_passed")]
  public static extern bool MemoryDiagnosticEvent_passed(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_MemoryDiagnosticEvent_dateTime")]
  public static extern global::System.IntPtr MemoryDiagnosticEvent_dateTime(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The duration and the three page counts below all come back as unsigned 32-bit values; their
  /// units are set on the native side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_MemoryDiagnosticEvent_testDuration")]
  public static extern uint MemoryDiagnosticEvent_testDuration(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_MemoryDiagnosticEvent_numberPagesTested")]
  public static extern uint MemoryDiagnosticEvent_numberPagesTested(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_MemoryDiagnosticEvent_numberPagesUntested")]
  public static extern uint MemoryDiagnosticEvent_numberPagesUntested(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_MemoryDiagnosticEvent_numberBadPages")]
  public static extern uint MemoryDiagnosticEvent_numberBadPages(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_delete_NetworkUtils")]
  public static extern void delete_NetworkUtils(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes no object handle. The string goes out as a null-terminated UTF-16 pointer, and a null
  /// string is passed as a null pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_NetworkUtils_displayNetworkPropertiesDialog")]
  public static extern bool NetworkUtils_displayNetworkPropertiesDialog([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_new_NetworkUtils")]
  public static extern global::System.IntPtr new_NetworkUtils();

  /// <summary>
  /// Uses the same wide-string marshaling as the dialog call; the bool result is read as a 4-byte
  /// BOOL.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_LaunchVistaHelp")]
  public static extern bool LaunchVistaHelp([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  /// <summary>
  /// A native constant read through a getter function, so each read is a separate native call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("oswindowscsharp", EntryPoint="CSharp_MELDANIX_MAX_PRINTABLE_CHAR_get")]
  public static extern int MELDANIX_MAX_PRINTABLE_CHAR_get();
}

}
