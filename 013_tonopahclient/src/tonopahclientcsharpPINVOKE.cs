/*
 * SWIG glue of the native Tonopah client module (tonopahclientcsharp): one DllImport per native entry point
 * that the tonopahclient wrappers call, the director connections of the four callback classes, and the
 * pending-exception callbacks that the native side raises.
 */
namespace tonopahclient {

/// <summary>
/// Static home of every import from the tonopahclientcsharp native library, plus the machinery that
/// turns native error reports into managed exceptions; all of its members are static or nested
/// types. Each import names its EntryPoint explicitly, so the C# method name can change freely, but
/// the EntryPoint string must match the exported symbol exactly or the first call fails with
/// EntryPointNotFoundException. The library itself is found lazily on the first call, so a missing
/// binary shows up then as DllNotFoundException.
/// </summary>
class tonopahclientcsharpPINVOKE {

  /// <summary>
  /// Receives error reports from native code. Its static constructor hands the library one function
  /// pointer per managed exception type. Each callback builds that exception, chains any exception
  /// already pending on the thread, and parks the result in SWIGPendingException, where it stays
  /// until someone calls Retrieve on the same thread.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// Signature of the eleven callbacks that carry only a message. The string parameter has no
    /// MarshalAs, so text from native code is converted with the runtime's default delegate string
    /// marshalling, not the LPWStr form that the imports below use.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    /// <summary>
    /// Signature of the three argument callbacks, which also carry the name of the offending
    /// parameter; registered through a separate native call from the eleven message-only ones.
    /// </summary>
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// Each callback is held in a static field so the delegate stays reachable for the life of the
    /// AppDomain; the marshaller does not keep a delegate alive after the registering call returns,
    /// and a collected delegate would leave native code holding a dead function pointer. Static
    /// initializers run in textual order before the static constructor body, so all fourteen fields
    /// are set before registration uses them.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionDelegate arithmeticDelegate = new ExceptionDelegate(SetPendingArithmeticException);
    static ExceptionDelegate divideByZeroDelegate = new ExceptionDelegate(SetPendingDivideByZeroException);
    static ExceptionDelegate indexOutOfRangeDelegate = new ExceptionDelegate(SetPendingIndexOutOfRangeException);
    static ExceptionDelegate invalidCastDelegate = new ExceptionDelegate(SetPendingInvalidCastException);
    static ExceptionDelegate invalidOperationDelegate = new ExceptionDelegate(SetPendingInvalidOperationException);
    /// <summary>
    /// The only target type here outside the System namespace itself: reports on this slot become
    /// System.IO.IOException.
    /// </summary>
    static ExceptionDelegate iODelegate = new ExceptionDelegate(SetPendingIOException);
    static ExceptionDelegate nullReferenceDelegate = new ExceptionDelegate(SetPendingNullReferenceException);
    static ExceptionDelegate outOfMemoryDelegate = new ExceptionDelegate(SetPendingOutOfMemoryException);
    static ExceptionDelegate overflowDelegate = new ExceptionDelegate(SetPendingOverflowException);
    static ExceptionDelegate systemDelegate = new ExceptionDelegate(SetPendingSystemException);
    /// <summary>
    /// The three argument callbacks use ExceptionArgumentDelegate and go to their own registration
    /// import, so they are kept apart from the eleven above.
    /// </summary>
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// Stores the eleven message-only callbacks natively. Position is the whole contract: native
    /// code knows each pointer only by its place in this list, so swapping two arguments here or in
    /// the static constructor's call would make an overflow report, for example, surface as a
    /// DivideByZeroException.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="SWIGRegisterExceptionCallbacks_tonopahclientcsharp")]
    public static extern void SWIGRegisterExceptionCallbacks_tonopahclientcsharp(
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
    /// The C# name says CallbacksArgument while the EntryPoint says ArgumentCallbacks; only the
    /// EntryPoint string binds to the native symbol, so the method may be renamed but the
    /// EntryPoint must not change.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_tonopahclientcsharp")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_tonopahclientcsharp(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Each SetPending method first calls Retrieve, which takes and clears whatever this thread
    /// already has pending, and passes it as the new exception's InnerException; clearing first is
    /// what keeps Set from reaching its FATAL branch. Example with no other thread pending: an
    /// IOException is pending and native code reports an arithmetic error, so Retrieve returns the
    /// IOException and drops the count from 1 to 0, then Set stores a new ArithmeticException
    /// wrapping it and raises the count back to 1.
    /// </summary>
    static void SetPendingApplicationException(string message) {
      SWIGPendingException.Set(new global::System.ApplicationException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// Same take-then-wrap order as the application callback above; only the exception type
    /// differs, and the message text comes from native code unchanged.
    /// </summary>
    static void SetPendingArithmeticException(string message) {
      SWIGPendingException.Set(new global::System.ArithmeticException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// Maps a native divide-by-zero report onto DivideByZeroException; the chaining and
    /// pending-slot rules are the same as for the other message-only callbacks.
    /// </summary>
    static void SetPendingDivideByZeroException(string message) {
      SWIGPendingException.Set(new global::System.DivideByZeroException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingIndexOutOfRangeException(string message) {
      SWIGPendingException.Set(new global::System.IndexOutOfRangeException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// Produces InvalidCastException; a previously pending exception, if any, ends up as its
    /// InnerException rather than being thrown on its own.
    /// </summary>
    static void SetPendingInvalidCastException(string message) {
      SWIGPendingException.Set(new global::System.InvalidCastException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingInvalidOperationException(string message) {
      SWIGPendingException.Set(new global::System.InvalidOperationException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// Chained like the others; an IOException built here is indistinguishable by type from one
    /// thrown by managed file code, so only the message and inner chain show its native origin.
    /// </summary>
    static void SetPendingIOException(string message) {
      SWIGPendingException.Set(new global::System.IO.IOException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingNullReferenceException(string message) {
      SWIGPendingException.Set(new global::System.NullReferenceException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// Builds an OutOfMemoryException object from the native message; it allocates a new exception
    /// like every callback here, so it reports a native failure rather than a managed allocation
    /// failure.
    /// </summary>
    static void SetPendingOutOfMemoryException(string message) {
      SWIGPendingException.Set(new global::System.OutOfMemoryException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingOverflowException(string message) {
      SWIGPendingException.Set(new global::System.OverflowException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// Catch-all SystemException for native errors that do not fit the more specific slots; it
    /// chains an earlier pending exception the same way.
    /// </summary>
    static void SetPendingSystemException(string message) {
      SWIGPendingException.Set(new global::System.SystemException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// ArgumentException is the only one of the three argument types with a constructor taking
    /// message, parameter name and inner exception together, so here the earlier pending exception
    /// survives intact as InnerException. Note the argument order: message first, then parameter
    /// name.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      SWIGPendingException.Set(new global::System.ArgumentException(message, paramName, e));
    }
    /// <summary>
    /// ArgumentNullException has no constructor taking parameter name, message and inner exception
    /// together, so an earlier pending exception is folded into the text and the object itself is
    /// dropped, losing its type and stack trace. Example: message "value missing" with a pending
    /// exception whose Message is "read failed" becomes "value missing Inner Exception: read
    /// failed". With nothing pending the message stays as it is.
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      // This constructor takes paramName first and message second, the reverse of
      // ArgumentException's order above; swapping them would put the message into ParamName.
      SWIGPendingException.Set(new global::System.ArgumentNullException(paramName, message));
    }
    /// <summary>
    /// Same text folding as the null case, for the same constructor reason. No actual value is
    /// supplied, so ActualValue on the resulting exception stays null.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      // paramName comes first here too; the two-string constructor of ArgumentOutOfRangeException
      // is (paramName, message).
      SWIGPendingException.Set(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once, when the first instance is created (the swigExceptionHelper field below does
    /// that), and registers all fourteen callbacks with the native library; until it has run,
    /// native code has nowhere to send error reports. If the library cannot be loaded, the import
    /// calls here throw and the type initializer fails with TypeInitializationException, so every
    /// later use of this nested type throws as well.
    /// </summary>
    static SWIGExceptionHelper() {
      // Passes the eleven message-only delegates in the exact order the native registration
      // function expects; the field initializers have already run, so none of them is null here.
      SWIGRegisterExceptionCallbacks_tonopahclientcsharp(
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

      // Registered after the first call; if that call throws, this one never runs and the type
      // initializer fails as a whole.
      SWIGRegisterExceptionCallbacksArgument_tonopahclientcsharp(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// The instance carries no state; creating it is what forces SWIGExceptionHelper's static
  /// constructor. Because it is a field initializer of the outer class, callback registration
  /// happens as part of the outer class's own type initialization.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Per-thread slot for at most one exception reported by native code, plus a process-wide count
  /// of how many threads currently hold one. Set fills the slot, Retrieve empties it and Pending
  /// tests it; a thread must Retrieve before it can Set again, or Set throws.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Each thread sees its own copy, so an error reported on one thread is never retrieved on
    /// another. The null initializer runs only on the thread that initializes the type, but null is
    /// also the default for every other thread, so all threads start with an empty slot.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
    /// <summary>
    /// Shared across threads, unlike the slot above: it counts pending exceptions over all threads
    /// and lets Pending and Retrieve skip the thread-static read while it is zero. It is changed
    /// only under exceptionsLock but read without it, so a nonzero value may belong to another
    /// thread, which is why the slot is checked as well.
    /// </summary>
    private static int numExceptionsPending = 0;
    /// <summary>
    /// Private lock object whose only job is to serialize the increment in Set and the decrement in
    /// Retrieve.
    /// </summary>
    private static global::System.Object exceptionsLock = new global::System.Object();

    /// <summary>
    /// True only when some thread has something pending and this thread's own slot is set; a count
    /// of 3 owed to other threads with an empty slot here still gives false. Reading it changes
    /// nothing, unlike Retrieve.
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
    /// Stores e as this thread's pending exception and adds one to the shared count. If the slot is
    /// already occupied it throws instead, before touching anything, so the earlier exception stays
    /// pending and the count is unchanged.
    /// </summary>
    public static void Set(global::System.Exception e) {
      if (pendingException != null)
        throw new global::System.ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      // The slot is written without the lock because it is per-thread; only the shared count needs
      // serializing.
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Takes this thread's pending exception and clears the slot, returning null when nothing is
    /// pending; two calls in a row give the exception, then null. The count is decremented only
    /// when something was actually taken, so the decrement pairs with the increment Set made.
    /// </summary>
    public static global::System.Exception Retrieve() {
      global::System.Exception e = null;
      // Cheap shared check first: while no thread has anything pending, the thread-static slot is
      // not read at all.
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
  /// An explicit static constructor, even an empty one, removes the beforefieldinit relaxation in
  /// C#, so the static field initializer above that registers the exception callbacks runs when the
  /// class is first used rather than at an earlier point the runtime may pick.
  /// </summary>
  static tonopahclientcsharpPINVOKE() {
  }


  /// <summary>
  /// Destroys the native object behind the handle. HandleRef keeps its Wrapper reachable until the
  /// call returns, so a finalizer on that wrapper cannot run against the same object mid-call; a
  /// HandleRef whose Handle is IntPtr.Zero passes a null pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_AddOnDataStore")]
  public static extern void delete_AddOnDataStore(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Constructors return the raw native pointer as IntPtr, not wrapped in a HandleRef, so nothing
  /// ties its lifetime to a managed object until some wrapper takes it. The __SWIG_0 and __SWIG_1
  /// suffixes give each overload its own exported symbol, because these C-style exports cannot be
  /// told apart by signature.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_AddOnDataStore__SWIG_0")]
  public static extern global::System.IntPtr new_AddOnDataStore__SWIG_0();

  /// <summary>
  /// The string is marshalled as a temporary null-terminated UTF-16 buffer because of LPWStr; a
  /// null string arrives as a null pointer and an empty string as a pointer to a lone terminator.
  /// Every string parameter in these imports carries the same LPWStr attribute, so the DllImport's
  /// default CharSet never applies.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_AddOnDataStore__SWIG_1")]
  public static extern global::System.IntPtr new_AddOnDataStore__SWIG_1([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  /// <summary>
  /// Each string becomes its own temporary buffer that the marshaller frees after the call, so
  /// native code must copy anything it wants to keep. The bool result uses the default 4-byte BOOL
  /// marshalling, where any nonzero value reads as true.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnDataStore_contains")]
  public static extern bool AddOnDataStore_contains(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// Returns IntPtr rather than string, so the marshaller neither converts nor frees the result;
  /// how to read the pointer and who releases it are settled outside this declaration.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnDataStore_getValue")]
  public static extern global::System.IntPtr AddOnDataStore_getValue(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// Three strings after the handle; all share the type string, so passing them in the wrong order
  /// compiles without complaint and only native behaviour reveals the mistake.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnDataStore_setValue")]
  public static extern bool AddOnDataStore_setValue(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg4);

  /// <summary>
  /// Same parameter shape as contains, two strings after the handle, but a different native symbol;
  /// nothing but the EntryPoint tells these two apart.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnDataStore_setValues")]
  public static extern bool AddOnDataStore_setValues(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// One-key form of remove. Which overload runs is fixed by the C# method called, not picked at
  /// run time from the argument values.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnDataStore_remove__SWIG_0")]
  public static extern bool AddOnDataStore_remove__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Two-key form; passing null as the second string sends a null pointer to this export and does
  /// not fall back to the one-key overload.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnDataStore_remove__SWIG_1")]
  public static extern bool AddOnDataStore_remove__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_AddOnDownloader")]
  public static extern void delete_AddOnDownloader(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes a string and two native objects by HandleRef. Each HandleRef keeps its wrapper alive
  /// only for the duration of this call, so if native code keeps those pointers, the wrappers must
  /// be kept reachable by other means for as long as it uses them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_AddOnDownloader")]
  public static extern global::System.IntPtr new_AddOnDownloader([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// Takes only the handle and returns nothing; any effect lands on the native downloader's own
  /// state, which later calls on the same handle then see.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnDownloader_ClearAllowedManifestTypes")]
  public static extern void AddOnDownloader_ClearAllowedManifestTypes(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// One string per call; together with the clear above, this is how the import list lets the set
  /// of manifest types be rebuilt, one entry at a time.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnDownloader_AddAllowedManifestType")]
  public static extern void AddOnDownloader_AddAllowedManifestType(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Has no return value, so any output can only land in the native object behind the second handle
  /// or in the downloader itself; the second object must already exist before the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnDownloader_GetCurrentPayloadList")]
  public static extern void AddOnDownloader_GetCurrentPayloadList(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Takes nothing but the handle, so what it works on is state already held by the downloader,
  /// which depends on the calls made on this handle before it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnDownloader_EvaluatePayloadListTargeting")]
  public static extern void AddOnDownloader_EvaluatePayloadListTargeting(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Identical managed signature to DownloadPayloadsViaMaster below; only the EntryPoint differs,
  /// so calling the wrong one compiles silently.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnDownloader_DownloadPayloadsViaMasterProxy")]
  public static extern bool AddOnDownloader_DownloadPayloadsViaMasterProxy(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// Same parameters as the proxy variant above: downloader handle, a second native object and one
  /// string, returning a 4-byte BOOL.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnDownloader_DownloadPayloadsViaMaster")]
  public static extern bool AddOnDownloader_DownloadPayloadsViaMaster(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// Like the two download imports above, plus a fourth native object by handle after the string;
  /// each handle's wrapper is kept alive only until this call returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnDownloader_DownloadSmartProxy")]
  public static extern bool AddOnDownloader_DownloadSmartProxy(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  /// <summary>
  /// Acts on the downloader's own state only; no path or options are passed across.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnDownloader_CleanupTransientCache")]
  public static extern void AddOnDownloader_CleanupTransientCache(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Overload that passes the flag explicitly; true crosses as 1 and false as 0 under default BOOL
  /// marshalling.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnDownloader_FlagDisableCleanupTransientCache__SWIG_0")]
  public static extern void AddOnDownloader_FlagDisableCleanupTransientCache__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Shorter overload with no bool argument; what value applies when it is omitted is decided
  /// natively, not here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnDownloader_FlagDisableCleanupTransientCache__SWIG_1")]
  public static extern void AddOnDownloader_FlagDisableCleanupTransientCache__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer with no conversion. The same getErrors and clearErrors pair appears on
  /// AddOnDownloader, CryptographicValidationUtility, DownloadManager and UrlProxyAgent, always in
  /// the same shape.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnDownloader_getErrors")]
  public static extern global::System.IntPtr AddOnDownloader_getErrors(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Clears error state on the native object; errors read earlier through getErrors are whatever
  /// the caller made of that pointer, so read before clearing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnDownloader_clearErrors")]
  public static extern void AddOnDownloader_clearErrors(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_AddOnDownloaderException")]
  public static extern void delete_AddOnDownloaderException(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Overload numbering does not follow argument count: __SWIG_0 takes a string, __SWIG_1 takes
  /// nothing, __SWIG_2 takes a handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_AddOnDownloaderException__SWIG_0")]
  public static extern global::System.IntPtr new_AddOnDownloaderException__SWIG_0([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  /// <summary>
  /// The no-argument constructor of this type, returning a raw native pointer like every
  /// constructor here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_AddOnDownloaderException__SWIG_1")]
  public static extern global::System.IntPtr new_AddOnDownloaderException__SWIG_1();

  /// <summary>
  /// Takes an existing native object by handle; that wrapper is kept alive only until the call
  /// returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_AddOnDownloaderException__SWIG_2")]
  public static extern global::System.IntPtr new_AddOnDownloaderException__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_AddOnPayload")]
  public static extern void delete_AddOnPayload(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The first AddOnPayload constructor; its second overload is declared at the end of this type's
  /// imports, and it is the suffix, not the position, that ties the two together.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_AddOnPayload__SWIG_0")]
  public static extern global::System.IntPtr new_AddOnPayload__SWIG_0();

  /// <summary>
  /// Takes only the handle and returns nothing, so it can only change the payload's own native
  /// state.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayload_clear")]
  public static extern void AddOnPayload_clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Each of the nine string setters from here to setTargetingLog has a matching getter further
  /// down that takes only the handle and returns IntPtr.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayload_setUuid")]
  public static extern void AddOnPayload_setUuid(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayload_setType")]
  public static extern void AddOnPayload_setType(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayload_setState")]
  public static extern void AddOnPayload_setState(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// A string setter like its neighbours; the path text is passed as UTF-16 without any validation
  /// on this side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayload_setContentDirectory")]
  public static extern void AddOnPayload_setContentDirectory(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayload_setApi")]
  public static extern void AddOnPayload_setApi(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Takes a string; nothing on the managed side checks its length or characters before it crosses.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayload_setHashHex")]
  public static extern void AddOnPayload_setHashHex(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayload_setUrl")]
  public static extern void AddOnPayload_setUrl(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// The string may be long; the marshaller copies it into a temporary UTF-16 buffer for this call
  /// and frees it afterwards.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayload_setTargetingXML")]
  public static extern void AddOnPayload_setTargetingXML(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayload_setTargetingLog")]
  public static extern void AddOnPayload_setTargetingLog(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Unlike the string setters it takes an int and returns an int; both cross as plain 32-bit
  /// signed values with no range check on this side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayload_setTargetingState")]
  public static extern int AddOnPayload_setTargetingState(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Getters return raw pointers with no conversion or freeing; the caller decides how to read
  /// them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayload_uuid")]
  public static extern global::System.IntPtr AddOnPayload_uuid(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayload_type")]
  public static extern global::System.IntPtr AddOnPayload_type(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayload_state")]
  public static extern global::System.IntPtr AddOnPayload_state(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayload_contentDirectory")]
  public static extern global::System.IntPtr AddOnPayload_contentDirectory(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayload_api")]
  public static extern global::System.IntPtr AddOnPayload_api(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayload_hashHex")]
  public static extern global::System.IntPtr AddOnPayload_hashHex(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayload_url")]
  public static extern global::System.IntPtr AddOnPayload_url(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayload_targetingXML")]
  public static extern global::System.IntPtr AddOnPayload_targetingXML(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayload_targetingLog")]
  public static extern global::System.IntPtr AddOnPayload_targetingLog(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the state as a plain 32-bit int, the counterpart of setTargetingState, rather than a
  /// pointer like the other getters.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayload_targetingState")]
  public static extern int AddOnPayload_targetingState(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Raw pointer like the getters; any text it refers to has to be read by the caller, since the
  /// marshaller does no conversion for IntPtr.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayload_toString")]
  public static extern global::System.IntPtr AddOnPayload_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Second AddOnPayload constructor, taking an existing native object by handle; placed apart from
  /// __SWIG_0 but in the same overload set.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_AddOnPayload__SWIG_1")]
  public static extern global::System.IntPtr new_AddOnPayload__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_AddOnPayloadList")]
  public static extern void delete_AddOnPayloadList(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a 32-bit unsigned count; values above 2147483647 do not fit an int, so converting to
  /// int needs a check.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayloadList_size")]
  public static extern uint AddOnPayloadList_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayloadList_clear")]
  public static extern void AddOnPayloadList_clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The index is a uint. A negative C# int will not convert without a cast, and an unchecked cast
  /// of -1 gives 4294967295; no range check happens on the managed side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayloadList_get__SWIG_0")]
  public static extern global::System.IntPtr AddOnPayloadList_get__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Takes the list and an item by handle; whether the list keeps the pointer or a copy is not
  /// expressed in this signature, so the item's wrapper is only guaranteed alive during the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayloadList_add")]
  public static extern void AddOnPayloadList_add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Same uint index rule as get: the value crosses as 32-bit unsigned with no managed-side range
  /// check.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayloadList_remove")]
  public static extern void AddOnPayloadList_remove(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Returns a signed int, unlike the uint index that get and remove take; a negative result cast
  /// unchecked to uint becomes a value above 2147483647, so range-check it before passing it on.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayloadList_indexOfUuid")]
  public static extern int AddOnPayloadList_indexOfUuid(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Same managed signature as add, list handle plus item handle; only the EntryPoint separates the
  /// two behaviours.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_AddOnPayloadList_insertOrUpdate")]
  public static extern void AddOnPayloadList_insertOrUpdate(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_AddOnPayloadList__SWIG_0")]
  public static extern global::System.IntPtr new_AddOnPayloadList__SWIG_0();

  /// <summary>
  /// Takes an existing native object by handle; a wrapper for any native type would satisfy the
  /// HandleRef parameter, so the type check happens only natively.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_AddOnPayloadList__SWIG_1")]
  public static extern global::System.IntPtr new_AddOnPayloadList__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_CacheSettings")]
  public static extern void delete_CacheSettings(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_CacheSettings")]
  public static extern global::System.IntPtr new_CacheSettings();

  /// <summary>
  /// Reading the flag takes two separate calls: this one reports whether a value exists and
  /// getAllowUsageData reports it, so a getter result of false alone does not show which case
  /// applies.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CacheSettings_allowUsageDataExists")]
  public static extern bool CacheSettings_allowUsageDataExists(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CacheSettings_getAllowUsageData")]
  public static extern bool CacheSettings_getAllowUsageData(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The bool argument is marshalled as a 4-byte BOOL: true becomes 1, false 0.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CacheSettings_setAllowUsageData")]
  public static extern void CacheSettings_setAllowUsageData(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_CryptographicValidationUtility")]
  public static extern void delete_CryptographicValidationUtility(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_CryptographicValidationUtility")]
  public static extern global::System.IntPtr new_CryptographicValidationUtility();

  /// <summary>
  /// LoadProtectedPublicKey has four exports in two pairs; in each pair the second drops the
  /// trailing int, so each callable arity has its own native symbol and the shorter form leaves
  /// that value to native code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CryptographicValidationUtility_LoadProtectedPublicKey__SWIG_0")]
  public static extern bool CryptographicValidationUtility_LoadProtectedPublicKey__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CryptographicValidationUtility_LoadProtectedPublicKey__SWIG_1")]
  public static extern bool CryptographicValidationUtility_LoadProtectedPublicKey__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// Carries a raw IntPtr, not a HandleRef: the runtime keeps no managed object alive for it during
  /// the call, so whatever it points at must stay valid until the call returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CryptographicValidationUtility_LoadProtectedPublicKey__SWIG_2")]
  public static extern bool CryptographicValidationUtility_LoadProtectedPublicKey__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, global::System.IntPtr jarg4, int jarg5);

  /// <summary>
  /// Same as __SWIG_2 without the trailing int; the raw pointer rule above applies here too.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CryptographicValidationUtility_LoadProtectedPublicKey__SWIG_3")]
  public static extern bool CryptographicValidationUtility_LoadProtectedPublicKey__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, global::System.IntPtr jarg4);

  /// <summary>
  /// Loads from text passed as a string, while the DER form below takes a native object by handle
  /// instead of a string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CryptographicValidationUtility_LoadPublicKeyFromPem")]
  public static extern bool CryptographicValidationUtility_LoadPublicKeyFromPem(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Input comes through a native object by handle rather than a string; its wrapper is kept alive
  /// only for this call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CryptographicValidationUtility_LoadPublicKeyFromDer")]
  public static extern bool CryptographicValidationUtility_LoadPublicKeyFromDer(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// VerifyXmlSignature has four exports: a string-only pair and a pair taking a handle first, each
  /// pair split by a trailing int present or absent.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CryptographicValidationUtility_VerifyXmlSignature__SWIG_0")]
  public static extern bool CryptographicValidationUtility_VerifyXmlSignature__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CryptographicValidationUtility_VerifyXmlSignature__SWIG_1")]
  public static extern bool CryptographicValidationUtility_VerifyXmlSignature__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Handle-plus-string variant; the handle's wrapper is kept alive only until the call returns, as
  /// with every HandleRef here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CryptographicValidationUtility_VerifyXmlSignature__SWIG_2")]
  public static extern bool CryptographicValidationUtility_VerifyXmlSignature__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CryptographicValidationUtility_VerifyXmlSignature__SWIG_3")]
  public static extern bool CryptographicValidationUtility_VerifyXmlSignature__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// VerifyFileSignature comes in four forms: a string followed by a handle and a uint, or two
  /// strings, each with and without a trailing int. The uint crosses as 32-bit unsigned with no
  /// check here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CryptographicValidationUtility_VerifyFileSignature__SWIG_0")]
  public static extern bool CryptographicValidationUtility_VerifyFileSignature__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, uint jarg4, int jarg5);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CryptographicValidationUtility_VerifyFileSignature__SWIG_1")]
  public static extern bool CryptographicValidationUtility_VerifyFileSignature__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, uint jarg4);

  /// <summary>
  /// Two-string form with the trailing int; both strings are separate temporary UTF-16 buffers.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CryptographicValidationUtility_VerifyFileSignature__SWIG_2")]
  public static extern bool CryptographicValidationUtility_VerifyFileSignature__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CryptographicValidationUtility_VerifyFileSignature__SWIG_3")]
  public static extern bool CryptographicValidationUtility_VerifyFileSignature__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// Two handle-plus-uint groups and a trailing int; the __SWIG_1 form below drops only that int.
  /// Each uint crosses unchecked, so a negative int cast in becomes a value above 2147483647.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CryptographicValidationUtility_VerifySignature__SWIG_0")]
  public static extern bool CryptographicValidationUtility_VerifySignature__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, uint jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, uint jarg5, int jarg6);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CryptographicValidationUtility_VerifySignature__SWIG_1")]
  public static extern bool CryptographicValidationUtility_VerifySignature__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, uint jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, uint jarg5);

  /// <summary>
  /// Same parameter shape as VerifyFileSignature __SWIG_0, string, handle, uint, int, but a
  /// different native symbol; mixing the two compiles silently.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CryptographicValidationUtility_VerifyFileHash__SWIG_0")]
  public static extern bool CryptographicValidationUtility_VerifyFileHash__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, uint jarg4, int jarg5);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CryptographicValidationUtility_VerifyFileHash__SWIG_1")]
  public static extern bool CryptographicValidationUtility_VerifyFileHash__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, uint jarg4);

  /// <summary>
  /// Takes a string and a native object by handle and returns a 4-byte BOOL; the second object's
  /// wrapper must exist and stay alive for the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CryptographicValidationUtility_hex2bin")]
  public static extern bool CryptographicValidationUtility_hex2bin(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// Raw-pointer error accessor of the validation utility, same shape as on the downloader.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CryptographicValidationUtility_getErrors")]
  public static extern global::System.IntPtr CryptographicValidationUtility_getErrors(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CryptographicValidationUtility_clearErrors")]
  public static extern void CryptographicValidationUtility_clearErrors(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Declared after the error accessors rather than beside the other key loaders, but it is an
  /// ordinary import; declaration order has no effect on binding.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_CryptographicValidationUtility_LoadProtectedPublicKeyFromPem")]
  public static extern bool CryptographicValidationUtility_LoadProtectedPublicKeyFromPem(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_DownloadManager")]
  public static extern void delete_DownloadManager(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_DownloadManager")]
  public static extern global::System.IntPtr new_DownloadManager();

  /// <summary>
  /// Takes a native object by handle and two strings; the strings share one type, so their order is
  /// checked only by native behaviour.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_DownloadManager_downloadToFile")]
  public static extern bool DownloadManager_downloadToFile(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg4);

  /// <summary>
  /// downloadToString has two forms, with and without the trailing uint; the shorter one leaves
  /// that value to native code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_DownloadManager_downloadToString__SWIG_0")]
  public static extern global::System.IntPtr DownloadManager_downloadToString__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, uint jarg3);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_DownloadManager_downloadToString__SWIG_1")]
  public static extern global::System.IntPtr DownloadManager_downloadToString__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// downloadAndValidateXml has four exports: handle and string with or without a uint, and the
  /// same with an extra handle before that uint.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_DownloadManager_downloadAndValidateXml__SWIG_0")]
  public static extern global::System.IntPtr DownloadManager_downloadAndValidateXml__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, uint jarg4);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_DownloadManager_downloadAndValidateXml__SWIG_1")]
  public static extern global::System.IntPtr DownloadManager_downloadAndValidateXml__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// The longest form: two native objects by handle, a string and a uint; both wrappers are kept
  /// alive only until the call returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_DownloadManager_downloadAndValidateXml__SWIG_2")]
  public static extern global::System.IntPtr DownloadManager_downloadAndValidateXml__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, uint jarg5);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_DownloadManager_downloadAndValidateXml__SWIG_3")]
  public static extern global::System.IntPtr DownloadManager_downloadAndValidateXml__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  /// <summary>
  /// Takes no input beyond the handle, so the value it returns must come from state on the native
  /// object, which every earlier call on the same handle can change.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_DownloadManager_lastResult")]
  public static extern int DownloadManager_lastResult(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Raw pointer, same shape as the other getErrors imports.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_DownloadManager_getErrors")]
  public static extern global::System.IntPtr DownloadManager_getErrors(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_DownloadManager_clearErrors")]
  public static extern void DownloadManager_clearErrors(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_IAddOnAssistant")]
  public static extern void delete_IAddOnAssistant(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Constructors of director-capable types return a raw pointer like any other; connecting managed
  /// overrides is a separate step through director_connect below.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_IAddOnAssistant__SWIG_0")]
  public static extern global::System.IntPtr new_IAddOnAssistant__SWIG_0();

  /// <summary>
  /// The SwigExplicit entry is the non-virtual counterpart of the entry that follows it; in SWIG's
  /// director scheme it runs the native base implementation without dispatching back to a managed
  /// override, which is what stops an override that defers to its base from calling itself forever.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_IAddOnAssistant_isUrlAcceptableSwigExplicitIAddOnAssistant")]
  public static extern bool IAddOnAssistant_isUrlAcceptableSwigExplicitIAddOnAssistant(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// The plain entry dispatches virtually, so for a connected director object it can reach a
  /// managed override through the delegates given to director_connect.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_IAddOnAssistant_isUrlAcceptable")]
  public static extern bool IAddOnAssistant_isUrlAcceptable(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// Non-virtual base call for isApiCompatible; takes a second native object by handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_IAddOnAssistant_isApiCompatibleSwigExplicitIAddOnAssistant")]
  public static extern bool IAddOnAssistant_isApiCompatibleSwigExplicitIAddOnAssistant(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_IAddOnAssistant_isApiCompatible")]
  public static extern bool IAddOnAssistant_isApiCompatible(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Non-virtual base call for isAlreadyDownloaded, same pairing rule as the other SwigExplicit
  /// entries.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_IAddOnAssistant_isAlreadyDownloadedSwigExplicitIAddOnAssistant")]
  public static extern bool IAddOnAssistant_isAlreadyDownloadedSwigExplicitIAddOnAssistant(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_IAddOnAssistant_isAlreadyDownloaded")]
  public static extern bool IAddOnAssistant_isAlreadyDownloaded(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Non-virtual base call for downloadPayload; takes two native objects by handle and a string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_IAddOnAssistant_downloadPayloadSwigExplicitIAddOnAssistant")]
  public static extern bool IAddOnAssistant_downloadPayloadSwigExplicitIAddOnAssistant(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_IAddOnAssistant_downloadPayload")]
  public static extern bool IAddOnAssistant_downloadPayload(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  /// <summary>
  /// Non-virtual base call for unzip, taking two strings; nothing on this side checks them as
  /// paths.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_IAddOnAssistant_unzipSwigExplicitIAddOnAssistant")]
  public static extern bool IAddOnAssistant_unzipSwigExplicitIAddOnAssistant(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_IAddOnAssistant_unzip")]
  public static extern bool IAddOnAssistant_unzip(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// Second constructor, taking an existing native object by handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_IAddOnAssistant__SWIG_1")]
  public static extern global::System.IntPtr new_IAddOnAssistant__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Hands native code one delegate per overridable method, five here for the five method pairs
  /// above; the marshaller does not keep these delegates alive after the call, so whatever passes
  /// them must keep them reachable as long as the native object may call back.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_IAddOnAssistant_director_connect")]
  public static extern void IAddOnAssistant_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, IAddOnAssistant.SwigDelegateIAddOnAssistant_0 jarg2, IAddOnAssistant.SwigDelegateIAddOnAssistant_1 jarg3, IAddOnAssistant.SwigDelegateIAddOnAssistant_2 jarg4, IAddOnAssistant.SwigDelegateIAddOnAssistant_3 jarg5, IAddOnAssistant.SwigDelegateIAddOnAssistant_4 jarg6);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_ICustomPropertyProvider")]
  public static extern void delete_ICustomPropertyProvider(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Non-virtual base call for getProperty; the last argument is a raw IntPtr, not a HandleRef, so
  /// nothing keeps a managed owner alive for it during the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_ICustomPropertyProvider_getPropertySwigExplicitICustomPropertyProvider")]
  public static extern void ICustomPropertyProvider_getPropertySwigExplicitICustomPropertyProvider(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3);

  /// <summary>
  /// Virtual entry for getProperty; same raw-pointer rule for its last argument.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_ICustomPropertyProvider_getProperty")]
  public static extern void ICustomPropertyProvider_getProperty(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_ICustomPropertyProvider__SWIG_0")]
  public static extern global::System.IntPtr new_ICustomPropertyProvider__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_ICustomPropertyProvider__SWIG_1")]
  public static extern global::System.IntPtr new_ICustomPropertyProvider__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Single delegate slot, matching the one method pair of this type; the delegate must be kept
  /// reachable by its owner after this call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_ICustomPropertyProvider_director_connect")]
  public static extern void ICustomPropertyProvider_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, ICustomPropertyProvider.SwigDelegateICustomPropertyProvider_0 jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_IDownloadObserver")]
  public static extern void delete_IDownloadObserver(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_IDownloadObserver__SWIG_0")]
  public static extern global::System.IntPtr new_IDownloadObserver__SWIG_0();

  /// <summary>
  /// Takes two doubles, passed as 64-bit IEEE values with NaN and infinities crossing unchanged,
  /// and returns a 32-bit int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_IDownloadObserver_handleProgressSwigExplicitIDownloadObserver")]
  public static extern int IDownloadObserver_handleProgressSwigExplicitIDownloadObserver(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3);

  /// <summary>
  /// Virtual form of handleProgress; for a connected director object this may run managed override
  /// code while native code waits.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_IDownloadObserver_handleProgress")]
  public static extern int IDownloadObserver_handleProgress(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3);

  /// <summary>
  /// Non-virtual base call for handleContentType, one string argument.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_IDownloadObserver_handleContentTypeSwigExplicitIDownloadObserver")]
  public static extern void IDownloadObserver_handleContentTypeSwigExplicitIDownloadObserver(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_IDownloadObserver_handleContentType")]
  public static extern void IDownloadObserver_handleContentType(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Non-virtual base call for handleEffectiveUrl, one string argument.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_IDownloadObserver_handleEffectiveUrlSwigExplicitIDownloadObserver")]
  public static extern void IDownloadObserver_handleEffectiveUrlSwigExplicitIDownloadObserver(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_IDownloadObserver_handleEffectiveUrl")]
  public static extern void IDownloadObserver_handleEffectiveUrl(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_IDownloadObserver__SWIG_1")]
  public static extern global::System.IntPtr new_IDownloadObserver__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Three delegate slots for the three overridable method pairs above; their position is the
  /// contract with native code, and the delegates must outlive this call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_IDownloadObserver_director_connect")]
  public static extern void IDownloadObserver_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, IDownloadObserver.SwigDelegateIDownloadObserver_0 jarg2, IDownloadObserver.SwigDelegateIDownloadObserver_1 jarg3, IDownloadObserver.SwigDelegateIDownloadObserver_2 jarg4);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_IUploadAssistant")]
  public static extern void delete_IUploadAssistant(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_IUploadAssistant__SWIG_0")]
  public static extern global::System.IntPtr new_IUploadAssistant__SWIG_0();

  /// <summary>
  /// Non-virtual base call for setPayloadValidation; its last argument is a raw pointer that must
  /// stay valid for the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_IUploadAssistant_setPayloadValidationSwigExplicitIUploadAssistant")]
  public static extern void IUploadAssistant_setPayloadValidationSwigExplicitIUploadAssistant(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_IUploadAssistant_setPayloadValidation")]
  public static extern void IUploadAssistant_setPayloadValidation(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_IUploadAssistant__SWIG_1")]
  public static extern global::System.IntPtr new_IUploadAssistant__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Single delegate slot for the one method pair of this type; keep the delegate reachable after
  /// connecting.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_IUploadAssistant_director_connect")]
  public static extern void IUploadAssistant_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, IUploadAssistant.SwigDelegateIUploadAssistant_0 jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_NetworkSettings")]
  public static extern void delete_NetworkSettings(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes no NetworkSettings handle, so it does not act on any object made by the constructors
  /// below; the same holds for useDirectConnection and useSystemProxy. The int crosses as a plain
  /// 32-bit value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_NetworkSettings_useManualProxy")]
  public static extern void NetworkSettings_useManualProxy([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg4);

  /// <summary>
  /// No arguments and no instance; it acts on nothing passed from the managed side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_NetworkSettings_useDirectConnection")]
  public static extern void NetworkSettings_useDirectConnection();

  /// <summary>
  /// Like useDirectConnection, an instance-less call with no arguments.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_NetworkSettings_useSystemProxy")]
  public static extern void NetworkSettings_useSystemProxy();

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_NetworkSettings__SWIG_0")]
  public static extern global::System.IntPtr new_NetworkSettings__SWIG_0();

  /// <summary>
  /// Takes an existing native object by handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_NetworkSettings__SWIG_1")]
  public static extern global::System.IntPtr new_NetworkSettings__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_PacketizeSettings")]
  public static extern void delete_PacketizeSettings(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_PacketizeSettings__SWIG_0")]
  public static extern global::System.IntPtr new_PacketizeSettings__SWIG_0();

  /// <summary>
  /// __SWIG_1 here and __SWIG_2 further down both take a single HandleRef, so their managed
  /// signatures are identical and only the symbol separates them; a HandleRef says nothing about
  /// which native type stands behind it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_PacketizeSettings__SWIG_1")]
  public static extern global::System.IntPtr new_PacketizeSettings__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// uint argument, 32-bit unsigned; a negative int cast in unchecked arrives as a value above
  /// 2147483647.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_PacketizeSettings_setMaximumPacketSize")]
  public static extern void PacketizeSettings_setMaximumPacketSize(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  /// <summary>
  /// double argument passed as a 64-bit IEEE value; no range or NaN check happens here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_PacketizeSettings_setCompressionRatioEstimate")]
  public static extern void PacketizeSettings_setCompressionRatioEstimate(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_PacketizeSettings_setCompressionRetryFactor")]
  public static extern void PacketizeSettings_setCompressionRetryFactor(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  /// <summary>
  /// Another uint setter, same 32-bit unsigned rule as setMaximumPacketSize.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_PacketizeSettings_setMaxExceptionDataSize")]
  public static extern void PacketizeSettings_setMaxExceptionDataSize(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  /// <summary>
  /// bool crosses as a 4-byte BOOL, 1 for true and 0 for false.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_PacketizeSettings_setEnableProfiling")]
  public static extern void PacketizeSettings_setEnableProfiling(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_PacketizeSettings_setSavePacketFile")]
  public static extern void PacketizeSettings_setSavePacketFile(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Getters mirror the six setters above, returning uint, double and bool by value rather than
  /// pointers.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_PacketizeSettings_maximumPacketSize")]
  public static extern uint PacketizeSettings_maximumPacketSize(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_PacketizeSettings_compressionRatioEstimate")]
  public static extern double PacketizeSettings_compressionRatioEstimate(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_PacketizeSettings_compressionRetryFactor")]
  public static extern double PacketizeSettings_compressionRetryFactor(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_PacketizeSettings_maxExceptionDataSize")]
  public static extern uint PacketizeSettings_maxExceptionDataSize(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_PacketizeSettings_enableProfiling")]
  public static extern bool PacketizeSettings_enableProfiling(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_PacketizeSettings_savePacketFile")]
  public static extern bool PacketizeSettings_savePacketFile(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Equality and inequality are two separate exports, so on the managed side a != b is not
  /// computed as the negation of a == b; any agreement between them comes from native code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_PacketizeSettings_operatorEquals")]
  public static extern bool PacketizeSettings_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_PacketizeSettings_operatorNotEquals")]
  public static extern bool PacketizeSettings_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Returns a raw pointer, not a managed string; no conversion or freeing happens for it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_PacketizeSettings_toString")]
  public static extern global::System.IntPtr PacketizeSettings_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Declared last, apart from the other two constructors; see the note on __SWIG_1 about identical
  /// HandleRef signatures.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_PacketizeSettings__SWIG_2")]
  public static extern global::System.IntPtr new_PacketizeSettings__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_RMAUtility")]
  public static extern void delete_RMAUtility(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_RMAUtility")]
  public static extern global::System.IntPtr new_RMAUtility();

  /// <summary>
  /// getRMATipXml has three exports that differ by which positions hold a string and which a
  /// handle, not just by count; each returns a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_RMAUtility_getRMATipXml__SWIG_0")]
  public static extern global::System.IntPtr RMAUtility_getRMATipXml__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg4, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg5);

  /// <summary>
  /// Four handles and a string; every handle's wrapper is kept alive only for this call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_RMAUtility_getRMATipXml__SWIG_1")]
  public static extern global::System.IntPtr RMAUtility_getRMATipXml__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg5);

  /// <summary>
  /// String, two handles, then a string; the same argument count as __SWIG_0 but a different mix of
  /// types.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_RMAUtility_getRMATipXml__SWIG_2")]
  public static extern global::System.IntPtr RMAUtility_getRMATipXml__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg5);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_S3Settings")]
  public static extern void delete_S3Settings(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// S3Settings has this single constructor with no arguments, unlike the types here that also take
  /// an existing object by handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_S3Settings")]
  public static extern global::System.IntPtr new_S3Settings();

  /// <summary>
  /// Takes a string and returns a 4-byte BOOL; the text is copied into a temporary buffer freed
  /// after the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_S3Settings_importPolicyXml")]
  public static extern bool S3Settings_importPolicyXml(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// The eight string setters from here to setSignature each have a getter of the same name below,
  /// returning IntPtr.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_S3Settings_setUrl")]
  public static extern void S3Settings_setUrl(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_S3Settings_setKey")]
  public static extern void S3Settings_setKey(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_S3Settings_setAcl")]
  public static extern void S3Settings_setAcl(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_S3Settings_setContentType")]
  public static extern void S3Settings_setContentType(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_S3Settings_setBucket")]
  public static extern void S3Settings_setBucket(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_S3Settings_setAWSAccessKeyId")]
  public static extern void S3Settings_setAWSAccessKeyId(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_S3Settings_setPolicy")]
  public static extern void S3Settings_setPolicy(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_S3Settings_setSignature")]
  public static extern void S3Settings_setSignature(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Raw-pointer getter; the marshaller does not convert or free what it returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_S3Settings_url")]
  public static extern global::System.IntPtr S3Settings_url(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_S3Settings_key")]
  public static extern global::System.IntPtr S3Settings_key(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_S3Settings_acl")]
  public static extern global::System.IntPtr S3Settings_acl(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_S3Settings_contentType")]
  public static extern global::System.IntPtr S3Settings_contentType(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_S3Settings_bucket")]
  public static extern global::System.IntPtr S3Settings_bucket(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_S3Settings_AWSAccessKeyId")]
  public static extern global::System.IntPtr S3Settings_AWSAccessKeyId(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_S3Settings_policy")]
  public static extern global::System.IntPtr S3Settings_policy(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_S3Settings_signature")]
  public static extern global::System.IntPtr S3Settings_signature(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Separate equality and inequality exports again; their agreement rests on native code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_S3Settings_operatorEquals")]
  public static extern bool S3Settings_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_S3Settings_operatorNotEquals")]
  public static extern bool S3Settings_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_S3Settings_toString")]
  public static extern global::System.IntPtr S3Settings_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_SessionParameters")]
  public static extern void delete_SessionParameters(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes two strings; both share the type string, so their order is checked only natively.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_SessionParameters_add")]
  public static extern void SessionParameters_add(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_SessionParameters_remove")]
  public static extern void SessionParameters_remove(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_SessionParameters_clear")]
  public static extern void SessionParameters_clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a 4-byte BOOL and takes a raw IntPtr as its last argument; that pointer is passed by
  /// value and must stay valid for the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_SessionParameters_get")]
  public static extern bool SessionParameters_get(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3);

  /// <summary>
  /// 32-bit unsigned count; converting to int needs a check above 2147483647.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_SessionParameters_size")]
  public static extern uint SessionParameters_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns nothing; with both pointers passed by value, native code can only hand data back by
  /// writing to the memory they point at or to the native objects behind the handles.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_SessionParameters_getPair")]
  public static extern void SessionParameters_getPair(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.IntPtr jarg3, global::System.IntPtr jarg4);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_SessionParameters__SWIG_0")]
  public static extern global::System.IntPtr new_SessionParameters__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_SessionParameters__SWIG_1")]
  public static extern global::System.IntPtr new_SessionParameters__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_TrackingManager")]
  public static extern void delete_TrackingManager(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Four constructors numbered without regard to argument count: bool, none, string, then string
  /// plus bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_TrackingManager__SWIG_0")]
  public static extern global::System.IntPtr new_TrackingManager__SWIG_0(bool jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_TrackingManager__SWIG_1")]
  public static extern global::System.IntPtr new_TrackingManager__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_TrackingManager__SWIG_2")]
  public static extern global::System.IntPtr new_TrackingManager__SWIG_2([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_TrackingManager__SWIG_3")]
  public static extern global::System.IntPtr new_TrackingManager__SWIG_3([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, bool jarg2);

  /// <summary>
  /// Takes a second native object by handle and returns a 4-byte BOOL.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TrackingManager_packetize")]
  public static extern bool TrackingManager_packetize(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// packetizeAndUpload has three forms: one handle, two handles, and two handles plus a 64-bit
  /// long; each returns a 32-bit int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TrackingManager_packetizeAndUpload__SWIG_0")]
  public static extern int TrackingManager_packetizeAndUpload__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TrackingManager_packetizeAndUpload__SWIG_1")]
  public static extern int TrackingManager_packetizeAndUpload__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// The long crosses as a full 64-bit signed value, so the native parameter must be 64 bits wide
  /// too.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TrackingManager_packetizeAndUpload__SWIG_2")]
  public static extern int TrackingManager_packetizeAndUpload__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, long jarg4);

  /// <summary>
  /// packetizeAndWrite comes with and without a trailing long; the shorter form leaves that value
  /// to native code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TrackingManager_packetizeAndWrite__SWIG_0")]
  public static extern int TrackingManager_packetizeAndWrite__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TrackingManager_packetizeAndWrite__SWIG_1")]
  public static extern int TrackingManager_packetizeAndWrite__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, long jarg4);

  /// <summary>
  /// Takes one string and returns a 4-byte BOOL.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TrackingManager_import")]
  public static extern bool TrackingManager_import(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// uploadFailed and uploadSucceeded are separate queries, each its own export, so one being false
  /// does not by itself imply the other is true on this side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TrackingManager_uploadFailed")]
  public static extern bool TrackingManager_uploadFailed(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TrackingManager_uploadSucceeded")]
  public static extern bool TrackingManager_uploadSucceeded(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer to a native object; IntPtr carries no ownership, so whether it may be
  /// deleted is not expressed here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TrackingManager_uploadManager")]
  public static extern global::System.IntPtr TrackingManager_uploadManager(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TrackingManager_hasUploadedData")]
  public static extern bool TrackingManager_hasUploadedData(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TrackingManager_isQaMode")]
  public static extern bool TrackingManager_isQaMode(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes only the handle; its answer comes entirely from native state.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TrackingManager_shouldUploadDataNow")]
  public static extern bool TrackingManager_shouldUploadDataNow(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Raw-pointer getter; no conversion or freeing on return.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TrackingManager_getSystemId")]
  public static extern global::System.IntPtr TrackingManager_getSystemId(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes a second native object by handle and returns a 32-bit int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TrackingManager_uploadSinglePacket")]
  public static extern int TrackingManager_uploadSinglePacket(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_TrackingSession")]
  public static extern void delete_TrackingSession(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_TrackingSession__SWIG_0")]
  public static extern global::System.IntPtr new_TrackingSession__SWIG_0();

  /// <summary>
  /// Takes only the handle and returns a 4-byte BOOL; validity is judged natively.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TrackingSession_isValid")]
  public static extern bool TrackingSession_isValid(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TrackingSession_sessionID")]
  public static extern global::System.IntPtr TrackingSession_sessionID(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TrackingSession_creationTime")]
  public static extern global::System.IntPtr TrackingSession_creationTime(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The EntryPoint is TrackingSession__params with a double underscore; it must be copied exactly,
  /// since a single underscore would not resolve.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TrackingSession__params")]
  public static extern global::System.IntPtr TrackingSession__params(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes an existing native object by handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_TrackingSession__SWIG_1")]
  public static extern global::System.IntPtr new_TrackingSession__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_TrackingSessionList")]
  public static extern void delete_TrackingSessionList(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// 32-bit unsigned count, same conversion rule as the other size imports.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TrackingSessionList_size")]
  public static extern uint TrackingSessionList_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// uint index with no managed-side range check; the result is a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TrackingSessionList_get")]
  public static extern global::System.IntPtr TrackingSessionList_get(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  /// <summary>
  /// This list has no add or remove import, so from the managed side its contents can only be
  /// emptied; filling it happens natively.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TrackingSessionList_clear")]
  public static extern void TrackingSessionList_clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_TrackingSessionList__SWIG_0")]
  public static extern global::System.IntPtr new_TrackingSessionList__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_TrackingSessionList__SWIG_1")]
  public static extern global::System.IntPtr new_TrackingSessionList__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_UploadGlobalInfo")]
  public static extern void delete_UploadGlobalInfo(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes another native object by handle and returns a 4-byte BOOL.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_import")]
  public static extern bool UploadGlobalInfo_import(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// The 28 string setters from setSystemID to setNfsVersion each have a getter further down whose
  /// name starts lower-case, for example setOSString and osString; EntryPoint strings are
  /// case-sensitive, so the exact casing matters.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setSystemID")]
  public static extern void UploadGlobalInfo_setSystemID(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setBuildID")]
  public static extern void UploadGlobalInfo_setBuildID(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setT1Serial")]
  public static extern void UploadGlobalInfo_setT1Serial(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setT2Serial")]
  public static extern void UploadGlobalInfo_setT2Serial(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setT1Product")]
  public static extern void UploadGlobalInfo_setT1Product(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setT0Version")]
  public static extern void UploadGlobalInfo_setT0Version(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setOSString")]
  public static extern void UploadGlobalInfo_setOSString(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setOSName")]
  public static extern void UploadGlobalInfo_setOSName(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setCustomer")]
  public static extern void UploadGlobalInfo_setCustomer(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setVariant")]
  public static extern void UploadGlobalInfo_setVariant(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setPpid")]
  public static extern void UploadGlobalInfo_setPpid(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setWarrantyEndDate")]
  public static extern void UploadGlobalInfo_setWarrantyEndDate(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// The name is used as it stands; the string crosses unchecked, like the other setters.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setT208SysID")]
  public static extern void UploadGlobalInfo_setT208SysID(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setServerID")]
  public static extern void UploadGlobalInfo_setServerID(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setTimeZone")]
  public static extern void UploadGlobalInfo_setTimeZone(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setSystemMac")]
  public static extern void UploadGlobalInfo_setSystemMac(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setAlias")]
  public static extern void UploadGlobalInfo_setAlias(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setGroup")]
  public static extern void UploadGlobalInfo_setGroup(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setConfig")]
  public static extern void UploadGlobalInfo_setConfig(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setPhase")]
  public static extern void UploadGlobalInfo_setPhase(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setNodeName")]
  public static extern void UploadGlobalInfo_setNodeName(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// One more string setter; nothing here validates its content.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setCompanyName")]
  public static extern void UploadGlobalInfo_setCompanyName(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setFullAddress")]
  public static extern void UploadGlobalInfo_setFullAddress(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setRepairActivity")]
  public static extern void UploadGlobalInfo_setRepairActivity(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setRepairActivityDetail")]
  public static extern void UploadGlobalInfo_setRepairActivityDetail(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setDongleStatus")]
  public static extern void UploadGlobalInfo_setDongleStatus(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setNfsOS")]
  public static extern void UploadGlobalInfo_setNfsOS(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_setNfsVersion")]
  public static extern void UploadGlobalInfo_setNfsVersion(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Getters return raw pointers, one per setter above; none converts or frees what it returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_systemID")]
  public static extern global::System.IntPtr UploadGlobalInfo_systemID(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_buildID")]
  public static extern global::System.IntPtr UploadGlobalInfo_buildID(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_t1Serial")]
  public static extern global::System.IntPtr UploadGlobalInfo_t1Serial(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_t2Serial")]
  public static extern global::System.IntPtr UploadGlobalInfo_t2Serial(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_t1Product")]
  public static extern global::System.IntPtr UploadGlobalInfo_t1Product(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_t0Version")]
  public static extern global::System.IntPtr UploadGlobalInfo_t0Version(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_osString")]
  public static extern global::System.IntPtr UploadGlobalInfo_osString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_osName")]
  public static extern global::System.IntPtr UploadGlobalInfo_osName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_customer")]
  public static extern global::System.IntPtr UploadGlobalInfo_customer(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_variant")]
  public static extern global::System.IntPtr UploadGlobalInfo_variant(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_ppid")]
  public static extern global::System.IntPtr UploadGlobalInfo_ppid(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_warrantyEndDate")]
  public static extern global::System.IntPtr UploadGlobalInfo_warrantyEndDate(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_t208SysID")]
  public static extern global::System.IntPtr UploadGlobalInfo_t208SysID(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_serverID")]
  public static extern global::System.IntPtr UploadGlobalInfo_serverID(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_timeZone")]
  public static extern global::System.IntPtr UploadGlobalInfo_timeZone(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_systemMac")]
  public static extern global::System.IntPtr UploadGlobalInfo_systemMac(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_alias")]
  public static extern global::System.IntPtr UploadGlobalInfo_alias(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_group")]
  public static extern global::System.IntPtr UploadGlobalInfo_group(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_config")]
  public static extern global::System.IntPtr UploadGlobalInfo_config(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_phase")]
  public static extern global::System.IntPtr UploadGlobalInfo_phase(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_nodeName")]
  public static extern global::System.IntPtr UploadGlobalInfo_nodeName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_companyName")]
  public static extern global::System.IntPtr UploadGlobalInfo_companyName(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_fullAddress")]
  public static extern global::System.IntPtr UploadGlobalInfo_fullAddress(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_repairActivity")]
  public static extern global::System.IntPtr UploadGlobalInfo_repairActivity(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_repairActivityDetail")]
  public static extern global::System.IntPtr UploadGlobalInfo_repairActivityDetail(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_dongleStatus")]
  public static extern global::System.IntPtr UploadGlobalInfo_dongleStatus(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_nfsOS")]
  public static extern global::System.IntPtr UploadGlobalInfo_nfsOS(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_nfsVersion")]
  public static extern global::System.IntPtr UploadGlobalInfo_nfsVersion(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Separate equality and inequality exports, as for the other settings types.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_operatorEquals")]
  public static extern bool UploadGlobalInfo_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_operatorNotEquals")]
  public static extern bool UploadGlobalInfo_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Raw pointer result, not a managed string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadGlobalInfo_toString")]
  public static extern global::System.IntPtr UploadGlobalInfo_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_UploadGlobalInfo__SWIG_0")]
  public static extern global::System.IntPtr new_UploadGlobalInfo__SWIG_0();

  /// <summary>
  /// Takes an existing native object by handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_UploadGlobalInfo__SWIG_1")]
  public static extern global::System.IntPtr new_UploadGlobalInfo__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_UploadManager")]
  public static extern void delete_UploadManager(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Four constructors with the same bool, none, string, string-plus-bool pattern as
  /// TrackingManager's.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_UploadManager__SWIG_0")]
  public static extern global::System.IntPtr new_UploadManager__SWIG_0(bool jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_UploadManager__SWIG_1")]
  public static extern global::System.IntPtr new_UploadManager__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_UploadManager__SWIG_2")]
  public static extern global::System.IntPtr new_UploadManager__SWIG_2([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_UploadManager__SWIG_3")]
  public static extern global::System.IntPtr new_UploadManager__SWIG_3([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, bool jarg2);

  /// <summary>
  /// Takes a native object by handle and returns a raw pointer to what was created; ownership is
  /// not expressed in the signature.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_createSession")]
  public static extern global::System.IntPtr UploadManager_createSession(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Takes a string and returns a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_findSessionByID")]
  public static extern global::System.IntPtr UploadManager_findSessionByID(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// findSessions has six exports taking three, two, one, two, one and zero handles. __SWIG_1 and
  /// __SWIG_3 share the same managed signature, as do __SWIG_2 and __SWIG_4, so only the symbol
  /// chosen decides which native overload runs, and passing the wrong kind of object compiles
  /// silently.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_findSessions__SWIG_0")]
  public static extern global::System.IntPtr UploadManager_findSessions__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_findSessions__SWIG_1")]
  public static extern global::System.IntPtr UploadManager_findSessions__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_findSessions__SWIG_2")]
  public static extern global::System.IntPtr UploadManager_findSessions__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Two handles, the same managed signature as __SWIG_1; see the note on __SWIG_0.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_findSessions__SWIG_3")]
  public static extern global::System.IntPtr UploadManager_findSessions__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_findSessions__SWIG_4")]
  public static extern global::System.IntPtr UploadManager_findSessions__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Zero-argument form beyond the manager handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_findSessions__SWIG_5")]
  public static extern global::System.IntPtr UploadManager_findSessions__SWIG_5(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The setter takes a string; its getter below returns a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_setActiveSessionID")]
  public static extern void UploadManager_setActiveSessionID(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_getActiveSessionID")]
  public static extern global::System.IntPtr UploadManager_getActiveSessionID(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// cacheRecord has three forms: one handle, one string, or a long followed by a string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_cacheRecord__SWIG_0")]
  public static extern bool UploadManager_cacheRecord__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_cacheRecord__SWIG_1")]
  public static extern bool UploadManager_cacheRecord__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// The long crosses as a 64-bit signed value ahead of the string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_cacheRecord__SWIG_2")]
  public static extern bool UploadManager_cacheRecord__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, long jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// Returns a signed 32-bit int, unlike the uint sizes on the list types.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_getCachedSize")]
  public static extern int UploadManager_getCachedSize(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_uploadFailed")]
  public static extern bool UploadManager_uploadFailed(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a 64-bit signed value by value, with no pointer involved.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_getOldestCachedStamp")]
  public static extern long UploadManager_getOldestCachedStamp(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Same shape as AddOnDataStore's getValue, two strings in and a raw pointer out, but a different
  /// native symbol.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_getManagedStateValue")]
  public static extern global::System.IntPtr UploadManager_getManagedStateValue(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// Same shape as AddOnDataStore's setValue, three strings in and a BOOL out.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_setManagedStateValue")]
  public static extern bool UploadManager_setManagedStateValue(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg4);

  /// <summary>
  /// Two native objects by handle and a BOOL result.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_packetizeCache")]
  public static extern bool UploadManager_packetizeCache(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_doesCacheContainNonInternalRecords")]
  public static extern bool UploadManager_doesCacheContainNonInternalRecords(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// uploadPackets takes a handle and an int, plus an optional long in __SWIG_1; each returns a
  /// 32-bit int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_uploadPackets__SWIG_0")]
  public static extern int UploadManager_uploadPackets__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_uploadPackets__SWIG_1")]
  public static extern int UploadManager_uploadPackets__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3, long jarg4);

  /// <summary>
  /// The longest upload form: handle, int, long, int, uint. The __SWIG_1 form below drops the
  /// trailing uint.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_uploadPacketsMax__SWIG_0")]
  public static extern int UploadManager_uploadPacketsMax__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3, long jarg4, int jarg5, uint jarg6);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_uploadPacketsMax__SWIG_1")]
  public static extern int UploadManager_uploadPacketsMax__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, int jarg3, long jarg4, int jarg5);

  /// <summary>
  /// writePackets comes with and without a trailing long.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_writePackets__SWIG_0")]
  public static extern int UploadManager_writePackets__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_writePackets__SWIG_1")]
  public static extern int UploadManager_writePackets__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, long jarg4);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_import")]
  public static extern bool UploadManager_import(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_cleanupArchive")]
  public static extern bool UploadManager_cleanupArchive(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Two uint arguments, each 32-bit unsigned; a negative int cast in unchecked becomes a value
  /// above 2147483647.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_overflowProtectCache")]
  public static extern bool UploadManager_overflowProtectCache(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, uint jarg3);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_overflowProtectPackets")]
  public static extern bool UploadManager_overflowProtectPackets(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Hands the manager a native object by handle; HandleRef guarantees only that its wrapper
  /// survives this call, so if the manager keeps the pointer, the wrapper must be kept reachable
  /// separately.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_setAssistant")]
  public static extern void UploadManager_setAssistant(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// An int and a string in, a BOOL out.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_extractPacketGz")]
  public static extern bool UploadManager_extractPacketGz(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// Takes a string and returns a 32-bit int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_extractAllPayloadsToFolder")]
  public static extern int UploadManager_extractAllPayloadsToFolder(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Raw-pointer result, no conversion.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_getInfoString")]
  public static extern global::System.IntPtr UploadManager_getInfoString(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes only the handle and returns nothing; it changes native state alone.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UploadManager_clearTransientDbFlag")]
  public static extern void UploadManager_clearTransientDbFlag(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_UrlProxyAgent")]
  public static extern void delete_UrlProxyAgent(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes a string and a native object by handle; that object's wrapper is guaranteed alive only
  /// during construction.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_UrlProxyAgent")]
  public static extern global::System.IntPtr new_UrlProxyAgent([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// UuidToUrl and ProxyUrlToUrl each come with and without a trailing uint and return raw
  /// pointers.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UrlProxyAgent_UuidToUrl__SWIG_0")]
  public static extern global::System.IntPtr UrlProxyAgent_UuidToUrl__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, uint jarg4);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UrlProxyAgent_UuidToUrl__SWIG_1")]
  public static extern global::System.IntPtr UrlProxyAgent_UuidToUrl__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// Same parameter shape as UuidToUrl __SWIG_0; only the symbol differs.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UrlProxyAgent_ProxyUrlToUrl__SWIG_0")]
  public static extern global::System.IntPtr UrlProxyAgent_ProxyUrlToUrl__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, uint jarg4);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UrlProxyAgent_ProxyUrlToUrl__SWIG_1")]
  public static extern global::System.IntPtr UrlProxyAgent_ProxyUrlToUrl__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// Takes only the handle, so its value reflects native state left by earlier calls on the same
  /// agent.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UrlProxyAgent_lastResult")]
  public static extern int UrlProxyAgent_lastResult(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Two strings in, a raw pointer out.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UrlProxyAgent_testSubstitutions")]
  public static extern global::System.IntPtr UrlProxyAgent_testSubstitutions(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UrlProxyAgent_getErrors")]
  public static extern global::System.IntPtr UrlProxyAgent_getErrors(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_UrlProxyAgent_clearErrors")]
  public static extern void UrlProxyAgent_clearErrors(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_SysHelper")]
  public static extern void delete_SysHelper(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_SysHelper")]
  public static extern global::System.IntPtr new_SysHelper();

  /// <summary>
  /// getSystemXml drops one trailing uint per overload, from two down to none, giving three arities
  /// and three symbols.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_SysHelper_getSystemXml__SWIG_0")]
  public static extern global::System.IntPtr SysHelper_getSystemXml__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, uint jarg3, uint jarg4);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_SysHelper_getSystemXml__SWIG_1")]
  public static extern global::System.IntPtr SysHelper_getSystemXml__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, uint jarg3);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_SysHelper_getSystemXml__SWIG_2")]
  public static extern global::System.IntPtr SysHelper_getSystemXml__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_TargetingEvaluator")]
  public static extern void delete_TargetingEvaluator(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Two constructors: a bool plus a handle, or the bool alone.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_TargetingEvaluator__SWIG_0")]
  public static extern global::System.IntPtr new_TargetingEvaluator__SWIG_0(bool jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_TargetingEvaluator__SWIG_1")]
  public static extern global::System.IntPtr new_TargetingEvaluator__SWIG_1(bool jarg1);

  /// <summary>
  /// evaluateXML takes a string, plus a raw pointer in __SWIG_1; each returns a 32-bit int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TargetingEvaluator_evaluateXML__SWIG_0")]
  public static extern int TargetingEvaluator_evaluateXML__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// The last argument is a raw IntPtr that must stay valid until the call returns; nothing keeps a
  /// managed owner alive for it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TargetingEvaluator_evaluateXML__SWIG_1")]
  public static extern int TargetingEvaluator_evaluateXML__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3);

  /// <summary>
  /// Takes a string and returns a BOOL; the name is used as it stands.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TargetingEvaluator_loadSmbiosTable")]
  public static extern bool TargetingEvaluator_loadSmbiosTable(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_TimeStamp")]
  public static extern void delete_TimeStamp(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_TimeStamp__SWIG_0")]
  public static extern global::System.IntPtr new_TimeStamp__SWIG_0();

  /// <summary>
  /// Takes a 64-bit long. TimeStamp has four constructors: none, long, and two that each take one
  /// handle, which are therefore told apart only by symbol.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_TimeStamp__SWIG_1")]
  public static extern global::System.IntPtr new_TimeStamp__SWIG_1(long jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_TimeStamp__SWIG_2")]
  public static extern global::System.IntPtr new_TimeStamp__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes only the handle; the answer comes from native state.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TimeStamp_isInitialized")]
  public static extern bool TimeStamp_isInitialized(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Separate equality and inequality exports, so their agreement rests on native code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TimeStamp_operatorEquals")]
  public static extern bool TimeStamp_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TimeStamp_operatorNotEquals")]
  public static extern bool TimeStamp_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Takes no handle at all and returns a raw pointer; the same holds for getCurrentUTCTimeStamp
  /// and fromUnixTimeStamp.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TimeStamp_getCurrentTimeStamp")]
  public static extern global::System.IntPtr TimeStamp_getCurrentTimeStamp();

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TimeStamp_getCurrentUTCTimeStamp")]
  public static extern global::System.IntPtr TimeStamp_getCurrentUTCTimeStamp();

  /// <summary>
  /// Takes a handle and returns a raw pointer, not a value in place.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TimeStamp_toLocalTime")]
  public static extern global::System.IntPtr TimeStamp_toLocalTime(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a 64-bit signed value by value; the counterpart fromUnixTimeStamp below takes the same
  /// type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TimeStamp_getUnixTimeStamp")]
  public static extern long TimeStamp_getUnixTimeStamp(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Instance-less like getCurrentTimeStamp; the long crosses as 64 bits.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TimeStamp_fromUnixTimeStamp")]
  public static extern global::System.IntPtr TimeStamp_fromUnixTimeStamp(long jarg1);

  /// <summary>
  /// The second one-handle constructor; its managed signature matches __SWIG_2 exactly.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_TimeStamp__SWIG_3")]
  public static extern global::System.IntPtr new_TimeStamp__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_delete_TonopahClient")]
  public static extern void delete_TonopahClient(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The only constructor of this type, taking no arguments.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_new_TonopahClient")]
  public static extern global::System.IntPtr new_TonopahClient();

  /// <summary>
  /// Takes a string and a raw IntPtr and returns a BOOL; the pointer is passed by value and must
  /// remain valid for the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("tonopahclientcsharp", EntryPoint="CSharp_TonopahClient_getSetting")]
  public static extern bool TonopahClient_getSetting(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3);
}

}
