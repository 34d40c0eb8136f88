/*
 * SWIG glue of the native common module (CommonCSharp): one DllImport per native entry point that the
 * meldanix wrappers call, and the pending-exception and string callbacks that the native side raises.
 * Both wrapper generations call it (004's files name it CSharpcommonPINVOKE through an alias).
 */

namespace meldanix {

class CommonCSharpPINVOKE {

  /// <summary>
  /// Nested helper that connects native error reporting to managed exceptions. Its static
  /// constructor gives the native library fourteen callbacks: eleven take only a message and three
  /// also take a parameter name. When native code reports an error, it calls one of them. The
  /// callback records a managed exception in SWIGPendingException rather than throwing it, so no
  /// managed exception has to unwind through native stack frames. The recorded exception waits in
  /// the calling thread's slot until Retrieve takes it.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// Signature shared by the eleven message-only callbacks. The native library calls them through
    /// function pointers made from these delegates. The parameter list must therefore match what
    /// the native registration function expects. A mismatch would not be caught when the C# code is
    /// compiled; it would show up only when native code makes the call.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    /// <summary>
    /// Two-string callback signature used by the argument-family exceptions. The message comes
    /// first and the parameter name second. Two of the three handlers below swap this order,
    /// because the framework constructors they call take the parameter name first.
    /// </summary>
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// Each delegate is created once and held in a static field for the life of the process. The
    /// native side keeps only the function pointer made from the delegate. If the delegate were a
    /// local, the garbage collector could reclaim it, and a later native error report would call
    /// into freed memory. Static field initializers run before the static constructor body, so
    /// every field below is already set when the registration call reads it.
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
    /// <summary>
    /// The three argument-family delegates are kept alive for the same reason as the eleven above.
    /// They are registered through their own entry point, because their signature has a second
    /// string.
    /// </summary>
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// Native registration entry for the eleven message-only callbacks. The native side matches the
    /// callbacks by position, not by name. The order of arguments in the call inside the static
    /// constructor must therefore match this declaration exactly. If two were swapped, a
    /// divide-by-zero report from native code would surface as an ArithmeticException, or the
    /// reverse.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="SWIGRegisterExceptionCallbacks_CommonCSharp")]
    public static extern void SWIGRegisterExceptionCallbacks_CommonCSharp(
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
    /// The C# method name and the EntryPoint string differ. Only the EntryPoint text decides which
    /// native symbol is bound. Renaming the C# method changes nothing at run time, but editing the
    /// EntryPoint changes the lookup. A name the library does not export raises
    /// EntryPointNotFoundException on the first call, and that first call happens inside the static
    /// constructor below.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_CommonCSharp")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_CommonCSharp(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Every message-only handler follows the same two steps: Retrieve first, then Set. Retrieve
    /// empties this thread's slot, so Set never finds an earlier exception and never takes its
    /// FATAL branch. The earlier exception becomes the InnerException of the new one. Worked
    /// example: native code reports an arithmetic error and then an application error on one
    /// thread. After the first report the slot holds ArithmeticException and the count is 1. The
    /// second report's Retrieve takes it and drops the count to 0. Set then stores an
    /// ApplicationException wrapping it, and the count is 1 again.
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
    /// <summary>
    /// IOException lives in System.IO rather than System, hence the longer type name. The chaining
    /// of any earlier exception as InnerException is the same as in the other handlers.
    /// </summary>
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
    /// ArgumentException has a constructor taking message, parameter name and inner exception, in
    /// that order. The earlier exception is therefore kept as a real InnerException object, type
    /// and stack trace included, just as the message-only handlers keep it.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      SWIGPendingException.Set(new global::System.ArgumentException(message, paramName, e));
    }
    /// <summary>
    /// ArgumentNullException is built with its (paramName, message) constructor, which takes no
    /// inner exception. Any earlier exception therefore survives only as text appended to the
    /// message. The argument order is the reverse of the callback's own (message, paramName) order.
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      // The earlier exception is flattened into text. Worked example: the message is "value
      // missing" and the pending exception's Message is "read failed"; the result is "value
      // missing Inner Exception: read failed". When nothing was pending, Retrieve returns null and
      // the message is passed on unchanged. Only Message is kept, so the earlier exception's type
      // and stack trace are lost here.
      if (e != null) message = message + " Inner Exception: " + e.Message;
      // The first constructor argument is the parameter name. The framework stores it in ParamName
      // and includes it in the exception's Message text, so the name appears once even though it
      // is passed separately.
      SWIGPendingException.Set(new global::System.ArgumentNullException(paramName, message));
    }
    /// <summary>
    /// Folds the earlier exception into the text the same way as the null-argument handler, then
    /// builds the exception from the parameter name and message. This constructor takes no
    /// actual-value argument, so ActualValue on the resulting ArgumentOutOfRangeException stays
    /// null.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once per process, the first time the helper type is used. That first use is the outer
    /// class creating swigExceptionHelper. If the native library cannot be loaded or a registration
    /// symbol is missing, the exception leaves this constructor wrapped in
    /// TypeInitializationException. The runtime then remembers the failure, and later uses of the
    /// type throw again without retrying the load.
    /// </summary>
    static SWIGExceptionHelper() {
      // Passing a delegate to a native function makes the interop marshaler hand over a function
      // pointer for it. That pointer stays valid only while the delegate is reachable, which is
      // why the delegates are static fields rather than values created inline here.
      SWIGRegisterExceptionCallbacks_CommonCSharp(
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

      // The argument-family callbacks are registered by a second call because their signature and
      // native entry differ. Both calls must finish before any native call that reports an
      // argument error can reach a managed handler.
      SWIGRegisterExceptionCallbacksArgument_CommonCSharp(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating this instance is what forces the nested static constructor to run; the instance
  /// itself holds no state. Because the outer class declares an explicit static constructor, this
  /// initializer runs when any static member of the outer class is first used, the extern methods
  /// included. Callbacks are therefore registered before the first native call. Static initializers
  /// run in declaration order, so this one runs before the string helper's.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Holds the managed exception that a native error callback recorded, one per thread. Set stores
  /// it, Retrieve takes and clears it, and Pending checks for it without clearing. Nothing in this
  /// class throws the stored exception. It stays in the slot until Retrieve is called on the same
  /// thread.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot. An error recorded during a native call on one
    /// thread is visible only to Pending and Retrieve on that thread. The "= null" initializer runs
    /// only on the thread that initializes the type. Every other thread starts with the default
    /// value, which is also null, so the result is the same on all threads.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
    /// <summary>
    /// A process-wide count of non-empty slots, summed over all threads, kept up to date under
    /// exceptionsLock. Pending and Retrieve test it before touching the thread slot, and do nothing
    /// when it is zero. Example: thread A records an exception, so the count is 1. On thread B,
    /// Pending sees 1 but finds B's own slot null, and returns false.
    /// </summary>
    private static int numExceptionsPending = 0;
    /// <summary>
    /// Serializes only the updates to numExceptionsPending. The reads of the count in Pending and
    /// Retrieve are made without taking this lock.
    /// </summary>
    private static global::System.Object exceptionsLock = new global::System.Object();

    /// <summary>
    /// Returns true only when the process-wide count is above zero and this thread's slot holds an
    /// exception. It changes nothing, so repeated calls give the same answer until Retrieve or Set
    /// runs on this thread.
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
    /// Records e for the calling thread and adds one to the count. The slot must be empty first. If
    /// it is not, the method throws an ApplicationException. Its message contains the earlier
    /// exception's ToString text and its InnerException is e. In that case the earlier exception
    /// stays in the slot and the count is not changed. The callbacks above avoid this branch by
    /// calling Retrieve before Set.
    /// </summary>
    public static void Set(global::System.Exception e) {
      if (pendingException != null)
        throw new global::System.ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      // Increment on a shared static int is a read-modify-write, so it needs the lock. Without it,
      // two threads setting at the same time could both read 0 and both write 1, losing one
      // increment. The count could then fall to zero early, and Retrieve on the other thread would
      // return null even though its slot still held an exception.
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns this thread's recorded exception and clears the slot. It returns null in two cases:
    /// when the process-wide count is zero, and when this thread's slot is empty. The count is
    /// decremented only when an exception is actually returned, which keeps it equal to the number
    /// of non-empty slots.
    /// </summary>
    public static global::System.Exception Retrieve() {
      global::System.Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          // Clearing the slot before returning lets the next Set on this thread succeed. If the
          // slot were left filled, the next native error on the thread would hit the FATAL branch
          // in Set.
          pendingException = null;
          // Decrement under the same lock as the increment in Set, for the same lost-update
          // reason.
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      // A null result means nothing was pending. The handlers above pass this result straight to
      // exception constructors as the inner exception, and the framework constructors accept null
      // there as "no inner exception".
      return e;
    }
  }

  /// <summary>
  /// Second nested helper: it registers one callback that the native library can use to obtain a
  /// managed string. The callback body just returns its argument. The conversion from native text
  /// to a managed string, and back again for the return value, is done by the interop marshaler at
  /// the delegate boundary.
  /// </summary>
  protected class SWIGStringHelper {

    /// <summary>
    /// One string in, one string out. Strings crossing this delegate use the default delegate
    /// string marshaling for that delegate type. The MarshalAs attributes on the imports below do
    /// not apply to it.
    /// </summary>
    public delegate string SWIGStringDelegate(string message);
    /// <summary>
    /// Kept in a static field so the function pointer handed to native code stays valid, for the
    /// same reason as the exception delegates.
    /// </summary>
    static SWIGStringDelegate stringDelegate = new SWIGStringDelegate(CreateString);

    [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="SWIGRegisterStringCallback_CommonCSharp")]
    public static extern void SWIGRegisterStringCallback_CommonCSharp(SWIGStringDelegate stringDelegate);

    /// <summary>
    /// Returns its argument as is. An empty string comes back empty, and a null string comes back
    /// null.
    /// </summary>
    static string CreateString(string cString) {
      return cString;
    }

    /// <summary>
    /// Runs once, on first use of the helper type, which happens when the outer class creates
    /// swigStringHelper. A load or symbol failure surfaces here as TypeInitializationException,
    /// just as in the exception helper.
    /// </summary>
    static SWIGStringHelper() {
      SWIGRegisterStringCallback_CommonCSharp(stringDelegate);
    }
  }

  /// <summary>
  /// Declared after swigExceptionHelper, and static initializers run in textual order. String
  /// callback registration therefore happens second, once exception callback registration has
  /// finished.
  /// </summary>
  static protected SWIGStringHelper swigStringHelper = new SWIGStringHelper();


  /// <summary>
  /// Empty, but it matters. Under C# rules, a type with an explicit static constructor runs its
  /// static field initializers exactly on first use of any static member, calling an extern method
  /// included. Without it the type would be marked so that initializers are only guaranteed before
  /// the first static field access. Calls that touch only extern methods could then reach native
  /// code before the callback helpers are created.
  /// </summary>
  static CommonCSharpPINVOKE() {
  }


  /// <summary>
  /// Frees the native DateInterval behind the handle. Passing a HandleRef keeps the managed wrapper
  /// reachable until the call returns, so its finalizer cannot run during the call. The HandleRef
  /// is a value copy, so this call cannot clear the pointer the caller still holds.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_delete_DateInterval")]
  public static extern void delete_DateInterval(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Parameterless DateInterval constructor. It returns a bare IntPtr, which carries no ownership
  /// or lifetime information. Whoever receives it must wrap it and decide when it is later passed
  /// to delete_DateInterval.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_DateInterval__SWIG_0")]
  public static extern global::System.IntPtr new_DateInterval__SWIG_0();

  /// <summary>
  /// The DateInterval constructor overloads _1 to _5 take five, four, three, two and one HandleRef
  /// in turn. Each suffix names a separate native function, so the caller chooses the overload by
  /// which entry it calls. Every argument is a wrapped native object rather than a plain number,
  /// and each must stay alive for the call, which HandleRef ensures.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_DateInterval__SWIG_1")]
  public static extern global::System.IntPtr new_DateInterval__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_DateInterval__SWIG_2")]
  public static extern global::System.IntPtr new_DateInterval__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_DateInterval__SWIG_3")]
  public static extern global::System.IntPtr new_DateInterval__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_DateInterval__SWIG_4")]
  public static extern global::System.IntPtr new_DateInterval__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_DateInterval__SWIG_5")]
  public static extern global::System.IntPtr new_DateInterval__SWIG_5(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Builds a DateInterval from text. LPWStr marshaling passes a null-terminated UTF-16 buffer that
  /// is valid only for the duration of the call, so native code must copy the text if it keeps it.
  /// A null managed string is passed as a null pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_DateInterval__SWIG_6")]
  public static extern global::System.IntPtr new_DateInterval__SWIG_6([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  /// <summary>
  /// The DateInterval setters take the object and the new value, both as handles, and return an
  /// IntPtr rather than void. Any returned pointer has to be wrapped before use, and its ownership
  /// is not stated by this signature.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateInterval_setDay")]
  public static extern global::System.IntPtr DateInterval_setDay(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateInterval_setHour")]
  public static extern global::System.IntPtr DateInterval_setHour(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateInterval_setMinute")]
  public static extern global::System.IntPtr DateInterval_setMinute(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateInterval_setSecond")]
  public static extern global::System.IntPtr DateInterval_setSecond(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateInterval_setMicrosecond")]
  public static extern global::System.IntPtr DateInterval_setMicrosecond(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// The DateInterval getters return IntPtr, not a number. The caller receives a native object
  /// pointer that it must wrap before it can read a value from it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateInterval_getDay")]
  public static extern global::System.IntPtr DateInterval_getDay(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateInterval_getHour")]
  public static extern global::System.IntPtr DateInterval_getHour(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateInterval_getMinute")]
  public static extern global::System.IntPtr DateInterval_getMinute(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateInterval_getSecond")]
  public static extern global::System.IntPtr DateInterval_getSecond(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateInterval_getMicrosecond")]
  public static extern global::System.IntPtr DateInterval_getMicrosecond(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns an IntPtr, not a string. The result comes back as a native object pointer, not as
  /// marshaled text. In these declarations strings are marshaled only on the way in, through LPWStr
  /// parameters.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateInterval_toString")]
  public static extern global::System.IntPtr DateInterval_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Replaces the DateInterval's contents from text. The object is passed as a handle and the text
  /// as a UTF-16 buffer valid for this call only.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateInterval_set")]
  public static extern void DateInterval_set(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Takes the object handle and returns nothing, so any change happens to the native object in
  /// place.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateInterval_clear")]
  public static extern void DateInterval_clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// DateInterval equality returns an IntPtr, not a bool. It has to be handled differently from
  /// MELDANIXLocale_operatorEquals, which returns a marshaled bool directly.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateInterval_equal")]
  public static extern global::System.IntPtr DateInterval_equal(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Both operands are HandleRefs, so both managed wrappers stay reachable until the native call
  /// returns. The difference comes back as a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateInterval_getDifference")]
  public static extern global::System.IntPtr DateInterval_getDifference(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Frees the native DateTime. The same HandleRef lifetime rule applies as for
  /// delete_DateInterval.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_delete_DateTime")]
  public static extern void delete_DateTime(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Parameterless DateTime constructor, returning an unwrapped native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_DateTime__SWIG_0")]
  public static extern global::System.IntPtr new_DateTime__SWIG_0();

  /// <summary>
  /// The widest DateTime constructor: seven handles, a char, then one more handle. Under the
  /// default Ansi character set the char is marshaled as a single byte. That is the same type used
  /// by DateTime_setUtcSign and DateTime_getUtcSign.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_DateTime__SWIG_1")]
  public static extern global::System.IntPtr new_DateTime__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6, global::System.Runtime.InteropServices.HandleRef jarg7, char jarg8, global::System.Runtime.InteropServices.HandleRef jarg9);

  /// <summary>
  /// The overloads shrink from here. _2 drops the last handle, _3 drops the char, and _4 through _9
  /// each drop one more handle, ending at one. For example, _5 takes five handles. The suffix, not
  /// the managed name, selects the native function.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_DateTime__SWIG_2")]
  public static extern global::System.IntPtr new_DateTime__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6, global::System.Runtime.InteropServices.HandleRef jarg7, char jarg8);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_DateTime__SWIG_3")]
  public static extern global::System.IntPtr new_DateTime__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6, global::System.Runtime.InteropServices.HandleRef jarg7);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_DateTime__SWIG_4")]
  public static extern global::System.IntPtr new_DateTime__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_DateTime__SWIG_5")]
  public static extern global::System.IntPtr new_DateTime__SWIG_5(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_DateTime__SWIG_6")]
  public static extern global::System.IntPtr new_DateTime__SWIG_6(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_DateTime__SWIG_7")]
  public static extern global::System.IntPtr new_DateTime__SWIG_7(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_DateTime__SWIG_8")]
  public static extern global::System.IntPtr new_DateTime__SWIG_8(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_DateTime__SWIG_9")]
  public static extern global::System.IntPtr new_DateTime__SWIG_9(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Builds a DateTime from text passed as a UTF-16 buffer that lives only for the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_DateTime__SWIG_10")]
  public static extern global::System.IntPtr new_DateTime__SWIG_10([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  /// <summary>
  /// Static parse entry with no instance argument. The text goes in and a new native pointer comes
  /// out. The separate DateTime_fromDateTimeString entry below has the same shape, so the caller
  /// picks the parser by which entry it calls.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_fromDateString")]
  public static extern global::System.IntPtr DateTime_fromDateString([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_fromDateTimeString")]
  public static extern global::System.IntPtr DateTime_fromDateTimeString([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  /// <summary>
  /// Static entry whose input is a HandleRef, so the timestamp itself is passed as a native object
  /// rather than a plain number.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_fromUnixTimeStamp")]
  public static extern global::System.IntPtr DateTime_fromUnixTimeStamp(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a managed bool. With default P/Invoke marshaling this is a four-byte value where any
  /// non-zero result means true.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_isInitialized")]
  public static extern bool DateTime_isInitialized(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The DateTime setters take the object and the value as handles and return a native pointer,
  /// like the DateInterval setters.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_setYear")]
  public static extern global::System.IntPtr DateTime_setYear(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_setMonth")]
  public static extern global::System.IntPtr DateTime_setMonth(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_setDay")]
  public static extern global::System.IntPtr DateTime_setDay(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_setHour")]
  public static extern global::System.IntPtr DateTime_setHour(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_setMinute")]
  public static extern global::System.IntPtr DateTime_setMinute(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_setSecond")]
  public static extern global::System.IntPtr DateTime_setSecond(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_setMicrosecond")]
  public static extern global::System.IntPtr DateTime_setMicrosecond(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// The only DateTime setter whose value is a plain char, marshaled as one byte, rather than a
  /// handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_setUtcSign")]
  public static extern global::System.IntPtr DateTime_setUtcSign(global::System.Runtime.InteropServices.HandleRef jarg1, char jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_setUtcOffset")]
  public static extern global::System.IntPtr DateTime_setUtcOffset(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// The DateTime getters return native pointers that need wrapping before their values can be
  /// read.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_getYear")]
  public static extern global::System.IntPtr DateTime_getYear(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_getMonth")]
  public static extern global::System.IntPtr DateTime_getMonth(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes the same argument as DateTime_getMonth and also returns a native pointer rather than
  /// marshaled text.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_getMonthStr")]
  public static extern global::System.IntPtr DateTime_getMonthStr(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_getDay")]
  public static extern global::System.IntPtr DateTime_getDay(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_getHour")]
  public static extern global::System.IntPtr DateTime_getHour(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_getMinute")]
  public static extern global::System.IntPtr DateTime_getMinute(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_getSecond")]
  public static extern global::System.IntPtr DateTime_getSecond(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_getMicrosecond")]
  public static extern global::System.IntPtr DateTime_getMicrosecond(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a char directly, the one DateTime getter here whose value needs no wrapping.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_getUtcSign")]
  public static extern char DateTime_getUtcSign(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_getUtcOffset")]
  public static extern global::System.IntPtr DateTime_getUtcOffset(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Timestamp read from the object, returned as a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_unixTimeStamp")]
  public static extern global::System.IntPtr DateTime_unixTimeStamp(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// toString, dateTimeStampString and dateStampString each take the object handle and return a
  /// native pointer, not a managed string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_toString")]
  public static extern global::System.IntPtr DateTime_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_dateTimeStampString")]
  public static extern global::System.IntPtr DateTime_dateTimeStampString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_dateStampString")]
  public static extern global::System.IntPtr DateTime_dateStampString(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Replaces the DateTime's contents from text. The second parameter is marshaled as UTF-16 for
  /// this call only.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_set")]
  public static extern void DateTime_set(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_clear")]
  public static extern void DateTime_clear(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Static entry that takes no DateTime handle and returns a new native pointer on each call,
  /// which the caller must wrap.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_getCurrentDateTime")]
  public static extern global::System.IntPtr DateTime_getCurrentDateTime();

  /// <summary>
  /// Takes an existing DateTime and returns a separate native pointer as its result.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_toLocalTime")]
  public static extern global::System.IntPtr DateTime_toLocalTime(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// getDifference and equal take two DateTime handles and return native pointers, like their
  /// DateInterval counterparts.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_getDifference")]
  public static extern global::System.IntPtr DateTime_getDifference(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_equal")]
  public static extern global::System.IntPtr DateTime_equal(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// getLocaleString, getLocaleDateString and getLocaleTimeString are static entries with no
  /// arguments, each returning a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_getLocaleString")]
  public static extern global::System.IntPtr DateTime_getLocaleString();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_getLocaleDateString")]
  public static extern global::System.IntPtr DateTime_getLocaleDateString();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_getLocaleTimeString")]
  public static extern global::System.IntPtr DateTime_getLocaleTimeString();

  /// <summary>
  /// A plain int goes in unchanged, but the result is an IntPtr, not a bool, so it must be wrapped
  /// before it can be tested.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_isYearLeap")]
  public static extern global::System.IntPtr DateTime_isYearLeap(int jarg1);

  /// <summary>
  /// Takes two handles but returns a plain int. Compare DateTime_secondsInMonth below, which takes
  /// plain ints. Callers must pass native objects here and raw numbers there.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_daysInMonth")]
  public static extern int DateTime_daysInMonth(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Plain 32-bit int in and out. No overflow checking happens on the managed side; whatever the
  /// native function returns is passed through.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_secondsInYear")]
  public static extern int DateTime_secondsInYear(int jarg1);

  /// <summary>
  /// Takes two plain ints and returns an int, with no handles involved.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_DateTime_secondsInMonth")]
  public static extern int DateTime_secondsInMonth(int jarg1, int jarg2);

  /// <summary>
  /// Frees the native MELDANIXLocale behind the handle, with the same HandleRef lifetime rule as
  /// the other delete entries.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_delete_MELDANIXLocale")]
  public static extern void delete_MELDANIXLocale(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Parameterless MELDANIXLocale constructor, returning an unwrapped pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_MELDANIXLocale__SWIG_0")]
  public static extern global::System.IntPtr new_MELDANIXLocale__SWIG_0();

  /// <summary>
  /// Locale constructor overloads: _1 takes a handle plus six strings, _2 through _6 each take one
  /// string fewer, and _7 takes only the handle. Each string is passed as a UTF-16 buffer valid
  /// only during the call, and a null string arrives as a null pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_MELDANIXLocale__SWIG_1")]
  public static extern global::System.IntPtr new_MELDANIXLocale__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg4, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg5, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg6, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg7);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_MELDANIXLocale__SWIG_2")]
  public static extern global::System.IntPtr new_MELDANIXLocale__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg4, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg5, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg6);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_MELDANIXLocale__SWIG_3")]
  public static extern global::System.IntPtr new_MELDANIXLocale__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg4, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg5);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_MELDANIXLocale__SWIG_4")]
  public static extern global::System.IntPtr new_MELDANIXLocale__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg4);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_MELDANIXLocale__SWIG_5")]
  public static extern global::System.IntPtr new_MELDANIXLocale__SWIG_5(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_MELDANIXLocale__SWIG_6")]
  public static extern global::System.IntPtr new_MELDANIXLocale__SWIG_6(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Last constructor overload: just the handle, with no strings.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_MELDANIXLocale__SWIG_7")]
  public static extern global::System.IntPtr new_MELDANIXLocale__SWIG_7(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// isRTL and isRTLArabic return managed bools marshaled as four-byte values.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_isRTL")]
  public static extern bool MELDANIXLocale_isRTL(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_isRTLArabic")]
  public static extern bool MELDANIXLocale_isRTLArabic(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// getLanguage, getCustomer and getVariant each return a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_getLanguage")]
  public static extern global::System.IntPtr MELDANIXLocale_getLanguage(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The language is set from a handle, while setCustomer and setVariant below take plain text.
  /// Callers pass a wrapped native object here and a string there.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_setLanguage")]
  public static extern void MELDANIXLocale_setLanguage(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_getCustomer")]
  public static extern global::System.IntPtr MELDANIXLocale_getCustomer(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The string is passed as UTF-16 and lives only during the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_setCustomer")]
  public static extern void MELDANIXLocale_setCustomer(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_getVariant")]
  public static extern global::System.IntPtr MELDANIXLocale_getVariant(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_setVariant")]
  public static extern void MELDANIXLocale_setVariant(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// getDefaultLocale and setDefaultLocale, and getGlobalLocale and setGlobalLocale below, take no
  /// instance handle. They read or replace a value held on the native side, not in any particular
  /// managed wrapper.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_getDefaultLocale")]
  public static extern global::System.IntPtr MELDANIXLocale_getDefaultLocale();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_setDefaultLocale")]
  public static extern void MELDANIXLocale_setDefaultLocale(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_getGlobalLocale")]
  public static extern global::System.IntPtr MELDANIXLocale_getGlobalLocale();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_setGlobalLocale")]
  public static extern void MELDANIXLocale_setGlobalLocale(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Text form returned as a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_toString")]
  public static extern global::System.IntPtr MELDANIXLocale_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// compactString _0 takes an extra string after the handle and _1 takes only the handle.
  /// compactStringWithoutLanguage below follows the same two shapes. Which overload runs depends
  /// only on the suffix called.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_compactString__SWIG_0")]
  public static extern global::System.IntPtr MELDANIXLocale_compactString__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_compactString__SWIG_1")]
  public static extern global::System.IntPtr MELDANIXLocale_compactString__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// fromCompactString returns void and takes the locale handle first, so it changes that native
  /// object in place. _0 passes two strings and _1 passes one.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_fromCompactString__SWIG_0")]
  public static extern void MELDANIXLocale_fromCompactString__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_fromCompactString__SWIG_1")]
  public static extern void MELDANIXLocale_fromCompactString__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_compactStringWithoutLanguage__SWIG_0")]
  public static extern global::System.IntPtr MELDANIXLocale_compactStringWithoutLanguage__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_compactStringWithoutLanguage__SWIG_1")]
  public static extern global::System.IntPtr MELDANIXLocale_compactStringWithoutLanguage__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Equality and inequality are separate native calls. The != result is not computed on this side
  /// by negating ==. Both return four-byte bools.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_operatorEquals")]
  public static extern bool MELDANIXLocale_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_operatorNotEquals")]
  public static extern bool MELDANIXLocale_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Static entry: three UTF-16 strings and one handle go in, and a native pointer comes out.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_getExistingLocaleBasedFile")]
  public static extern global::System.IntPtr MELDANIXLocale_getExistingLocaleBasedFile([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  /// <summary>
  /// getRegion and getCountry take no arguments and return native pointers.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_getRegion")]
  public static extern global::System.IntPtr MELDANIXLocale_getRegion();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MELDANIXLocale_getCountry")]
  public static extern global::System.IntPtr MELDANIXLocale_getCountry();

  /// <summary>
  /// Frees the native MeldanixStringHelper.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_delete_MeldanixStringHelper")]
  public static extern void delete_MeldanixStringHelper(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Constructor with no arguments.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_MeldanixStringHelper")]
  public static extern global::System.IntPtr new_MeldanixStringHelper();

  /// <summary>
  /// Length as an unsigned 32-bit count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MeldanixStringHelper_size")]
  public static extern uint MeldanixStringHelper_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns one unsigned 16-bit code unit, not a char. To rebuild the text, loop i from 0 to size
  /// minus 1 and cast each result to char. For a size of 3 that is calls with 0, 1 and 2. For a
  /// size of 0 the loop never runs, giving an empty string. What happens for an index at or past
  /// the size is decided natively.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MeldanixStringHelper_charAt")]
  public static extern ushort MeldanixStringHelper_charAt(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Frees the native MeldanixStringReference.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_delete_MeldanixStringReference")]
  public static extern void delete_MeldanixStringReference(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_MeldanixStringReference__SWIG_0")]
  public static extern global::System.IntPtr new_MeldanixStringReference__SWIG_0();

  /// <summary>
  /// This overload takes a raw IntPtr, not a HandleRef. The runtime keeps nothing alive for it, so
  /// the caller must ensure the object behind the pointer survives the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_MeldanixStringReference__SWIG_1")]
  public static extern global::System.IntPtr new_MeldanixStringReference__SWIG_1(global::System.IntPtr jarg1);

  /// <summary>
  /// Sets the text from a UTF-16 buffer valid only for the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MeldanixStringReference_setString")]
  public static extern void MeldanixStringReference_setString(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Returns the text as a native pointer, not a managed string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_MeldanixStringReference_toString")]
  public static extern global::System.IntPtr MeldanixStringReference_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees the native OperatingSystemRevision.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_delete_OperatingSystemRevision")]
  public static extern void delete_OperatingSystemRevision(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the all-revisions constant as a native pointer.
  /// OperatingSystemRevision_ALL_REVISIONS_VAL_get further down returns a plain int instead.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemRevision_ALL_REVISIONS")]
  public static extern global::System.IntPtr OperatingSystemRevision_ALL_REVISIONS();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_OperatingSystemRevision__SWIG_0")]
  public static extern global::System.IntPtr new_OperatingSystemRevision__SWIG_0();

  /// <summary>
  /// Revision from a plain int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_OperatingSystemRevision__SWIG_1")]
  public static extern global::System.IntPtr new_OperatingSystemRevision__SWIG_1(int jarg1);

  /// <summary>
  /// value and bitFieldValue each return a native pointer that needs wrapping.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemRevision_value")]
  public static extern global::System.IntPtr OperatingSystemRevision_value(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemRevision_bitFieldValue")]
  public static extern global::System.IntPtr OperatingSystemRevision_bitFieldValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemRevision_toString")]
  public static extern global::System.IntPtr OperatingSystemRevision_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Equality and inequality are separate native calls returning four-byte bools.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemRevision_operatorEquals")]
  public static extern bool OperatingSystemRevision_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemRevision_operatorNotEquals")]
  public static extern bool OperatingSystemRevision_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Plain int getter, usable without wrapping anything.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemRevision_ALL_REVISIONS_VAL_get")]
  public static extern int OperatingSystemRevision_ALL_REVISIONS_VAL_get();

  /// <summary>
  /// Frees a native Resource. No Resource constructor is declared, and none of the Resource entries
  /// below takes an instance handle. They are called as static functions keyed by their string
  /// arguments.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_delete_Resource")]
  public static extern void delete_Resource(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// getString _0 to _3 return bools. Their third argument is a raw IntPtr, not a marshaled string
  /// or HandleRef, so the runtime keeps nothing alive for it. _0 and _3 have identical managed
  /// parameter lists, and _1 and _2 differ only by handle count. The suffix alone decides which
  /// native overload runs.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Resource_getString__SWIG_0")]
  public static extern bool Resource_getString__SWIG_0([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Resource_getString__SWIG_1")]
  public static extern bool Resource_getString__SWIG_1([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Resource_getString__SWIG_2")]
  public static extern bool Resource_getString__SWIG_2([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Resource_getString__SWIG_3")]
  public static extern bool Resource_getString__SWIG_3([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  /// <summary>
  /// getString _4 to _7 return a native pointer and take no raw IntPtr. _4 and _7 again share an
  /// identical managed signature, so only the suffix tells them apart.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Resource_getString__SWIG_4")]
  public static extern global::System.IntPtr Resource_getString__SWIG_4([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Resource_getString__SWIG_5")]
  public static extern global::System.IntPtr Resource_getString__SWIG_5([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Resource_getString__SWIG_6")]
  public static extern global::System.IntPtr Resource_getString__SWIG_6([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Resource_getString__SWIG_7")]
  public static extern global::System.IntPtr Resource_getString__SWIG_7([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// getSetting mirrors getString _0 to _3: bool results, a raw IntPtr third argument, and _0 and
  /// _3 identical in managed form.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Resource_getSetting__SWIG_0")]
  public static extern bool Resource_getSetting__SWIG_0([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Resource_getSetting__SWIG_1")]
  public static extern bool Resource_getSetting__SWIG_1([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Resource_getSetting__SWIG_2")]
  public static extern bool Resource_getSetting__SWIG_2([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Resource_getSetting__SWIG_3")]
  public static extern bool Resource_getSetting__SWIG_3([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  /// <summary>
  /// getDefaultValue _0 passes a fourth UTF-16 string, and _1 stops after the raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Resource_getDefaultValue__SWIG_0")]
  public static extern bool Resource_getDefaultValue__SWIG_0([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg4);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Resource_getDefaultValue__SWIG_1")]
  public static extern bool Resource_getDefaultValue__SWIG_1([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3);

  /// <summary>
  /// Static setter and getter for a directory path. The path is sent as UTF-16 and the getter
  /// returns a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Resource_changeDefaultDatabaseDirectory")]
  public static extern void Resource_changeDefaultDatabaseDirectory([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Resource_getDefaultDatabaseDirectory")]
  public static extern global::System.IntPtr Resource_getDefaultDatabaseDirectory();

  /// <summary>
  /// Frees a native ScopedResource.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_delete_ScopedResource")]
  public static extern void delete_ScopedResource(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Constructor overloads: _0 takes two strings and _1 takes one.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_ScopedResource__SWIG_0")]
  public static extern global::System.IntPtr new_ScopedResource__SWIG_0([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_ScopedResource__SWIG_1")]
  public static extern global::System.IntPtr new_ScopedResource__SWIG_1([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  /// <summary>
  /// ScopedResource getString has the same shapes as Resource getString, shifted one place right by
  /// the leading instance handle. _0 and _3 are again identical in managed form, and the raw IntPtr
  /// now sits fourth.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_ScopedResource_getString__SWIG_0")]
  public static extern bool ScopedResource_getString__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, global::System.IntPtr jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_ScopedResource_getString__SWIG_1")]
  public static extern bool ScopedResource_getString__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, global::System.IntPtr jarg4);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_ScopedResource_getString__SWIG_2")]
  public static extern bool ScopedResource_getString__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, global::System.IntPtr jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_ScopedResource_getString__SWIG_3")]
  public static extern bool ScopedResource_getString__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, global::System.IntPtr jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  /// <summary>
  /// Pointer-returning overloads _4 to _7. _4 and _7 share one managed signature, so the suffix
  /// picks the native overload.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_ScopedResource_getString__SWIG_4")]
  public static extern global::System.IntPtr ScopedResource_getString__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_ScopedResource_getString__SWIG_5")]
  public static extern global::System.IntPtr ScopedResource_getString__SWIG_5(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_ScopedResource_getString__SWIG_6")]
  public static extern global::System.IntPtr ScopedResource_getString__SWIG_6(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_ScopedResource_getString__SWIG_7")]
  public static extern global::System.IntPtr ScopedResource_getString__SWIG_7(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  /// <summary>
  /// getSetting with an instance handle. Same shapes as Resource getSetting, with the raw pointer
  /// in fourth position.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_ScopedResource_getSetting__SWIG_0")]
  public static extern bool ScopedResource_getSetting__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, global::System.IntPtr jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_ScopedResource_getSetting__SWIG_1")]
  public static extern bool ScopedResource_getSetting__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, global::System.IntPtr jarg4);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_ScopedResource_getSetting__SWIG_2")]
  public static extern bool ScopedResource_getSetting__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, global::System.IntPtr jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_ScopedResource_getSetting__SWIG_3")]
  public static extern bool ScopedResource_getSetting__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, global::System.IntPtr jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  /// <summary>
  /// getDefaultValue with an instance handle. _0 adds a trailing string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_ScopedResource_getDefaultValue__SWIG_0")]
  public static extern bool ScopedResource_getDefaultValue__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, global::System.IntPtr jarg4, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg5);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_ScopedResource_getDefaultValue__SWIG_1")]
  public static extern bool ScopedResource_getDefaultValue__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, global::System.IntPtr jarg4);

  /// <summary>
  /// Free-standing equality entry not tied to a type name. It takes two handles and returns a
  /// native pointer, not a bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_operatorEquals")]
  public static extern global::System.IntPtr operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Frees a native Language.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_delete_Language")]
  public static extern void delete_Language(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Language from a plain int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_Language__SWIG_0")]
  public static extern global::System.IntPtr new_Language__SWIG_0(int jarg1);

  /// <summary>
  /// Returns a plain int. Language_value further down returns an unsigned int instead, and
  /// stringValue returns a native pointer, so the three accessors differ in type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_enumValue")]
  public static extern int Language_enumValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Separate native == and != calls, both returning four-byte bools.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_operatorEquals")]
  public static extern bool Language_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_operatorNotEquals")]
  public static extern bool Language_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Number of Language constants as an unsigned count. Paired with getConstantByIndex, valid
  /// indexes run from 0 to count minus 1. A count of 3 gives indexes 0, 1 and 2. A count of 0 means
  /// no calls.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_constantCount")]
  public static extern uint Language_constantCount();

  /// <summary>
  /// Returns a native pointer for one constant by unsigned index. Out-of-range handling is decided
  /// natively.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_getConstantByIndex")]
  public static extern global::System.IntPtr Language_getConstantByIndex(uint jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_toString")]
  public static extern global::System.IntPtr Language_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Lookup by text. _0 adds a bool marshaled as a four-byte value, and _1 omits it. Both return a
  /// native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_getConstantByString__SWIG_0")]
  public static extern global::System.IntPtr Language_getConstantByString__SWIG_0([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_getConstantByString__SWIG_1")]
  public static extern global::System.IntPtr Language_getConstantByString__SWIG_1([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_stringValue")]
  public static extern global::System.IntPtr Language_stringValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Unsigned 32-bit value, distinct from the signed enumValue above.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_value")]
  public static extern uint Language_value(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Each language accessor from here through Language_pt_pt is a separate no-argument native entry
  /// returning a pointer. The text after Language_ in each EntryPoint must match the exported
  /// symbol exactly, or the first call fails with EntryPointNotFoundException.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_en")]
  public static extern global::System.IntPtr Language_en();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_ar")]
  public static extern global::System.IntPtr Language_ar();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_cs")]
  public static extern global::System.IntPtr Language_cs();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_da")]
  public static extern global::System.IntPtr Language_da();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_de")]
  public static extern global::System.IntPtr Language_de();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_el")]
  public static extern global::System.IntPtr Language_el();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_es")]
  public static extern global::System.IntPtr Language_es();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_fr")]
  public static extern global::System.IntPtr Language_fr();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_he")]
  public static extern global::System.IntPtr Language_he();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_hu")]
  public static extern global::System.IntPtr Language_hu();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_it")]
  public static extern global::System.IntPtr Language_it();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_ja")]
  public static extern global::System.IntPtr Language_ja();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_ko")]
  public static extern global::System.IntPtr Language_ko();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_nl")]
  public static extern global::System.IntPtr Language_nl();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_pl")]
  public static extern global::System.IntPtr Language_pl();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_pt")]
  public static extern global::System.IntPtr Language_pt();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_ru")]
  public static extern global::System.IntPtr Language_ru();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_sl")]
  public static extern global::System.IntPtr Language_sl();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_sv")]
  public static extern global::System.IntPtr Language_sv();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_tr")]
  public static extern global::System.IntPtr Language_tr();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_zh_cn")]
  public static extern global::System.IntPtr Language_zh_cn();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_zh_tw")]
  public static extern global::System.IntPtr Language_zh_tw();

  /// <summary>
  /// Another no-argument constant accessor, bound like its neighbours.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_nil")]
  public static extern global::System.IntPtr Language_nil();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_zh")]
  public static extern global::System.IntPtr Language_zh();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_nb")]
  public static extern global::System.IntPtr Language_nb();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_fi")]
  public static extern global::System.IntPtr Language_fi();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_pt_pt")]
  public static extern global::System.IntPtr Language_pt_pt();

  /// <summary>
  /// Parameterless Language constructor. The suffix numbers, not their order in this file, tie each
  /// constructor to its native symbol; _0, which takes an int, is declared further up.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_Language__SWIG_1")]
  public static extern global::System.IntPtr new_Language__SWIG_1();

  /// <summary>
  /// Language from text, passed as UTF-16 for the call only.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_Language__SWIG_2")]
  public static extern global::System.IntPtr new_Language__SWIG_2([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  /// <summary>
  /// Static entry: a plain int goes in and a native pointer comes out.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_getDefaultLang")]
  public static extern global::System.IntPtr Language_getDefaultLang(int jarg1);

  /// <summary>
  /// Static entry taking a Language handle and returning nothing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_setUserDefaultLang")]
  public static extern void Language_setUserDefaultLang(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Static check returning a four-byte bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_Language_UILanguagesSupported")]
  public static extern bool Language_UILanguagesSupported();

  /// <summary>
  /// Frees a native LanguageList.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_delete_LanguageList")]
  public static extern void delete_LanguageList(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Element count as an unsigned int, used with LanguageList_get for indexes 0 to size minus 1.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_LanguageList_size")]
  public static extern uint LanguageList_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a native pointer to one element. This signature alone does not say whether the list or
  /// the caller owns the result.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_LanguageList_get")]
  public static extern global::System.IntPtr LanguageList_get(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Adds an element. The list and the Language are both passed as handles, so both wrappers stay
  /// reachable for the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_LanguageList_add")]
  public static extern void LanguageList_add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Constructor with no arguments. Its position after the members has no effect on binding.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_LanguageList")]
  public static extern global::System.IntPtr new_LanguageList();

  /// <summary>
  /// Frees a native OperatingSystem.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_delete_OperatingSystem")]
  public static extern void delete_OperatingSystem(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_OperatingSystem__SWIG_0")]
  public static extern global::System.IntPtr new_OperatingSystem__SWIG_0();

  /// <summary>
  /// OperatingSystem constructors: _1 takes six handles, _2 and _3 both take five, and _4 and _5
  /// both take four. Pairs with the same count have identical managed signatures, so only the
  /// suffix selects the native overload.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_OperatingSystem__SWIG_1")]
  public static extern global::System.IntPtr new_OperatingSystem__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_OperatingSystem__SWIG_2")]
  public static extern global::System.IntPtr new_OperatingSystem__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_OperatingSystem__SWIG_3")]
  public static extern global::System.IntPtr new_OperatingSystem__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_OperatingSystem__SWIG_4")]
  public static extern global::System.IntPtr new_OperatingSystem__SWIG_4(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_OperatingSystem__SWIG_5")]
  public static extern global::System.IntPtr new_OperatingSystem__SWIG_5(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  /// <summary>
  /// Static entry returning a pointer for the running system. The getCurrentOperatingSystem...
  /// entries further down return single parts directly, with no OperatingSystem handle passed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystem_getCurrentOperatingSystem")]
  public static extern global::System.IntPtr OperatingSystem_getCurrentOperatingSystem();

  /// <summary>
  /// The instance getters getPlatform, getArchitecture, getMajor, getDistribution, getMinor and
  /// getRevision each take the object handle and return a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystem_getPlatform")]
  public static extern global::System.IntPtr OperatingSystem_getPlatform(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystem_getArchitecture")]
  public static extern global::System.IntPtr OperatingSystem_getArchitecture(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystem_getMajor")]
  public static extern global::System.IntPtr OperatingSystem_getMajor(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystem_getDistribution")]
  public static extern global::System.IntPtr OperatingSystem_getDistribution(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystem_getMinor")]
  public static extern global::System.IntPtr OperatingSystem_getMinor(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystem_getRevision")]
  public static extern global::System.IntPtr OperatingSystem_getRevision(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystem_toString")]
  public static extern global::System.IntPtr OperatingSystem_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Equality and inequality as separate native calls with four-byte bool results.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystem_operatorEquals")]
  public static extern bool OperatingSystem_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystem_operatorNotEquals")]
  public static extern bool OperatingSystem_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Static part-getters that take no arguments and return native pointers.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystem_getCurrentOperatingSystemPlatform")]
  public static extern global::System.IntPtr OperatingSystem_getCurrentOperatingSystemPlatform();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystem_getCurrentOperatingSystemArchitecture")]
  public static extern global::System.IntPtr OperatingSystem_getCurrentOperatingSystemArchitecture();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystem_getCurrentOperatingSystemMajor")]
  public static extern global::System.IntPtr OperatingSystem_getCurrentOperatingSystemMajor();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystem_getCurrentOperatingSystemDistribution")]
  public static extern global::System.IntPtr OperatingSystem_getCurrentOperatingSystemDistribution();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystem_getCurrentOperatingSystemMinor")]
  public static extern global::System.IntPtr OperatingSystem_getCurrentOperatingSystemMinor();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystem_getCurrentOperatingSystemRevision")]
  public static extern global::System.IntPtr OperatingSystem_getCurrentOperatingSystemRevision();

  /// <summary>
  /// Frees a native OperatingSystemArchitecture.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_delete_OperatingSystemArchitecture")]
  public static extern void delete_OperatingSystemArchitecture(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_OperatingSystemArchitecture__SWIG_0")]
  public static extern global::System.IntPtr new_OperatingSystemArchitecture__SWIG_0();

  /// <summary>
  /// Architecture from a plain int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_OperatingSystemArchitecture__SWIG_1")]
  public static extern global::System.IntPtr new_OperatingSystemArchitecture__SWIG_1(int jarg1);

  /// <summary>
  /// Signed int accessor, needing no wrapping.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemArchitecture_enumValue")]
  public static extern int OperatingSystemArchitecture_enumValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemArchitecture_operatorEquals")]
  public static extern bool OperatingSystemArchitecture_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemArchitecture_operatorNotEquals")]
  public static extern bool OperatingSystemArchitecture_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Constant count and indexed lookup, with the same 0 to count-minus-1 rule as Language.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemArchitecture_constantCount")]
  public static extern uint OperatingSystemArchitecture_constantCount();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemArchitecture_getConstantByIndex")]
  public static extern global::System.IntPtr OperatingSystemArchitecture_getConstantByIndex(uint jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemArchitecture_toString")]
  public static extern global::System.IntPtr OperatingSystemArchitecture_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Text lookup with and without the extra four-byte bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemArchitecture_getConstantByString__SWIG_0")]
  public static extern global::System.IntPtr OperatingSystemArchitecture_getConstantByString__SWIG_0([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemArchitecture_getConstantByString__SWIG_1")]
  public static extern global::System.IntPtr OperatingSystemArchitecture_getConstantByString__SWIG_1([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemArchitecture_value")]
  public static extern global::System.IntPtr OperatingSystemArchitecture_value(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemArchitecture_stringValue")]
  public static extern global::System.IntPtr OperatingSystemArchitecture_stringValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// display is declared only for Architecture among these operating-system value types. Like value
  /// and stringValue it returns a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemArchitecture_display")]
  public static extern global::System.IntPtr OperatingSystemArchitecture_display(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Architecture constants, each a no-argument entry returning a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemArchitecture_ALL_ARCHITECTURES")]
  public static extern global::System.IntPtr OperatingSystemArchitecture_ALL_ARCHITECTURES();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemArchitecture_X86_32")]
  public static extern global::System.IntPtr OperatingSystemArchitecture_X86_32();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemArchitecture_X86_64")]
  public static extern global::System.IntPtr OperatingSystemArchitecture_X86_64();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemArchitecture_ARM")]
  public static extern global::System.IntPtr OperatingSystemArchitecture_ARM();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemArchitecture_AARCH64")]
  public static extern global::System.IntPtr OperatingSystemArchitecture_AARCH64();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemArchitecture_PPC")]
  public static extern global::System.IntPtr OperatingSystemArchitecture_PPC();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemArchitecture_PPC64")]
  public static extern global::System.IntPtr OperatingSystemArchitecture_PPC64();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemArchitecture_OTHER_ARCHITECTURE")]
  public static extern global::System.IntPtr OperatingSystemArchitecture_OTHER_ARCHITECTURE();

  /// <summary>
  /// Frees a native OperatingSystemDistribution.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_delete_OperatingSystemDistribution")]
  public static extern void delete_OperatingSystemDistribution(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_OperatingSystemDistribution__SWIG_0")]
  public static extern global::System.IntPtr new_OperatingSystemDistribution__SWIG_0();

  /// <summary>
  /// Distribution from a plain int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_OperatingSystemDistribution__SWIG_1")]
  public static extern global::System.IntPtr new_OperatingSystemDistribution__SWIG_1(int jarg1);

  /// <summary>
  /// enumValue, the equality pair, constantCount, getConstantByIndex and the string lookups follow
  /// the same pattern as Architecture.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_enumValue")]
  public static extern int OperatingSystemDistribution_enumValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_operatorEquals")]
  public static extern bool OperatingSystemDistribution_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_operatorNotEquals")]
  public static extern bool OperatingSystemDistribution_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_constantCount")]
  public static extern uint OperatingSystemDistribution_constantCount();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_getConstantByIndex")]
  public static extern global::System.IntPtr OperatingSystemDistribution_getConstantByIndex(uint jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_toString")]
  public static extern global::System.IntPtr OperatingSystemDistribution_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_getConstantByString__SWIG_0")]
  public static extern global::System.IntPtr OperatingSystemDistribution_getConstantByString__SWIG_0([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_getConstantByString__SWIG_1")]
  public static extern global::System.IntPtr OperatingSystemDistribution_getConstantByString__SWIG_1([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  /// <summary>
  /// Distribution, unlike Architecture, exposes platform, which returns a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_platform")]
  public static extern global::System.IntPtr OperatingSystemDistribution_platform(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_value")]
  public static extern global::System.IntPtr OperatingSystemDistribution_value(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_stringValue")]
  public static extern global::System.IntPtr OperatingSystemDistribution_stringValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Distribution constants, each a separate no-argument entry returning a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_ALL_DISTRIBUTIONS")]
  public static extern global::System.IntPtr OperatingSystemDistribution_ALL_DISTRIBUTIONS();

  /// <summary>
  /// Windows edition constants. Each entry is bound by its exact symbol name, and its value comes
  /// from the native side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_STANDARD")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_STANDARD();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_MEDIACENTER")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_MEDIACENTER();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_PE")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_PE();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_TABLETPC")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_TABLETPC();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_HOME")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_HOME();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_HOME_BASIC")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_HOME_BASIC();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_STARTER")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_STARTER();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_HOME_BASIC_N")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_HOME_BASIC_N();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_BUSINESS_N")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_BUSINESS_N();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_HOME_PREMIUM")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_HOME_PREMIUM();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_PROFESSIONAL")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_PROFESSIONAL();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_PROFESSIONAL_64")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_PROFESSIONAL_64();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_DATACENTER")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_DATACENTER();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_ENTERPRISE")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_ENTERPRISE();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_WEB")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_WEB();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_WEB_SERVER")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_WEB_SERVER();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_ADVANCED_SERVER")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_ADVANCED_SERVER();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_DATACENTER_SERVER")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_DATACENTER_SERVER();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_SERVER")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_SERVER();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_SERVER_STANDARD")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_SERVER_STANDARD();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_SERVER_ENTERPRISE")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_SERVER_ENTERPRISE();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_SERVER_DATACENTER")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_SERVER_DATACENTER();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_SERVER_CLUSTER")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_SERVER_CLUSTER();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_SERVER_HOME")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_SERVER_HOME();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_SERVER_SMALL_BUSINESS")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_SERVER_SMALL_BUSINESS();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_STORAGE_SERVER_EXPRESS")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_STORAGE_SERVER_EXPRESS();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_STORAGE_SERVER_STANDARD")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_STORAGE_SERVER_STANDARD();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_STORAGE_SERVER_WORKGROUP")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_STORAGE_SERVER_WORKGROUP();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_STORAGE_SERVER_ENTERPRISE")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_STORAGE_SERVER_ENTERPRISE();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_ULTIMATE")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_ULTIMATE();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_BUSINESS")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_BUSINESS();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_SMALL_BUSINESS_SERVER")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_SMALL_BUSINESS_SERVER();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_SMALL_BUSINESS_SERVER_PREMIUM")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_SMALL_BUSINESS_SERVER_PREMIUM();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_STARTER_N")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_STARTER_N();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_PROFESSIONAL_N")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_PROFESSIONAL_N();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_STARTER_E")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_STARTER_E();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_HOME_BASIC_E")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_HOME_BASIC_E();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_HOME_PREMIUM_E")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_HOME_PREMIUM_E();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_PROFESSIONAL_E")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_PROFESSIONAL_E();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_ENTERPRISE_E")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_ENTERPRISE_E();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_ULTIMATE_E")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_ULTIMATE_E();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_EMBEDDED")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_EMBEDDED();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_OTHER_EDITION")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_OTHER_EDITION();

  /// <summary>
  /// LIN_ constants sit between WIN_ ones. Their order in this file has no effect on the values the
  /// native side returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_LIN_REDHAT")]
  public static extern global::System.IntPtr OperatingSystemDistribution_LIN_REDHAT();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_LIN_SUSE")]
  public static extern global::System.IntPtr OperatingSystemDistribution_LIN_SUSE();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_LIN_OTHER_DIST")]
  public static extern global::System.IntPtr OperatingSystemDistribution_LIN_OTHER_DIST();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_ULTIMATE_N")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_ULTIMATE_N();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_ANDROID")]
  public static extern global::System.IntPtr OperatingSystemDistribution_ANDROID();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_PRO_MEDIACENTER")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_PRO_MEDIACENTER();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_SERVER_FOUNDATION")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_SERVER_FOUNDATION();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_SERVER_ESSENTIALS")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_SERVER_ESSENTIALS();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_CORE")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_CORE();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_CORE_N")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_CORE_N();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_CORE_COUNTRYSPECIFIC")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_CORE_COUNTRYSPECIFIC();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_CORE_SINGLELANGUAGE")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_CORE_SINGLELANGUAGE();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_MOBILE_CORE")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_MOBILE_CORE();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_MOBILE_ENTERPRISE")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_MOBILE_ENTERPRISE();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_EDUCATION")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_EDUCATION();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_EDUCATION_N")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_EDUCATION_N();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_ENTERPRISE_EVALUATION")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_ENTERPRISE_EVALUATION();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_ENTERPRISE_S")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_ENTERPRISE_S();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_ENTERPRISE_S_N")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_ENTERPRISE_S_N();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_ENTERPRISE_S_EVALUATION")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_ENTERPRISE_S_EVALUATION();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_ENTERPRISE_S_N_EVALUATION")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_ENTERPRISE_S_N_EVALUATION();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_ENTERPRISE_N")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_ENTERPRISE_N();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemDistribution_WIN_ENTERPRISE_N_EVALUATION")]
  public static extern global::System.IntPtr OperatingSystemDistribution_WIN_ENTERPRISE_N_EVALUATION();

  /// <summary>
  /// enumValue is declared before the delete entry here. Order in this file is irrelevant to
  /// binding.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_enumValue")]
  public static extern int OperatingSystemMajorVersion_enumValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Frees a native OperatingSystemMajorVersion.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_delete_OperatingSystemMajorVersion")]
  public static extern void delete_OperatingSystemMajorVersion(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_operatorEquals")]
  public static extern bool OperatingSystemMajorVersion_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_operatorNotEquals")]
  public static extern bool OperatingSystemMajorVersion_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Count, indexed lookup and text lookup follow the same pattern as the other operating-system
  /// value types.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_constantCount")]
  public static extern uint OperatingSystemMajorVersion_constantCount();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_getConstantByIndex")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_getConstantByIndex(uint jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_toString")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_getConstantByString__SWIG_0")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_getConstantByString__SWIG_0([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_getConstantByString__SWIG_1")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_getConstantByString__SWIG_1([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  /// <summary>
  /// Returns the platform for a major version as a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_platform")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_platform(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_value")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_value(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_stringValue")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_stringValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Constructors: _0 takes no arguments and _1 takes a plain int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_OperatingSystemMajorVersion__SWIG_0")]
  public static extern global::System.IntPtr new_OperatingSystemMajorVersion__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_OperatingSystemMajorVersion__SWIG_1")]
  public static extern global::System.IntPtr new_OperatingSystemMajorVersion__SWIG_1(int jarg1);

  /// <summary>
  /// Major version constants, each a no-argument entry returning a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_ALL_MAJORS")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_ALL_MAJORS();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_WIN_2000")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_WIN_2000();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_WIN_XP")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_WIN_XP();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_WIN_SERVER_2003")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_WIN_SERVER_2003();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_WIN_SERVER_2003_R2")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_WIN_SERVER_2003_R2();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_WIN_SERVER_2008")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_WIN_SERVER_2008();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_WIN_VISTA")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_WIN_VISTA();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_WIN_OTHER_MAJOR")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_WIN_OTHER_MAJOR();

  /// <summary>
  /// Kernel constants. Like the Windows ones, each is a separate exported symbol.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_LIN_2_4")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_LIN_2_4();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_LIN_2_6")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_LIN_2_6();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_LIN_3")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_LIN_3();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_LIN_4")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_LIN_4();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_LIN_OTHER_KERNEL")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_LIN_OTHER_KERNEL();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_WIN_7")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_WIN_7();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_WIN_SERVER_2008_R2")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_WIN_SERVER_2008_R2();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_WIN_8")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_WIN_8();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_WIN_SERVER_2012")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_WIN_SERVER_2012();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_WIN_8_1")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_WIN_8_1();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_WIN_SERVER_2012_R2")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_WIN_SERVER_2012_R2();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_WIN_10")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_WIN_10();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMajorVersion_WIN_SERVER_2016")]
  public static extern global::System.IntPtr OperatingSystemMajorVersion_WIN_SERVER_2016();

  /// <summary>
  /// Frees a native OperatingSystemMinorVersion. This type has no enumValue, count or text lookup
  /// entries.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_delete_OperatingSystemMinorVersion")]
  public static extern void delete_OperatingSystemMinorVersion(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a plain int, while OperatingSystemMinorVersion_ALL_MINORS below returns a native
  /// pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMinorVersion_ALL_MINORS_VAL_get")]
  public static extern int OperatingSystemMinorVersion_ALL_MINORS_VAL_get();

  /// <summary>
  /// The two prefix entries take no arguments and return native pointers.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMinorVersion_WINDOWS_MINOR_PREFIX")]
  public static extern global::System.IntPtr OperatingSystemMinorVersion_WINDOWS_MINOR_PREFIX();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMinorVersion_LINUX_MINOR_PREFIX")]
  public static extern global::System.IntPtr OperatingSystemMinorVersion_LINUX_MINOR_PREFIX();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMinorVersion_ALL_MINORS")]
  public static extern global::System.IntPtr OperatingSystemMinorVersion_ALL_MINORS();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_OperatingSystemMinorVersion__SWIG_0")]
  public static extern global::System.IntPtr new_OperatingSystemMinorVersion__SWIG_0();

  /// <summary>
  /// Minor version from a handle plus a plain int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_OperatingSystemMinorVersion__SWIG_1")]
  public static extern global::System.IntPtr new_OperatingSystemMinorVersion__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// platform, value and toString return native pointers. The equality pair returns four-byte
  /// bools.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMinorVersion_platform")]
  public static extern global::System.IntPtr OperatingSystemMinorVersion_platform(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMinorVersion_value")]
  public static extern global::System.IntPtr OperatingSystemMinorVersion_value(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMinorVersion_toString")]
  public static extern global::System.IntPtr OperatingSystemMinorVersion_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMinorVersion_operatorEquals")]
  public static extern bool OperatingSystemMinorVersion_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemMinorVersion_operatorNotEquals")]
  public static extern bool OperatingSystemMinorVersion_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Platform type, with the same accessor pattern as Architecture minus display.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemPlatform_enumValue")]
  public static extern int OperatingSystemPlatform_enumValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_delete_OperatingSystemPlatform")]
  public static extern void delete_OperatingSystemPlatform(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemPlatform_operatorEquals")]
  public static extern bool OperatingSystemPlatform_operatorEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemPlatform_operatorNotEquals")]
  public static extern bool OperatingSystemPlatform_operatorNotEquals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemPlatform_constantCount")]
  public static extern uint OperatingSystemPlatform_constantCount();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemPlatform_getConstantByIndex")]
  public static extern global::System.IntPtr OperatingSystemPlatform_getConstantByIndex(uint jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemPlatform_toString")]
  public static extern global::System.IntPtr OperatingSystemPlatform_toString(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemPlatform_getConstantByString__SWIG_0")]
  public static extern global::System.IntPtr OperatingSystemPlatform_getConstantByString__SWIG_0([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemPlatform_getConstantByString__SWIG_1")]
  public static extern global::System.IntPtr OperatingSystemPlatform_getConstantByString__SWIG_1([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemPlatform_value")]
  public static extern global::System.IntPtr OperatingSystemPlatform_value(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemPlatform_stringValue")]
  public static extern global::System.IntPtr OperatingSystemPlatform_stringValue(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_OperatingSystemPlatform__SWIG_0")]
  public static extern global::System.IntPtr new_OperatingSystemPlatform__SWIG_0();

  /// <summary>
  /// Platform from a plain int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_new_OperatingSystemPlatform__SWIG_1")]
  public static extern global::System.IntPtr new_OperatingSystemPlatform__SWIG_1(int jarg1);

  /// <summary>
  /// Platform constants, each a no-argument entry returning a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemPlatform_ALL_PLATFORMS")]
  public static extern global::System.IntPtr OperatingSystemPlatform_ALL_PLATFORMS();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemPlatform_WINDOWS")]
  public static extern global::System.IntPtr OperatingSystemPlatform_WINDOWS();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemPlatform_LINUX")]
  public static extern global::System.IntPtr OperatingSystemPlatform_LINUX();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_OperatingSystemPlatform_OTHER_PLATFORM")]
  public static extern global::System.IntPtr OperatingSystemPlatform_OTHER_PLATFORM();

  /// <summary>
  /// Frees a native WindowsSystem. No WindowsSystem constructor is declared, and every other
  /// WindowsSystem entry is static with no instance handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_delete_WindowsSystem")]
  public static extern void delete_WindowsSystem(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Static check returning a four-byte bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_WindowsSystem_isThisWow64Process")]
  public static extern bool WindowsSystem_isThisWow64Process();

  /// <summary>
  /// The directory getters here and below return native pointers, not managed strings.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_WindowsSystem_getWindowsDirectory")]
  public static extern global::System.IntPtr WindowsSystem_getWindowsDirectory();

  /// <summary>
  /// _0 takes a bool marshaled as a four-byte value, and _1 takes nothing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_WindowsSystem_getWindowsSystemDirectory__SWIG_0")]
  public static extern global::System.IntPtr WindowsSystem_getWindowsSystemDirectory__SWIG_0(bool jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_WindowsSystem_getWindowsSystemDirectory__SWIG_1")]
  public static extern global::System.IntPtr WindowsSystem_getWindowsSystemDirectory__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_WindowsSystem_getUserDesktopDirectory")]
  public static extern global::System.IntPtr WindowsSystem_getUserDesktopDirectory();

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_WindowsSystem_getProgramFilesDirectory")]
  public static extern global::System.IntPtr WindowsSystem_getProgramFilesDirectory();

  /// <summary>
  /// Takes a raw IntPtr and returns a bool. Nothing is kept alive for the pointer by the runtime.
  /// getSystemLanguage below has the same shape.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_WindowsSystem_getUserPreferredLanguage")]
  public static extern bool WindowsSystem_getUserPreferredLanguage(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_WindowsSystem_getSystemLanguage")]
  public static extern bool WindowsSystem_getSystemLanguage(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_WindowsSystem_isMUISupported")]
  public static extern bool WindowsSystem_isMUISupported();

  /// <summary>
  /// The text is passed as a UTF-16 buffer for the call only. The result is a four-byte bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_WindowsSystem_launchVistaHelpPane")]
  public static extern bool WindowsSystem_launchVistaHelpPane([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_WindowsSystem_isOsInSafeMode")]
  public static extern bool WindowsSystem_isOsInSafeMode();

  /// <summary>
  /// Two UTF-16 strings and a raw IntPtr go in, and a four-byte bool comes out. The caller must
  /// keep the object behind the pointer alive during the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("CommonCSharp", EntryPoint="CSharp_WindowsSystem_getRegistryStringValue")]
  public static extern bool WindowsSystem_getRegistryStringValue([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3);
}

}
