/*
 * The P/Invoke glue of the DiskScannerCSharp module, in SWIG's generated form: one DllImport per native
 * entry point the wrappers call, the director callbacks of the two observers, the exception callback the native side raises through, and the
 * thread-local pending exception that every wrapper checks after its call.
 */
namespace libDiskScanner {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds the native entry points of the DiskScannerCSharp library together with the bridge that
/// carries native errors back into managed code. An error raised in native code passes through
/// SetPendingApplicationException and is parked in SWIGPendingException until the managed side
/// collects it with Retrieve.
/// </summary>
class DiskScannerCSharpPINVOKE {

  /// <summary>
  /// Registers the managed exception callback with the native library. Its static constructor runs
  /// once, forced by the swigExceptionHelper field below, so registration happens before the first
  /// native call made through this class.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// Signature the native side must call with an error message; a delegate of this type crosses
    /// the boundary as a function pointer.
    /// </summary>
    public delegate void ExceptionDelegate(string message);

    /// <summary>
    /// The delegate is kept in a static field so it stays reachable for the life of the process.
    /// The native side holds only a function pointer, which the garbage collector cannot see, so
    /// without this reference the delegate could be collected and a later native error would call
    /// into freed code.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);

    /// <summary>
    /// Hands the delegate to the native library, which keeps it as its error callback. Any later
    /// native failure reaches managed code only through the delegate passed here.
    /// </summary>
    [DllImport("DiskScannerCSharp", EntryPoint="SWIGRegisterExceptionCallbacks_DiskScannerCSharp")]
    public static extern void SWIGRegisterExceptionCallbacks_DiskScannerCSharp(
                                ExceptionDelegate applicationDelegate);

    /// <summary>
    /// Invoked from native code when an operation fails. It does not throw across the native
    /// frames; it records the error for the managed caller to find once the native call has
    /// returned.
    /// </summary>
    static void SetPendingApplicationException(string message) {
      // Retrieve runs first, so an error already pending on this thread is taken out and cleared
      // before Set is called. Without that, Set would see the old entry and throw its fatal error.
      // For example, if A is pending and native code reports message M, the result is a single
      // pending ApplicationException(M) whose inner exception is A, and the count stays at 1.
      SWIGPendingException.Set(new ApplicationException(message, SWIGPendingException.Retrieve()));
    }

