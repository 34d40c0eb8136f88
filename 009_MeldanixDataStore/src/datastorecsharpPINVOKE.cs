/*
 * The P/Invoke glue of the datastorecsharp module, in SWIG's generated form: one DllImport per native
 * entry point the wrappers call, the exception callbacks the native side raises through, and the
 * thread-local pending exception that every wrapper checks after its call.
 */
namespace Meldanix.DataStore {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Every member is static, and the class has no access modifier, so it is internal and only code in
/// this assembly can reach these entry points. Each extern resolves the "datastorecsharp" library
/// by name on its first call, using the runtime's platform naming rules, for example a .dll suffix
/// on Windows or a lib prefix and .so suffix on Linux. A missing library or export therefore
/// surfaces as DllNotFoundException or EntryPointNotFoundException at that call, not when the
/// assembly loads.
/// </summary>
class datastorecsharpPINVOKE {

  /// <summary>
  /// All of this helper's work happens in its static constructor, which hands four managed
  /// callbacks to the native library so native failures can become managed exceptions. It is
  /// protected, so only this class and its subclasses can reach it, and the single instance created
  /// below exists only to make that static constructor run.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// All four callbacks share this signature: the native side passes one string and gets nothing
    /// back. Each handler therefore records an exception instead of throwing it, and the wrapper
    /// throws it after the native call returns.
    /// </summary>
    public delegate void ExceptionDelegate(string message);

    /// <summary>
    /// The delegates are kept in static fields so they stay reachable for the life of the process.
    /// The native library holds function pointers to them after registration, and a delegate
    /// reclaimed by the garbage collector would leave those pointers dangling.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionDelegate databaseErrorDelegate = new ExceptionDelegate(SetPendingDatabaseError);
    static ExceptionDelegate databaseCorruptedDelegate = new ExceptionDelegate(SetPendingDatabaseCorrupted);
    static ExceptionDelegate databaseIOErrorDelegate = new ExceptionDelegate(SetPendingDatabaseIOError);

    /// <summary>
    /// The four delegates are matched by position, so the native side must read them in this order:
    /// application, database error, corrupted, I/O error. Swapping two arguments here would map
    /// native failures to the wrong managed exception types.
    /// </summary>
    [DllImport("datastorecsharp", EntryPoint="SWIGRegisterExceptionCallbacks_datastorecsharp")]
    public static extern void SWIGRegisterExceptionCallbacks_datastorecsharp(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate databaseErrorDelegate,
                                ExceptionDelegate databaseCorruptedDelegate,
                                ExceptionDelegate databaseIOErrorDelegate);

    /// <summary>
    /// This callback chains rather than replaces. Retrieve() runs while the constructor arguments
    /// are evaluated, before Set, so any exception already pending on this thread becomes the inner
    /// exception and the slot is empty again when Set checks it. Example: a DatabaseError is
    /// pending and this callback fires with "x". The result is one ApplicationException("x") whose
    /// InnerException is the DatabaseError, and Set does not reach its fatal throw.
    /// </summary>
    static void SetPendingApplicationException(string message) {
      SWIGPendingException.Set(new ApplicationException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// The three database callbacks differ only in the exception type they build; each is
    /// constructed from the message alone, with no inner exception.
    /// </summary>
    static void SetPendingDatabaseError(string message) {
      SetPendingFirst(new DatabaseError(message));
    }
    static void SetPendingDatabaseCorrupted(string message) {
      SetPendingFirst(new DatabaseCorrupted(message));
    }
    static void SetPendingDatabaseIOError(string message) {
      SetPendingFirst(new DatabaseIOError(message));
    }

    // A native call that fails more than once reports its first database error.
    static void SetPendingFirst(Exception e) {
      // Pending reads this thread's slot, so Set is not reached while this thread already holds an
      // exception, and Set's fatal throw cannot fire from this path. A later database callback
      // finds Pending true, and its exception is dropped.
      if (!SWIGPendingException.Pending) SWIGPendingException.Set(e);
    }

    /// <summary>
    /// This runs once, the first time SWIGExceptionHelper is used; constructing the instance for
    /// the swigExceptionHelper field below is that first use. Registration must happen before a
    /// native failure can be reported through the callbacks.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_datastorecsharp(applicationDelegate, databaseErrorDelegate, databaseCorruptedDelegate, databaseIOErrorDelegate);
    }
  }

  /// <summary>
  /// Creating this otherwise unused instance ties callback registration to the outer class's type
  /// initializer. The callbacks are therefore registered while datastorecsharpPINVOKE itself is
  /// being initialized, before the first of its extern methods runs.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Holds one exception per thread plus a process-wide count of filled slots. Every wrapper
  /// follows the same protocol: make the native call, check Pending, and if it is true throw what
  /// Retrieve returns. If a caller skips the check, the exception stays in the slot, and the next
  /// wrapper on that thread that does check throws it as though its own call had failed.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot. The = null initializer runs only on the thread
    /// that initializes the type, but other threads see the default null anyway, so the effect is
    /// the same.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// This counter is not thread-static: one count serves all threads, and it is changed only
    /// inside the lock on the class type. It lets Pending return false on the common path, when no
    /// thread has anything pending, without touching the thread-static slot.
    /// </summary>
    private static int numExceptionsPending = 0;

    public static bool Pending {
      get {
        bool pending = false;
        // Both tests must hold. Example: thread A has an exception pending, so the counter is 1.
        // Thread B passes the first test, but its own slot is null, so B gets false and does not
        // throw A's exception. The counter is read here without the lock, so it serves only as a
        // quick filter in front of the per-thread check.
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    public static void Set(Exception e) {
      // If this thread's slot is already full, Set throws before changing anything. The new
      // exception e travels as the inner exception, the earlier one appears only in the message
      // via its ToString(), and both the slot and the counter stay as they were.
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      // The lock on typeof(datastorecsharpPINVOKE) serializes the increment across threads. ++ on
      // a shared static int is a separate read, add and write, so two unlocked increments could
      // lose one; Retrieve takes the same lock for its decrement.
      lock(typeof(datastorecsharpPINVOKE)) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns null when nothing is pending for this thread, so callers can pass its result
    /// straight on, as SetPendingApplicationException does when building an inner exception.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      // The counter is checked first so that a thread with nothing pending anywhere returns
      // without reading its slot. The counter is lowered only when a non-null exception is
      // actually taken, which keeps it in step with the number of filled slots.
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          // The slot is cleared before returning, so a second Retrieve in a row returns null and
          // the same exception is never handed out twice.
          pendingException = null;
          // The decrement uses the same lock as the increment in Set, for the same reason: a lost
          // update would leave the counter too high or too low for every thread.
          lock(typeof(datastorecsharpPINVOKE)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  /// <summary>
  /// An explicit static constructor, even an empty one, keeps the runtime from marking the type
  /// beforefieldinit. Static field initializers, including swigExceptionHelper, then run exactly at
  /// the first access to a static member of this class, such as the first extern call.
  /// </summary>
  static datastorecsharpPINVOKE() {
  }

  /// <summary>
  /// In every group below, delete_X frees a native object, as LogKeyValue.Dispose does with
  /// delete_LogKeyValue, and new_X returns a raw pointer that the wrapper adopts. HandleRef
  /// parameters carry the wrapper's pointer and keep that wrapper reachable until the call returns,
  /// so its finalizer cannot free the object in the middle of the call.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_AppStateDataStore")]
  public static extern void delete_AppStateDataStore(HandleRef jarg1);

  /// <summary>
  /// The __SWIG_n suffix separates native functions that share a name, because each entry point
  /// needs a distinct exported symbol. Here _0 takes no argument, _1 a string and _2 a HandleRef.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_new_AppStateDataStore__SWIG_0")]
  public static extern IntPtr new_AppStateDataStore__SWIG_0();

  /// <summary>
  /// [MarshalAs(UnmanagedType.LPWStr)] passes the string as a null-terminated UTF-16 buffer that
  /// the marshaller allocates for the call and frees afterwards, so the native side has to copy the
  /// text if it keeps it. A null string arrives as a null pointer.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_new_AppStateDataStore__SWIG_1")]
  public static extern IntPtr new_AppStateDataStore__SWIG_1([MarshalAs(UnmanagedType.LPWStr)]string jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_new_AppStateDataStore__SWIG_2")]
  public static extern IntPtr new_AppStateDataStore__SWIG_2(HandleRef jarg1);

  /// <summary>
  /// Takes the target handle first and the source handle second, and returns an IntPtr that carries
  /// no ownership flag; the calling wrapper decides what to do with it.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_AppStateDataStore_operatorAssign")]
  public static extern IntPtr AppStateDataStore_operatorAssign(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Both create overloads are static on the native side: neither takes a handle, and each returns
  /// a pointer for the caller to wrap.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_AppStateDataStore_create__SWIG_0")]
  public static extern IntPtr AppStateDataStore_create__SWIG_0([MarshalAs(UnmanagedType.LPWStr)]string jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_AppStateDataStore_create__SWIG_1")]
  public static extern IntPtr AppStateDataStore_create__SWIG_1();

  /// <summary>
  /// bool return values and arguments use the default P/Invoke marshalling, a 4-byte Win32 BOOL in
  /// which any nonzero value reads as true, so the native exports must use a matching 4-byte type.
  /// insert _0 and _1 differ by one trailing string.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_AppStateDataStore_insert__SWIG_0")]
  public static extern bool AppStateDataStore_insert__SWIG_0(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2, [MarshalAs(UnmanagedType.LPWStr)]string jarg3, [MarshalAs(UnmanagedType.LPWStr)]string jarg4);

  [DllImport("datastorecsharp", EntryPoint="CSharp_AppStateDataStore_insert__SWIG_1")]
  public static extern bool AppStateDataStore_insert__SWIG_1(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2, [MarshalAs(UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// data, entryTime and group return pointers rather than strings, so whatever the native store
  /// returns arrives unconverted, and any conversion happens in the calling wrapper.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_AppStateDataStore_data")]
  public static extern IntPtr AppStateDataStore_data(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// contains, remove, close and isClosed each report their result only as a bool; a failure with a
  /// message can still arrive through the pending-exception callbacks.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_AppStateDataStore_contains")]
  public static extern bool AppStateDataStore_contains(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_AppStateDataStore_remove")]
  public static extern bool AppStateDataStore_remove(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_AppStateDataStore_close")]
  public static extern bool AppStateDataStore_close(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_AppStateDataStore_isClosed")]
  public static extern bool AppStateDataStore_isClosed(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_AppStateDataStore_entryTime")]
  public static extern IntPtr AppStateDataStore_entryTime(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_AppStateDataStore_group")]
  public static extern IntPtr AppStateDataStore_group(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// count returns a 32-bit signed int: _0 takes a string and _1 takes none. getItems follows the
  /// same overload pattern.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_AppStateDataStore_count__SWIG_0")]
  public static extern int AppStateDataStore_count__SWIG_0(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_AppStateDataStore_count__SWIG_1")]
  public static extern int AppStateDataStore_count__SWIG_1(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_AppStateDataStore_getItems__SWIG_0")]
  public static extern IntPtr AppStateDataStore_getItems__SWIG_0(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_AppStateDataStore_getItems__SWIG_1")]
  public static extern IntPtr AppStateDataStore_getItems__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// The second argument is a raw IntPtr rather than a HandleRef, so no managed object is kept
  /// alive through it for the duration of the call. GeneralDataStore and SoftwareDiagEventDataStore
  /// declare checkValidity with the same shape.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_AppStateDataStore_checkValidity")]
  public static extern bool AppStateDataStore_checkValidity(HandleRef jarg1, IntPtr jarg2);

  /// <summary>
  /// Each native exception type is declared with only a constructor taking one message string and a
  /// destructor; no accessor for the message appears here.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_CannotAccessClosedDatabaseException")]
  public static extern void delete_CannotAccessClosedDatabaseException(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_new_CannotAccessClosedDatabaseException")]
  public static extern IntPtr new_CannotAccessClosedDatabaseException([MarshalAs(UnmanagedType.LPWStr)]string jarg1);

  /// <summary>
  /// Apart from new_DataStoreSettings and delete_DataStoreSettings, the DataStoreSettings entry
  /// points take no handle, so none of them reads or writes a particular DataStoreSettings
  /// instance.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_DataStoreSettings")]
  public static extern void delete_DataStoreSettings(HandleRef jarg1);

  /// <summary>
  /// Each getter returns a raw pointer rather than a marshalled string, so the text must be
  /// converted in managed code after the call.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_DataStoreSettings_eventDataStoreFilePath")]
  public static extern IntPtr DataStoreSettings_eventDataStoreFilePath();

  [DllImport("datastorecsharp", EntryPoint="CSharp_DataStoreSettings_softwareDiagEventDataStoreFilePath")]
  public static extern IntPtr DataStoreSettings_softwareDiagEventDataStoreFilePath();

  [DllImport("datastorecsharp", EntryPoint="CSharp_DataStoreSettings_scriptletDataStoreFilePath")]
  public static extern IntPtr DataStoreSettings_scriptletDataStoreFilePath();

  [DllImport("datastorecsharp", EntryPoint="CSharp_DataStoreSettings_profilerDataStoreFilePath")]
  public static extern IntPtr DataStoreSettings_profilerDataStoreFilePath();

  [DllImport("datastorecsharp", EntryPoint="CSharp_DataStoreSettings_appStateDataStoreFilePath")]
  public static extern IntPtr DataStoreSettings_appStateDataStoreFilePath();

  [DllImport("datastorecsharp", EntryPoint="CSharp_DataStoreSettings_generalDataStoreFilePath")]
  public static extern IntPtr DataStoreSettings_generalDataStoreFilePath();

  /// <summary>
  /// The six setters take one wide string and return nothing, so a rejected path can reach managed
  /// code only through a pending exception.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_DataStoreSettings_setEventDataStorePath")]
  public static extern void DataStoreSettings_setEventDataStorePath([MarshalAs(UnmanagedType.LPWStr)]string jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_DataStoreSettings_setSoftwareDiagEventDataStorePath")]
  public static extern void DataStoreSettings_setSoftwareDiagEventDataStorePath([MarshalAs(UnmanagedType.LPWStr)]string jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_DataStoreSettings_setScriptletDataStorePath")]
  public static extern void DataStoreSettings_setScriptletDataStorePath([MarshalAs(UnmanagedType.LPWStr)]string jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_DataStoreSettings_setProfilerDataStorePath")]
  public static extern void DataStoreSettings_setProfilerDataStorePath([MarshalAs(UnmanagedType.LPWStr)]string jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_DataStoreSettings_setAppStateDataStorePath")]
  public static extern void DataStoreSettings_setAppStateDataStorePath([MarshalAs(UnmanagedType.LPWStr)]string jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_DataStoreSettings_setGeneralDataStorePath")]
  public static extern void DataStoreSettings_setGeneralDataStorePath([MarshalAs(UnmanagedType.LPWStr)]string jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_DataStoreSettings_eventDataStorePath")]
  public static extern IntPtr DataStoreSettings_eventDataStorePath();

  [DllImport("datastorecsharp", EntryPoint="CSharp_DataStoreSettings_softwareDiagEventDataStorePath")]
  public static extern IntPtr DataStoreSettings_softwareDiagEventDataStorePath();

  [DllImport("datastorecsharp", EntryPoint="CSharp_DataStoreSettings_scriptletDataStorePath")]
  public static extern IntPtr DataStoreSettings_scriptletDataStorePath();

  [DllImport("datastorecsharp", EntryPoint="CSharp_DataStoreSettings_profilerDataStorePath")]
  public static extern IntPtr DataStoreSettings_profilerDataStorePath();

  [DllImport("datastorecsharp", EntryPoint="CSharp_DataStoreSettings_appStateDataStorePath")]
  public static extern IntPtr DataStoreSettings_appStateDataStorePath();

  [DllImport("datastorecsharp", EntryPoint="CSharp_DataStoreSettings_generalDataStorePath")]
  public static extern IntPtr DataStoreSettings_generalDataStorePath();

  [DllImport("datastorecsharp", EntryPoint="CSharp_new_DataStoreSettings")]
  public static extern IntPtr new_DataStoreSettings();

  /// <summary>
  /// The list types (FixActionList, FixTransactionList, RunTransactionList, SessionList,
  /// SoftwareDiagnosticList, IssueList, GenericLogList) expose only delete, size and get, so
  /// managed code cannot add to or remove from them.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_FixActionList")]
  public static extern void delete_FixActionList(HandleRef jarg1);

  /// <summary>
  /// size returns a 32-bit unsigned count, and get takes an index of the same type, so a managed
  /// int index has to be cast and cannot carry a sign.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_FixActionList_size")]
  public static extern uint FixActionList_size(HandleRef jarg1);

  /// <summary>
  /// get returns a raw pointer to an element. Whether disposing the resulting wrapper frees it
  /// depends on the ownership flag that wrapper is given.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_FixActionList_get")]
  public static extern IntPtr FixActionList_get(HandleRef jarg1, uint jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_FixActionLog")]
  public static extern void delete_FixActionLog(HandleRef jarg1);

  /// <summary>
  /// Each log type that has fromDbRow takes one handle and returns a fresh pointer. Its id
  /// accessors return C# long, which is always 64 bits, so the native ids must be 64-bit as well.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_FixActionLog_fromDbRow")]
  public static extern IntPtr FixActionLog_fromDbRow(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_FixActionLog_fixActionId")]
  public static extern long FixActionLog_fixActionId(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_FixActionLog_sessionId")]
  public static extern long FixActionLog_sessionId(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_FixActionLog_fixState")]
  public static extern int FixActionLog_fixState(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_FixActionLog_fixTypeUuid")]
  public static extern IntPtr FixActionLog_fixTypeUuid(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_FixActionLog_fixSummary")]
  public static extern IntPtr FixActionLog_fixSummary(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_FixActionLog_fixResult")]
  public static extern IntPtr FixActionLog_fixResult(HandleRef jarg1);

  /// <summary>
  /// Timestamps from the log accessors come back as raw pointers. LogKeyValue.updateTimeStamp shows
  /// how such a pointer is wrapped: a TimeStamp built with false as its flag.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_FixActionLog_startTimeStamp")]
  public static extern IntPtr FixActionLog_startTimeStamp(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_FixActionLog_endTimeStamp")]
  public static extern IntPtr FixActionLog_endTimeStamp(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_FixTransactionList")]
  public static extern void delete_FixTransactionList(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_FixTransactionList_size")]
  public static extern uint FixTransactionList_size(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_FixTransactionList_get")]
  public static extern IntPtr FixTransactionList_get(HandleRef jarg1, uint jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_FixTransactionLog")]
  public static extern void delete_FixTransactionLog(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_FixTransactionLog_fromDbRow")]
  public static extern IntPtr FixTransactionLog_fromDbRow(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_FixTransactionLog_fixTransactionId")]
  public static extern long FixTransactionLog_fixTransactionId(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_FixTransactionLog_sessionId")]
  public static extern long FixTransactionLog_sessionId(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_FixTransactionLog_restorePointUuid")]
  public static extern IntPtr FixTransactionLog_restorePointUuid(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_FixTransactionLog_startTimeStamp")]
  public static extern IntPtr FixTransactionLog_startTimeStamp(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_FixTransactionLog_endTimeStamp")]
  public static extern IntPtr FixTransactionLog_endTimeStamp(HandleRef jarg1);

  /// <summary>
  /// GeneralDataStore_close returns void, while AppStateDataStore_close returns bool, so only the
  /// app state store reports the outcome of a close as a value.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_GeneralDataStore")]
  public static extern void delete_GeneralDataStore(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_new_GeneralDataStore__SWIG_0")]
  public static extern IntPtr new_GeneralDataStore__SWIG_0();

  [DllImport("datastorecsharp", EntryPoint="CSharp_new_GeneralDataStore__SWIG_1")]
  public static extern IntPtr new_GeneralDataStore__SWIG_1([MarshalAs(UnmanagedType.LPWStr)]string jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_GeneralDataStore_close")]
  public static extern void GeneralDataStore_close(HandleRef jarg1);

  /// <summary>
  /// getVersion returns a 32-bit int, and isInitialized a 4-byte BOOL.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_GeneralDataStore_getVersion")]
  public static extern int GeneralDataStore_getVersion(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_GeneralDataStore_isInitialized")]
  public static extern bool GeneralDataStore_isInitialized(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_GeneralDataStore_checkValidity")]
  public static extern bool GeneralDataStore_checkValidity(HandleRef jarg1, IntPtr jarg2);

  /// <summary>
  /// logOrUpdate passes the store handle and one more handle and returns a BOOL. getLogs _0 takes a
  /// second handle and _1 takes none; both return a pointer for the caller to wrap.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_GeneralDataStore_logOrUpdate")]
  public static extern bool GeneralDataStore_logOrUpdate(HandleRef jarg1, HandleRef jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_GeneralDataStore_getLogs__SWIG_0")]
  public static extern IntPtr GeneralDataStore_getLogs__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_GeneralDataStore_getLogs__SWIG_1")]
  public static extern IntPtr GeneralDataStore_getLogs__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// The database file path also comes back as a raw pointer, not as a marshalled string.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_GeneralDataStore_getDBFilePath")]
  public static extern IntPtr GeneralDataStore_getDBFilePath(HandleRef jarg1);

  /// <summary>
  /// LogKeyValueSet has a default constructor and one that takes another set's handle, and unlike
  /// the list types it also declares append, getKeyValue and updateKeyValue.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_LogKeyValueSet")]
  public static extern void delete_LogKeyValueSet(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_new_LogKeyValueSet__SWIG_0")]
  public static extern IntPtr new_LogKeyValueSet__SWIG_0();

  [DllImport("datastorecsharp", EntryPoint="CSharp_new_LogKeyValueSet__SWIG_1")]
  public static extern IntPtr new_LogKeyValueSet__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// As with AppStateDataStore, assignment takes the target handle and then the source handle, and
  /// returns an unowned IntPtr.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_LogKeyValueSet_operatorAssign")]
  public static extern IntPtr LogKeyValueSet_operatorAssign(HandleRef jarg1, HandleRef jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_LogKeyValueSet_size")]
  public static extern uint LogKeyValueSet_size(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_LogKeyValueSet_get__SWIG_0")]
  public static extern IntPtr LogKeyValueSet_get__SWIG_0(HandleRef jarg1, uint jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_LogKeyValueSet_append")]
  public static extern bool LogKeyValueSet_append(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The third argument is a raw IntPtr rather than a HandleRef, so the caller supplies a native
  /// address directly and no managed wrapper is kept alive by it for the call.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_LogKeyValueSet_getKeyValue")]
  public static extern bool LogKeyValueSet_getKeyValue(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2, IntPtr jarg3);

  /// <summary>
  /// updateKeyValue identifies the entry by its key string and passes the new value as a second
  /// wide string; the BOOL result is the only success signal besides a pending exception.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_LogKeyValueSet_updateKeyValue")]
  public static extern bool LogKeyValueSet_updateKeyValue(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2, [MarshalAs(UnmanagedType.LPWStr)]string jarg3);

  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_OutOfUniqueIdsException")]
  public static extern void delete_OutOfUniqueIdsException(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_new_OutOfUniqueIdsException")]
  public static extern IntPtr new_OutOfUniqueIdsException([MarshalAs(UnmanagedType.LPWStr)]string jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_RowDataMismatchException")]
  public static extern void delete_RowDataMismatchException(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_new_RowDataMismatchException")]
  public static extern IntPtr new_RowDataMismatchException([MarshalAs(UnmanagedType.LPWStr)]string jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_RunTransactionList")]
  public static extern void delete_RunTransactionList(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_RunTransactionList_size")]
  public static extern uint RunTransactionList_size(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_RunTransactionList_get")]
  public static extern IntPtr RunTransactionList_get(HandleRef jarg1, uint jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_RunTransactionLog")]
  public static extern void delete_RunTransactionLog(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_RunTransactionLog_fromDbRow")]
  public static extern IntPtr RunTransactionLog_fromDbRow(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_RunTransactionLog_runTransactionId")]
  public static extern long RunTransactionLog_runTransactionId(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_RunTransactionLog_sessionId")]
  public static extern long RunTransactionLog_sessionId(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_RunTransactionLog_startTimeStamp")]
  public static extern IntPtr RunTransactionLog_startTimeStamp(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_RunTransactionLog_endTimeStamp")]
  public static extern IntPtr RunTransactionLog_endTimeStamp(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_SessionList")]
  public static extern void delete_SessionList(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SessionList_size")]
  public static extern uint SessionList_size(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SessionList_get")]
  public static extern IntPtr SessionList_get(HandleRef jarg1, uint jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_SessionLog")]
  public static extern void delete_SessionLog(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SessionLog_fromDbRow")]
  public static extern IntPtr SessionLog_fromDbRow(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SessionLog_sessionId")]
  public static extern long SessionLog_sessionId(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SessionLog_startTimeStamp")]
  public static extern IntPtr SessionLog_startTimeStamp(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SessionLog_endTimeStamp")]
  public static extern IntPtr SessionLog_endTimeStamp(HandleRef jarg1);

  /// <summary>
  /// SoftwareDiagEventDataStore: every log*Finished call returns void, and every log*Started call
  /// except logFixActionStarted returns a BOOL.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_SoftwareDiagEventDataStore")]
  public static extern void delete_SoftwareDiagEventDataStore(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_new_SoftwareDiagEventDataStore__SWIG_0")]
  public static extern IntPtr new_SoftwareDiagEventDataStore__SWIG_0();

  [DllImport("datastorecsharp", EntryPoint="CSharp_new_SoftwareDiagEventDataStore__SWIG_1")]
  public static extern IntPtr new_SoftwareDiagEventDataStore__SWIG_1([MarshalAs(UnmanagedType.LPWStr)]string jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_close")]
  public static extern void SoftwareDiagEventDataStore_close(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getVersion")]
  public static extern int SoftwareDiagEventDataStore_getVersion(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_checkValidity")]
  public static extern bool SoftwareDiagEventDataStore_checkValidity(HandleRef jarg1, IntPtr jarg2);

  /// <summary>
  /// logSessionStarted takes only the store handle, while the later log calls each take at least
  /// one extra handle for the object they refer to.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_logSessionStarted")]
  public static extern bool SoftwareDiagEventDataStore_logSessionStarted(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_logSessionFinished")]
  public static extern void SoftwareDiagEventDataStore_logSessionFinished(HandleRef jarg1, HandleRef jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_logRunTransactionStarted")]
  public static extern bool SoftwareDiagEventDataStore_logRunTransactionStarted(HandleRef jarg1, HandleRef jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_logRunTransactionFinished")]
  public static extern void SoftwareDiagEventDataStore_logRunTransactionFinished(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// _0 adds a trailing wide string to the handles taken by _1; this is the same
  /// drop-the-last-argument pattern the numbered overloads below follow.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_logFixTransactionStarted__SWIG_0")]
  public static extern bool SoftwareDiagEventDataStore_logFixTransactionStarted__SWIG_0(HandleRef jarg1, HandleRef jarg2, [MarshalAs(UnmanagedType.LPWStr)]string jarg3);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_logFixTransactionStarted__SWIG_1")]
  public static extern bool SoftwareDiagEventDataStore_logFixTransactionStarted__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_logFixTransactionFinished")]
  public static extern void SoftwareDiagEventDataStore_logFixTransactionFinished(HandleRef jarg1, HandleRef jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_logSoftwareDiagnosticStarted")]
  public static extern bool SoftwareDiagEventDataStore_logSoftwareDiagnosticStarted(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, [MarshalAs(UnmanagedType.LPWStr)]string jarg4, [MarshalAs(UnmanagedType.LPWStr)]string jarg5);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_logSoftwareDiagnosticFinished")]
  public static extern void SoftwareDiagEventDataStore_logSoftwareDiagnosticFinished(HandleRef jarg1, HandleRef jarg2, [MarshalAs(UnmanagedType.LPWStr)]string jarg3);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_logIssue")]
  public static extern bool SoftwareDiagEventDataStore_logIssue(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, [MarshalAs(UnmanagedType.LPWStr)]string jarg4, [MarshalAs(UnmanagedType.LPWStr)]string jarg5);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_logFixAction")]
  public static extern bool SoftwareDiagEventDataStore_logFixAction(HandleRef jarg1, HandleRef jarg2, [MarshalAs(UnmanagedType.LPWStr)]string jarg3, [MarshalAs(UnmanagedType.LPWStr)]string jarg4);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_logFixActionStarted")]
  public static extern void SoftwareDiagEventDataStore_logFixActionStarted(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The third argument is a 32-bit signed int on both sides of the call, and the fourth is a wide
  /// string.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_logFixActionFinished")]
  public static extern void SoftwareDiagEventDataStore_logFixActionFinished(HandleRef jarg1, HandleRef jarg2, int jarg3, [MarshalAs(UnmanagedType.LPWStr)]string jarg4);

  /// <summary>
  /// The association calls return a BOOL. Issue and fix action are both passed as handles, while
  /// the restore point in associateRestorePointToFixTransaction is passed as a string.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_associateIssueToFixAction")]
  public static extern bool SoftwareDiagEventDataStore_associateIssueToFixAction(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_associateRestorePointToFixTransaction")]
  public static extern bool SoftwareDiagEventDataStore_associateRestorePointToFixTransaction(HandleRef jarg1, HandleRef jarg2, [MarshalAs(UnmanagedType.LPWStr)]string jarg3);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getLastSessionLog")]
  public static extern IntPtr SoftwareDiagEventDataStore_getLastSessionLog(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_sessionHasRunTransaction")]
  public static extern bool SoftwareDiagEventDataStore_sessionHasRunTransaction(HandleRef jarg1, HandleRef jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_sessionHasFixTransaction")]
  public static extern bool SoftwareDiagEventDataStore_sessionHasFixTransaction(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Restore points are always identified by a wide string here, never by a handle.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_restorePointHasFixTransaction")]
  public static extern bool SoftwareDiagEventDataStore_restorePointHasFixTransaction(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getRunTransactionBySession")]
  public static extern IntPtr SoftwareDiagEventDataStore_getRunTransactionBySession(HandleRef jarg1, HandleRef jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getFixTransactionBySession")]
  public static extern IntPtr SoftwareDiagEventDataStore_getFixTransactionBySession(HandleRef jarg1, HandleRef jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getFixTransactionByRestorePointUuid")]
  public static extern IntPtr SoftwareDiagEventDataStore_getFixTransactionByRestorePointUuid(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// The numbered overloads drop trailing arguments one at a time. For getSessions, _0 takes the
  /// store, two handles, a bool and an int; _1 drops the int; _2 drops the bool; _3 drops the
  /// second handle; and _4 keeps only the store. The getRunTransactionsByDate,
  /// getFixTransactionsByDate and getSoftwareDiagnosticsByDate groups below use the same five-step
  /// pattern.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getSessions__SWIG_0")]
  public static extern IntPtr SoftwareDiagEventDataStore_getSessions__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, bool jarg4, int jarg5);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getSessions__SWIG_1")]
  public static extern IntPtr SoftwareDiagEventDataStore_getSessions__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, bool jarg4);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getSessions__SWIG_2")]
  public static extern IntPtr SoftwareDiagEventDataStore_getSessions__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getSessions__SWIG_3")]
  public static extern IntPtr SoftwareDiagEventDataStore_getSessions__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getSessions__SWIG_4")]
  public static extern IntPtr SoftwareDiagEventDataStore_getSessions__SWIG_4(HandleRef jarg1);

  /// <summary>
  /// getSession takes a session id as a 64-bit long directly, whereas the other session lookups
  /// take a handle.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getSession")]
  public static extern IntPtr SoftwareDiagEventDataStore_getSession(HandleRef jarg1, long jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getRunTransactionsByDate__SWIG_0")]
  public static extern IntPtr SoftwareDiagEventDataStore_getRunTransactionsByDate__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, bool jarg4, int jarg5);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getRunTransactionsByDate__SWIG_1")]
  public static extern IntPtr SoftwareDiagEventDataStore_getRunTransactionsByDate__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, bool jarg4);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getRunTransactionsByDate__SWIG_2")]
  public static extern IntPtr SoftwareDiagEventDataStore_getRunTransactionsByDate__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getRunTransactionsByDate__SWIG_3")]
  public static extern IntPtr SoftwareDiagEventDataStore_getRunTransactionsByDate__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getRunTransactionsByDate__SWIG_4")]
  public static extern IntPtr SoftwareDiagEventDataStore_getRunTransactionsByDate__SWIG_4(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getFixTransactionsByDate__SWIG_0")]
  public static extern IntPtr SoftwareDiagEventDataStore_getFixTransactionsByDate__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, bool jarg4, int jarg5);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getFixTransactionsByDate__SWIG_1")]
  public static extern IntPtr SoftwareDiagEventDataStore_getFixTransactionsByDate__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, bool jarg4);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getFixTransactionsByDate__SWIG_2")]
  public static extern IntPtr SoftwareDiagEventDataStore_getFixTransactionsByDate__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getFixTransactionsByDate__SWIG_3")]
  public static extern IntPtr SoftwareDiagEventDataStore_getFixTransactionsByDate__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getFixTransactionsByDate__SWIG_4")]
  public static extern IntPtr SoftwareDiagEventDataStore_getFixTransactionsByDate__SWIG_4(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getSoftwareDiagnosticsByDate__SWIG_0")]
  public static extern IntPtr SoftwareDiagEventDataStore_getSoftwareDiagnosticsByDate__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, bool jarg4, int jarg5);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getSoftwareDiagnosticsByDate__SWIG_1")]
  public static extern IntPtr SoftwareDiagEventDataStore_getSoftwareDiagnosticsByDate__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, bool jarg4);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getSoftwareDiagnosticsByDate__SWIG_2")]
  public static extern IntPtr SoftwareDiagEventDataStore_getSoftwareDiagnosticsByDate__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getSoftwareDiagnosticsByDate__SWIG_3")]
  public static extern IntPtr SoftwareDiagEventDataStore_getSoftwareDiagnosticsByDate__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getSoftwareDiagnosticsByDate__SWIG_4")]
  public static extern IntPtr SoftwareDiagEventDataStore_getSoftwareDiagnosticsByDate__SWIG_4(HandleRef jarg1);

  /// <summary>
  /// The by-run-transaction, by-session, by-diagnostic and by-issue queries use a three-step
  /// version of the same pattern: _0 takes a handle, a bool and an int, _1 drops the int, and _2
  /// drops the bool.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getSoftwareDiagnosticsByRunTransaction__SWIG_0")]
  public static extern IntPtr SoftwareDiagEventDataStore_getSoftwareDiagnosticsByRunTransaction__SWIG_0(HandleRef jarg1, HandleRef jarg2, bool jarg3, int jarg4);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getSoftwareDiagnosticsByRunTransaction__SWIG_1")]
  public static extern IntPtr SoftwareDiagEventDataStore_getSoftwareDiagnosticsByRunTransaction__SWIG_1(HandleRef jarg1, HandleRef jarg2, bool jarg3);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getSoftwareDiagnosticsByRunTransaction__SWIG_2")]
  public static extern IntPtr SoftwareDiagEventDataStore_getSoftwareDiagnosticsByRunTransaction__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getIssuesBySession__SWIG_0")]
  public static extern IntPtr SoftwareDiagEventDataStore_getIssuesBySession__SWIG_0(HandleRef jarg1, HandleRef jarg2, bool jarg3, int jarg4);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getIssuesBySession__SWIG_1")]
  public static extern IntPtr SoftwareDiagEventDataStore_getIssuesBySession__SWIG_1(HandleRef jarg1, HandleRef jarg2, bool jarg3);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getIssuesBySession__SWIG_2")]
  public static extern IntPtr SoftwareDiagEventDataStore_getIssuesBySession__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getIssuesBySoftwareDiagnostic__SWIG_0")]
  public static extern IntPtr SoftwareDiagEventDataStore_getIssuesBySoftwareDiagnostic__SWIG_0(HandleRef jarg1, HandleRef jarg2, bool jarg3, int jarg4);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getIssuesBySoftwareDiagnostic__SWIG_1")]
  public static extern IntPtr SoftwareDiagEventDataStore_getIssuesBySoftwareDiagnostic__SWIG_1(HandleRef jarg1, HandleRef jarg2, bool jarg3);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getIssuesBySoftwareDiagnostic__SWIG_2")]
  public static extern IntPtr SoftwareDiagEventDataStore_getIssuesBySoftwareDiagnostic__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getFixActionsBySession__SWIG_0")]
  public static extern IntPtr SoftwareDiagEventDataStore_getFixActionsBySession__SWIG_0(HandleRef jarg1, HandleRef jarg2, bool jarg3, int jarg4);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getFixActionsBySession__SWIG_1")]
  public static extern IntPtr SoftwareDiagEventDataStore_getFixActionsBySession__SWIG_1(HandleRef jarg1, HandleRef jarg2, bool jarg3);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getFixActionsBySession__SWIG_2")]
  public static extern IntPtr SoftwareDiagEventDataStore_getFixActionsBySession__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getFixActionsByIssue__SWIG_0")]
  public static extern IntPtr SoftwareDiagEventDataStore_getFixActionsByIssue__SWIG_0(HandleRef jarg1, HandleRef jarg2, bool jarg3, int jarg4);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getFixActionsByIssue__SWIG_1")]
  public static extern IntPtr SoftwareDiagEventDataStore_getFixActionsByIssue__SWIG_1(HandleRef jarg1, HandleRef jarg2, bool jarg3);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagEventDataStore_getFixActionsByIssue__SWIG_2")]
  public static extern IntPtr SoftwareDiagEventDataStore_getFixActionsByIssue__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_SoftwareDiagnosticList")]
  public static extern void delete_SoftwareDiagnosticList(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagnosticList_size")]
  public static extern uint SoftwareDiagnosticList_size(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagnosticList_get")]
  public static extern IntPtr SoftwareDiagnosticList_get(HandleRef jarg1, uint jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_SoftwareDiagnosticLog")]
  public static extern void delete_SoftwareDiagnosticLog(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagnosticLog_fromDbRow")]
  public static extern IntPtr SoftwareDiagnosticLog_fromDbRow(HandleRef jarg1);

  /// <summary>
  /// SoftwareDiagnosticLog carries three 64-bit ids (its own, the session's and the run
  /// transaction's), each read through its own call.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagnosticLog_softwareDiagnosticId")]
  public static extern long SoftwareDiagnosticLog_softwareDiagnosticId(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagnosticLog_sessionId")]
  public static extern long SoftwareDiagnosticLog_sessionId(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagnosticLog_runTransactionId")]
  public static extern long SoftwareDiagnosticLog_runTransactionId(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagnosticLog_diagnosticUuid")]
  public static extern IntPtr SoftwareDiagnosticLog_diagnosticUuid(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagnosticLog_diagnosticName")]
  public static extern IntPtr SoftwareDiagnosticLog_diagnosticName(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagnosticLog_diagnosticResult")]
  public static extern IntPtr SoftwareDiagnosticLog_diagnosticResult(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagnosticLog_startTimeStamp")]
  public static extern IntPtr SoftwareDiagnosticLog_startTimeStamp(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_SoftwareDiagnosticLog_endTimeStamp")]
  public static extern IntPtr SoftwareDiagnosticLog_endTimeStamp(HandleRef jarg1);

  /// <summary>
  /// StringMap mirrors a native string-to-string map. Its constructors take nothing or another
  /// map's handle, and size returns a 32-bit unsigned count.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_StringMap")]
  public static extern void delete_StringMap(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_new_StringMap__SWIG_0")]
  public static extern IntPtr new_StringMap__SWIG_0();

  [DllImport("datastorecsharp", EntryPoint="CSharp_new_StringMap__SWIG_1")]
  public static extern IntPtr new_StringMap__SWIG_1(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_StringMap_size")]
  public static extern uint StringMap_size(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_StringMap_empty")]
  public static extern bool StringMap_empty(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_StringMap_Clear")]
  public static extern void StringMap_Clear(HandleRef jarg1);

  /// <summary>
  /// getitem returns the value as a raw pointer, while setitem and Add take both key and value as
  /// wide strings, so values enter and leave the map in different forms.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_StringMap_getitem")]
  public static extern IntPtr StringMap_getitem(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_StringMap_setitem")]
  public static extern void StringMap_setitem(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2, [MarshalAs(UnmanagedType.LPWStr)]string jarg3);

  [DllImport("datastorecsharp", EntryPoint="CSharp_StringMap_ContainsKey")]
  public static extern bool StringMap_ContainsKey(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_StringMap_Add")]
  public static extern void StringMap_Add(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2, [MarshalAs(UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// Remove reports through its BOOL result whether anything was removed.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_StringMap_Remove")]
  public static extern bool StringMap_Remove(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Key enumeration runs through a raw iterator pointer: create_iterator_begin returns it,
  /// get_next_key takes it and returns a key as a pointer, and destroy_iterator takes it back. It
  /// is an IntPtr, not a HandleRef, so no finalizer releases it; the caller has to hand it to
  /// destroy_iterator.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_StringMap_create_iterator_begin")]
  public static extern IntPtr StringMap_create_iterator_begin(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_StringMap_get_next_key")]
  public static extern IntPtr StringMap_get_next_key(HandleRef jarg1, IntPtr jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_StringMap_destroy_iterator")]
  public static extern void StringMap_destroy_iterator(HandleRef jarg1, IntPtr jarg2);

  /// <summary>
  /// TimeStamp: _1 builds an instance from a long, and getUnixTimeStamp and fromUnixTimeStamp
  /// convert to and from a long, all 64-bit.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_TimeStamp")]
  public static extern void delete_TimeStamp(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_new_TimeStamp__SWIG_0")]
  public static extern IntPtr new_TimeStamp__SWIG_0();

  [DllImport("datastorecsharp", EntryPoint="CSharp_new_TimeStamp__SWIG_1")]
  public static extern IntPtr new_TimeStamp__SWIG_1(long jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_TimeStamp_isInitialized")]
  public static extern bool TimeStamp_isInitialized(HandleRef jarg1);

  /// <summary>
  /// Equality is decided natively on the two handles, so two distinct wrappers around equal
  /// timestamps can compare equal here even though their references differ.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_TimeStamp_operatorEquals")]
  public static extern bool TimeStamp_operatorEquals(HandleRef jarg1, HandleRef jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_TimeStamp_operatorNotEquals")]
  public static extern bool TimeStamp_operatorNotEquals(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The current-time calls take no arguments and return a pointer for the caller to wrap.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_TimeStamp_getCurrentTimeStamp")]
  public static extern IntPtr TimeStamp_getCurrentTimeStamp();

  [DllImport("datastorecsharp", EntryPoint="CSharp_TimeStamp_getCurrentUTCTimeStamp")]
  public static extern IntPtr TimeStamp_getCurrentUTCTimeStamp();

  [DllImport("datastorecsharp", EntryPoint="CSharp_TimeStamp_toLocalTime")]
  public static extern IntPtr TimeStamp_toLocalTime(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_TimeStamp_getUnixTimeStamp")]
  public static extern long TimeStamp_getUnixTimeStamp(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_TimeStamp_fromUnixTimeStamp")]
  public static extern IntPtr TimeStamp_fromUnixTimeStamp(long jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_TimeStamp_toString")]
  public static extern IntPtr TimeStamp_toString(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_ZeroTableColumnsException")]
  public static extern void delete_ZeroTableColumnsException(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_new_ZeroTableColumnsException")]
  public static extern IntPtr new_ZeroTableColumnsException([MarshalAs(UnmanagedType.LPWStr)]string jarg1);

  /// <summary>
  /// IssueLog has no fromDbRow entry point, unlike the other log types declared above; its pointers
  /// can come from IssueList_get.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_IssueLog")]
  public static extern void delete_IssueLog(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_IssueLog_issueId")]
  public static extern long IssueLog_issueId(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_IssueLog_sessionId")]
  public static extern long IssueLog_sessionId(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_IssueLog_softwareDiagnosticId")]
  public static extern long IssueLog_softwareDiagnosticId(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_IssueLog_issueName")]
  public static extern IntPtr IssueLog_issueName(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_IssueLog_issueDescription")]
  public static extern IntPtr IssueLog_issueDescription(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_IssueLog_timeStamp")]
  public static extern IntPtr IssueLog_timeStamp(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_IssueList")]
  public static extern void delete_IssueList(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_IssueList_size")]
  public static extern uint IssueList_size(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_IssueList_get")]
  public static extern IntPtr IssueList_get(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// These entry points serve the LogKeyValue wrapper. new_LogKeyValue takes the key and value as
  /// wide strings, but key and value come back as raw pointers, which the wrapper converts through
  /// meldanix.MeldanixStringHelper, so text enters and leaves in different forms.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_LogKeyValue")]
  public static extern void delete_LogKeyValue(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_new_LogKeyValue")]
  public static extern IntPtr new_LogKeyValue([MarshalAs(UnmanagedType.LPWStr)]string jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_LogKeyValue_key")]
  public static extern IntPtr LogKeyValue_key(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_LogKeyValue_value")]
  public static extern IntPtr LogKeyValue_value(HandleRef jarg1);

  /// <summary>
  /// The tracked flag crosses as a 4-byte BOOL in both directions.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_LogKeyValue_tracked")]
  public static extern bool LogKeyValue_tracked(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_LogKeyValue_setTracked")]
  public static extern void LogKeyValue_setTracked(HandleRef jarg1, bool jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_LogKeyValue_updateTimeStamp")]
  public static extern IntPtr LogKeyValue_updateTimeStamp(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_GenericLog")]
  public static extern void delete_GenericLog(HandleRef jarg1);

  /// <summary>
  /// GenericLog is created from two wide strings, and its text accessors below return raw pointers,
  /// so text again enters and leaves in different forms.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_new_GenericLog")]
  public static extern IntPtr new_GenericLog([MarshalAs(UnmanagedType.LPWStr)]string jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_GenericLog_typeUuid")]
  public static extern IntPtr GenericLog_typeUuid(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_GenericLog_guid")]
  public static extern IntPtr GenericLog_guid(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_GenericLog_category")]
  public static extern IntPtr GenericLog_category(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_GenericLog_subCategory")]
  public static extern IntPtr GenericLog_subCategory(HandleRef jarg1);

  /// <summary>
  /// setCategories sets category and sub-category together in one call.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_GenericLog_setCategories")]
  public static extern void GenericLog_setCategories(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2, [MarshalAs(UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// Flags use a 32-bit unsigned value, so all 32 bits pass unchanged, including the top bit, which
  /// a signed int would show as negative.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_GenericLog_flags")]
  public static extern uint GenericLog_flags(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_GenericLog_setFlags")]
  public static extern void GenericLog_setFlags(HandleRef jarg1, uint jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_GenericLog_tracked")]
  public static extern bool GenericLog_tracked(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_GenericLog_setTracked")]
  public static extern void GenericLog_setTracked(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// GenericLog has both a creation and an update timestamp, while LogKeyValue has only an update
  /// timestamp.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_GenericLog_creationTimeStamp")]
  public static extern IntPtr GenericLog_creationTimeStamp(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_GenericLog_updateTimeStamp")]
  public static extern IntPtr GenericLog_updateTimeStamp(HandleRef jarg1);

  /// <summary>
  /// keyValues returns a pointer with no ownership information attached; the flag the calling
  /// wrapper passes decides whether disposing it frees native memory.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_GenericLog_keyValues")]
  public static extern IntPtr GenericLog_keyValues(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_GenericLogList")]
  public static extern void delete_GenericLogList(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_GenericLogList_size")]
  public static extern uint GenericLogList_size(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_GenericLogList_get")]
  public static extern IntPtr GenericLogList_get(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// GenericLogFilter starts empty from new_GenericLogFilter and is filled only through setters
  /// that return void, so none of them reports a rejected value as a return value.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_delete_GenericLogFilter")]
  public static extern void delete_GenericLogFilter(HandleRef jarg1);

  [DllImport("datastorecsharp", EntryPoint="CSharp_new_GenericLogFilter")]
  public static extern IntPtr new_GenericLogFilter();

  [DllImport("datastorecsharp", EntryPoint="CSharp_GenericLogFilter_setAlertTypeUuid")]
  public static extern void GenericLogFilter_setAlertTypeUuid(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_GenericLogFilter_setGuid")]
  public static extern void GenericLogFilter_setGuid(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2);

  [DllImport("datastorecsharp", EntryPoint="CSharp_GenericLogFilter_setCategories")]
  public static extern void GenericLogFilter_setCategories(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2, [MarshalAs(UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// setTimeRange takes the two bounds as handles to native objects rather than as numbers.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_GenericLogFilter_setTimeRange")]
  public static extern void GenericLogFilter_setTimeRange(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// The limit is a 32-bit unsigned value, so a managed int has to be cast and a negative limit
  /// cannot be expressed.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_GenericLogFilter_setResultLimit")]
  public static extern void GenericLogFilter_setResultLimit(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Like the setters, this returns void, so a rejected requirement can surface only as a pending
  /// exception after the call.
  /// </summary>
  [DllImport("datastorecsharp", EntryPoint="CSharp_GenericLogFilter_addKeyValueRequirement")]
  public static extern void GenericLogFilter_addKeyValueRequirement(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2, [MarshalAs(UnmanagedType.LPWStr)]string jarg3);

}

}