    /// <summary>
    /// Runs exactly once per process, the first time the helper type is touched, which the field
    /// initializer below arranges.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_DiskScannerCSharp(applicationDelegate);
    }
  }

  /// <summary>
  /// Creating an instance is what triggers the helper's static constructor, and so the callback
  /// registration. The object itself is never used.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// At most one exception is pending per thread. Set puts it there and Retrieve takes it out, and
  /// each successful Set is balanced by one successful Retrieve.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Thread-local, so an error raised during a native call on one thread is seen only by managed
    /// code on that same thread. The null initializer runs on one thread only, but every other
    /// thread starts at the default null, so all threads begin with nothing pending.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Shared across all threads, not thread-local. It counts how many threads currently hold a
    /// pending exception, so a zero value lets Pending and Retrieve skip looking at the
    /// thread-local field.
    /// </summary>
    private static int numExceptionsPending = 0;

    /// <summary>
    /// True only when the shared count is above zero and this thread's own slot is set. Another
    /// thread's pending error alone makes the count non-zero but leaves this result false.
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
    /// Stores e as this thread's pending exception and adds one to the shared count.
    /// </summary>
    public static void Set(Exception e) {
      // A second Set before the first error has been retrieved is treated as fatal. It throws with
      // the earlier exception's text in the message and the new exception as the inner one, and it
      // leaves both the slot and the count unchanged.
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      // The slot is written before the count is raised, and only on this thread, so the lock is
      // needed for the shared counter alone.
      pendingException = e;
      // The increment is locked because several threads may change the shared count at once.
      lock(typeof(DiskScannerCSharpPINVOKE)) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns this thread's pending exception and clears it, or null when nothing is pending. A
    /// second call right after a successful one returns null.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      // When the count is zero, no thread holds an exception, so the thread-local slot is not read
      // at all.
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          // The slot is cleared and the count lowered together, keeping the count equal to the
          // number of threads whose slot is set.
          pendingException = null;
          lock(typeof(DiskScannerCSharpPINVOKE)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  /// <summary>
  /// An explicit static constructor, even an empty one, makes the runtime run the static field
  /// initializers, including swigExceptionHelper, at the first use of any static member. That first
  /// use includes calling one of the extern methods below.
  /// </summary>
  static DiskScannerCSharpPINVOKE() {
  }

  /// <summary>
  /// Each delete_ entry point frees the native object behind the handle. The handle must not be
  /// passed to any entry point afterwards. HandleRef keeps the owning managed object reachable
  /// until the call returns.
  /// </summary>
  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_delete_DiskScanner")]
  public static extern void delete_DiskScanner(HandleRef jarg1);

  /// <summary>
  /// Each new_ entry point returns the raw address of a fresh native object. Nothing in this class
  /// tracks it; it is passed back later through a HandleRef, ending with the matching delete_ call.
  /// </summary>
  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_new_DiskScanner")]
  public static extern IntPtr new_DiskScanner();

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScanner_Stop")]
  public static extern void DiskScanner_Stop(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScanner_StopCaching")]
  public static extern void DiskScanner_StopCaching(HandleRef jarg1);

  /// <summary>
  /// The string is marshalled as a null-terminated UTF-16 wide string that is valid only for the
  /// duration of the call. Both bool values cross as the default 4-byte Win32 BOOL.
  /// </summary>
  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScanner_ScanDrive")]
  public static extern bool DiskScanner_ScanDrive(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)]string jarg2, bool jarg3);

  /// <summary>
  /// The second handle names another native object, passed by address. Add and Remove form a pair
  /// on the scanner, as do AddProgress and RemoveProgress.
  /// </summary>
  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScanner_Add")]
  public static extern void DiskScanner_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScanner_Remove")]
  public static extern void DiskScanner_Remove(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScanner_AddProgress")]
  public static extern void DiskScanner_AddProgress(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScanner_RemoveProgress")]
  public static extern void DiskScanner_RemoveProgress(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// These two getters take no handle and return values held by the native library, not by any
  /// object.
  /// </summary>
  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_INIT_SIZE_get")]
  public static extern uint INIT_SIZE_get();

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_MAX_ITEMS_get")]
  public static extern uint MAX_ITEMS_get();

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_delete_DiskScannerObserverData")]
  public static extern void delete_DiskScannerObserverData(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_new_DiskScannerObserverData")]
  public static extern IntPtr new_DiskScannerObserverData();

  /// <summary>
  /// A C# long crosses as a signed 64-bit integer and a ulong as an unsigned one. The matching _get
  /// reads back the same width.
  /// </summary>
  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScannerObserverData_m_key_set")]
  public static extern void DiskScannerObserverData_m_key_set(HandleRef jarg1, long jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScannerObserverData_m_key_get")]
  public static extern long DiskScannerObserverData_m_key_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScannerObserverData_m_FileCount_set")]
  public static extern void DiskScannerObserverData_m_FileCount_set(HandleRef jarg1, ulong jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScannerObserverData_m_FileCount_get")]
  public static extern ulong DiskScannerObserverData_m_FileCount_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScannerObserverData_m_FileSize_set")]
  public static extern void DiskScannerObserverData_m_FileSize_set(HandleRef jarg1, ulong jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScannerObserverData_m_FileSize_get")]
  public static extern ulong DiskScannerObserverData_m_FileSize_get(HandleRef jarg1);

  /// <summary>
  /// Members of object type are set by handle and read back as an IntPtr. The getter returns an
  /// address, not a managed value, so wrapping it and keeping its owner alive is left to the
  /// caller.
  /// </summary>
  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScannerObserverData_m_DriveLetter_set")]
  public static extern void DiskScannerObserverData_m_DriveLetter_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScannerObserverData_m_DriveLetter_get")]
  public static extern IntPtr DiskScannerObserverData_m_DriveLetter_get(HandleRef jarg1);

  /// <summary>
  /// GetDriveLetter, GetDirectoryName, GetFileName and GetUpdate also return an address rather than
  /// a string. Converting it is up to the caller.
  /// </summary>
  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScannerObserverData_GetDriveLetter")]
  public static extern IntPtr DiskScannerObserverData_GetDriveLetter(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScannerObserverData_m_Directory_set")]
  public static extern void DiskScannerObserverData_m_Directory_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScannerObserverData_m_Directory_get")]
  public static extern IntPtr DiskScannerObserverData_m_Directory_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScannerObserverData_m_DriveFileArray_set")]
  public static extern void DiskScannerObserverData_m_DriveFileArray_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScannerObserverData_m_DriveFileArray_get")]
  public static extern IntPtr DiskScannerObserverData_m_DriveFileArray_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScannerObserverData_m_folderMemory_set")]
  public static extern void DiskScannerObserverData_m_folderMemory_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScannerObserverData_m_folderMemory_get")]
  public static extern IntPtr DiskScannerObserverData_m_folderMemory_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScannerObserverData_m_fileMemory_set")]
  public static extern void DiskScannerObserverData_m_fileMemory_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_DiskScannerObserverData_m_fileMemory_get")]
  public static extern IntPtr DiskScannerObserverData_m_fileMemory_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_delete_DiskScannerRequest")]
  public static extern void delete_DiskScannerRequest(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_new_DiskScannerRequest")]
  public static extern IntPtr new_DiskScannerRequest();

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_delete_FileAttribute")]
  public static extern void delete_FileAttribute(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileAttribute_m_key_set")]
  public static extern void FileAttribute_m_key_set(HandleRef jarg1, long jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileAttribute_m_key_get")]
  public static extern long FileAttribute_m_key_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileAttribute_m_fileName_set")]
  public static extern void FileAttribute_m_fileName_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileAttribute_m_fileName_get")]
  public static extern IntPtr FileAttribute_m_fileName_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileAttribute_GetFileName")]
  public static extern IntPtr FileAttribute_GetFileName(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileAttribute_m_ftLastAccess_set")]
  public static extern void FileAttribute_m_ftLastAccess_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileAttribute_m_ftLastAccess_get")]
  public static extern IntPtr FileAttribute_m_ftLastAccess_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileAttribute_m_ftCreation_set")]
  public static extern void FileAttribute_m_ftCreation_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileAttribute_m_ftCreation_get")]
  public static extern IntPtr FileAttribute_m_ftCreation_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileAttribute_m_ftLastWrite_set")]
  public static extern void FileAttribute_m_ftLastWrite_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileAttribute_m_ftLastWrite_get")]
  public static extern IntPtr FileAttribute_m_ftLastWrite_get(HandleRef jarg1);

  /// <summary>
  /// The attribute word crosses as an unsigned 32-bit value.
  /// </summary>
  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileAttribute_m_Attributes_set")]
  public static extern void FileAttribute_m_Attributes_set(HandleRef jarg1, uint jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileAttribute_m_Attributes_get")]
  public static extern uint FileAttribute_m_Attributes_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileAttribute_m_fileSize_set")]
  public static extern void FileAttribute_m_fileSize_set(HandleRef jarg1, ulong jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileAttribute_m_fileSize_get")]
  public static extern ulong FileAttribute_m_fileSize_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_new_FileAttribute")]
  public static extern IntPtr new_FileAttribute();

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_delete_FileAttributeArray")]
  public static extern void delete_FileAttributeArray(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_new_FileAttributeArray")]
  public static extern IntPtr new_FileAttributeArray();

  /// <summary>
  /// The length and the index given to GetAt are both unsigned 32-bit values. No range check
  /// happens on the managed side before the index reaches native code.
  /// </summary>
  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileAttributeArray_Length")]
  public static extern uint FileAttributeArray_Length(HandleRef jarg1);

  /// <summary>
  /// Returns the element's address inside the native array. The array's own handle is what keeps
  /// that memory's owner reachable.
  /// </summary>
  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileAttributeArray_GetAt")]
  public static extern IntPtr FileAttributeArray_GetAt(HandleRef jarg1, uint jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileAttributeArray_Add")]
  public static extern void FileAttributeArray_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileAttributeArray_MakeMemory")]
  public static extern void FileAttributeArray_MakeMemory(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_delete_FileTime")]
  public static extern void delete_FileTime(HandleRef jarg1);

  /// <summary>
  /// Each time field is a signed 32-bit int with its own setter and getter. No range check happens
  /// on the managed side.
  /// </summary>
  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileTime_m_day_set")]
  public static extern void FileTime_m_day_set(HandleRef jarg1, int jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileTime_m_day_get")]
  public static extern int FileTime_m_day_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileTime_m_month_set")]
  public static extern void FileTime_m_month_set(HandleRef jarg1, int jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileTime_m_month_get")]
  public static extern int FileTime_m_month_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileTime_m_year_set")]
  public static extern void FileTime_m_year_set(HandleRef jarg1, int jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileTime_m_year_get")]
  public static extern int FileTime_m_year_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileTime_m_hour_set")]
  public static extern void FileTime_m_hour_set(HandleRef jarg1, int jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileTime_m_hour_get")]
  public static extern int FileTime_m_hour_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileTime_m_minute_set")]
  public static extern void FileTime_m_minute_set(HandleRef jarg1, int jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FileTime_m_minute_get")]
  public static extern int FileTime_m_minute_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_new_FileTime")]
  public static extern IntPtr new_FileTime();

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_delete_FolderData")]
  public static extern void delete_FolderData(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_new_FolderData")]
  public static extern IntPtr new_FolderData();

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FolderData_m_depth_set")]
  public static extern void FolderData_m_depth_set(HandleRef jarg1, int jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FolderData_m_depth_get")]
  public static extern int FolderData_m_depth_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FolderData_m_key_set")]
  public static extern void FolderData_m_key_set(HandleRef jarg1, long jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FolderData_m_key_get")]
  public static extern long FolderData_m_key_get(HandleRef jarg1);

  /// <summary>
  /// The running totals are signed 64-bit values, unlike the unsigned 64-bit file counts and sizes
  /// on DiskScannerObserverData.
  /// </summary>
  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FolderData_m_totalFileCountUnderMe_set")]
  public static extern void FolderData_m_totalFileCountUnderMe_set(HandleRef jarg1, long jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FolderData_m_totalFileCountUnderMe_get")]
  public static extern long FolderData_m_totalFileCountUnderMe_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FolderData_m_totalFileSizeUnderMe_set")]
  public static extern void FolderData_m_totalFileSizeUnderMe_set(HandleRef jarg1, long jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FolderData_m_totalFileSizeUnderMe_get")]
  public static extern long FolderData_m_totalFileSizeUnderMe_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FolderData_m_totalDirectoriesUnderMe_set")]
  public static extern void FolderData_m_totalDirectoriesUnderMe_set(HandleRef jarg1, long jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FolderData_m_totalDirectoriesUnderMe_get")]
  public static extern long FolderData_m_totalDirectoriesUnderMe_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FolderData_m_Name_set")]
  public static extern void FolderData_m_Name_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FolderData_m_Name_get")]
  public static extern IntPtr FolderData_m_Name_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FolderData_GetDirectoryName")]
  public static extern IntPtr FolderData_GetDirectoryName(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FolderData_m_fileArray_set")]
  public static extern void FolderData_m_fileArray_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FolderData_m_fileArray_get")]
  public static extern IntPtr FolderData_m_fileArray_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FolderData_m_folderArray_set")]
  public static extern void FolderData_m_folderArray_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FolderData_m_folderArray_get")]
  public static extern IntPtr FolderData_m_folderArray_get(HandleRef jarg1);

  /// <summary>
  /// DeleteFolderData and DeleteFileAttributes are methods called on a live FolderData, unlike
  /// delete_FolderData, which destroys the object itself.
  /// </summary>
  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FolderData_DeleteFolderData")]
  public static extern void FolderData_DeleteFolderData(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FolderData_DeleteFileAttributes")]
  public static extern void FolderData_DeleteFileAttributes(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_delete_FolderDataArray")]
  public static extern void delete_FolderDataArray(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_new_FolderDataArray")]
  public static extern IntPtr new_FolderDataArray();

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FolderDataArray_Length")]
  public static extern uint FolderDataArray_Length(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FolderDataArray_GetAt")]
  public static extern IntPtr FolderDataArray_GetAt(HandleRef jarg1, uint jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FolderDataArray_Add")]
  public static extern void FolderDataArray_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_FolderDataArray_MakeMemory")]
  public static extern void FolderDataArray_MakeMemory(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_delete_NamedDiskScannerObserver")]
  public static extern void delete_NamedDiskScannerObserver(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_new_NamedDiskScannerObserver")]
  public static extern IntPtr new_NamedDiskScannerObserver();

  /// <summary>
  /// Calls the native ReceiveData on the observer, passing the data object by handle.
  /// </summary>
  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_NamedDiskScannerObserver_ReceiveData")]
  public static extern void NamedDiskScannerObserver_ReceiveData(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The delegate is marshalled as a function pointer that native code can call later. This class
  /// keeps no reference to it, so it stays callable only while something else keeps the delegate
  /// reachable.
  /// </summary>
  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_NamedDiskScannerObserver_director_connect")]
  public static extern void NamedDiskScannerObserver_director_connect(HandleRef jarg1, NamedDiskScannerObserver.SwigDelegateNamedDiskScannerObserver_0 delegate0);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_delete_NamedProgresssObserver")]
  public static extern void delete_NamedProgresssObserver(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_new_NamedProgresssObserver")]
  public static extern IntPtr new_NamedProgresssObserver();

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_NamedProgresssObserver_ReceiveData")]
  public static extern void NamedProgresssObserver_ReceiveData(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Works the same way as the other observer's connect: the native side keeps the pointer, and the
  /// managed delegate must outlive every callback.
  /// </summary>
  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_NamedProgresssObserver_director_connect")]
  public static extern void NamedProgresssObserver_director_connect(HandleRef jarg1, NamedProgresssObserver.SwigDelegateNamedProgresssObserver_0 delegate0);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_delete_ProgressObserverData")]
  public static extern void delete_ProgressObserverData(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_ProgressObserverData_m_FileFullPath_set")]
  public static extern void ProgressObserverData_m_FileFullPath_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_ProgressObserverData_m_FileFullPath_get")]
  public static extern IntPtr ProgressObserverData_m_FileFullPath_get(HandleRef jarg1);

  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_ProgressObserverData_GetUpdate")]
  public static extern IntPtr ProgressObserverData_GetUpdate(HandleRef jarg1);

  /// <summary>
  /// Creates an empty ProgressObserverData whose address is returned raw, to be released through
  /// delete_ProgressObserverData.
  /// </summary>
  [DllImport("DiskScannerCSharp", EntryPoint="CSharp_new_ProgressObserverData")]
  public static extern IntPtr new_ProgressObserverData();

}

}
