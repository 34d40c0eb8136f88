/*
 * SWIG glue of the native template processor module: one DllImport per native entry point that the
 * templateprocessorcsharp wrappers call, and the pending-exception and string callbacks that the native side raises.
 */

namespace Meldanix.TemplateProcessor {

/// <summary>
/// Collects every native entry point of the templateprocessorcsharp library in one type; the first
/// call to any member triggers the static field initializers, which register the exception and
/// string callbacks before that call reaches native code.
/// </summary>
class templateprocessorcsharpPINVOKE {

  /// <summary>
  /// Converts native error reports into pending managed exceptions: the native library receives one
  /// callback per exception kind, and each callback records its exception on the calling thread
  /// instead of throwing across native frames.
  /// </summary>
  protected class SWIGExceptionHelper {

    public delegate void ExceptionDelegate(string message);
    /// <summary>
    /// The argument kinds also receive the name of the offending parameter as a second string.
    /// </summary>
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// Static fields keep every delegate reachable while the native library still holds the
    /// function pointer made from it; once collected, that pointer would lead nowhere.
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
    /// Registers the eleven message-only callbacks; native parameters are positional, so the order
    /// here must match the native registration function exactly.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="SWIGRegisterExceptionCallbacks_templateprocessorcsharp")]
    public static extern void SWIGRegisterExceptionCallbacks_templateprocessorcsharp(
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
    /// The managed and exported names differ in where Argument appears, so only the EntryPoint
    /// string ties this declaration to the native function.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_templateprocessorcsharp")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_templateprocessorcsharp(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Each message-only setter first retrieves, and so clears, whatever is pending on this thread
    /// and wraps it as the inner exception, so Set never finds the slot full; errors A then B give
    /// B wrapping A.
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
    /// IOException is the one kind outside the System namespace, taken from System.IO.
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
    /// ArgumentException accepts message, parameter name and inner exception together, so the
    /// earlier pending exception is kept intact as its inner exception.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      SWIGPendingException.Set(new global::System.ArgumentException(message, paramName, e));
    }
    /// <summary>
    /// The (paramName, message) constructor takes the name first and has no inner-exception
    /// parameter, so an earlier pending exception is kept only as text: "key is null" plus pending
    /// "bad template" becomes "key is null Inner Exception: bad template".
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentNullException(paramName, message));
    }
    /// <summary>
    /// Handled like the null case: the name goes first, and any earlier pending exception's message
    /// is appended to the text.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once, the first time SWIGExceptionHelper is touched; the field initializer below makes
    /// that happen during the outer class's type initialization, ahead of any native call that
    /// might report an error.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_templateprocessorcsharp(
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

      SWIGRegisterExceptionCallbacksArgument_templateprocessorcsharp(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// The created instance is never read; building it is how the nested static constructor, and with
  /// it callback registration, gets triggered.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Stores at most one exception per thread for errors raised in native code, with a count across
  /// threads so that Pending and Retrieve can return early when nothing is pending anywhere.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Each thread sees only its own slot, so errors reported during one thread's native calls are
    /// retrieved only on that thread.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
    /// <summary>
    /// One counter for all threads; Set raises it and Retrieve lowers it, each inside
    /// exceptionsLock.
    /// </summary>
    private static int numExceptionsPending = 0;
    private static global::System.Object exceptionsLock = new global::System.Object();

    /// <summary>
    /// Reports true only if the shared count is positive and this thread's slot holds an exception;
    /// exceptions pending on other threads do not count.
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
    /// If this thread's slot is already occupied, throws ApplicationException naming the earlier
    /// exception, with e as inner, and leaves e unstored; otherwise stores e and then raises the
    /// count.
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
    /// Takes this thread's pending exception out of its slot and lowers the count, so no exception
    /// is returned twice; with nothing pending on this thread, the result is null.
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
  /// Gives native code a way to create managed strings: native text passed to CreateString is
  /// marshaled into a .NET string, and the returned string is marshaled back for the native caller.
  /// </summary>
  protected class SWIGStringHelper {

    public delegate string SWIGStringDelegate(string message);
    /// <summary>
    /// A static field again keeps the delegate alive while native code holds its function pointer.
    /// </summary>
    static SWIGStringDelegate stringDelegate = new SWIGStringDelegate(CreateString);

    [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="SWIGRegisterStringCallback_templateprocessorcsharp")]
    public static extern void SWIGRegisterStringCallback_templateprocessorcsharp(SWIGStringDelegate stringDelegate);

    /// <summary>
    /// Returns its input unchanged; the marshaler converts the text on the way in and on the way
    /// out.
    /// </summary>
    static string CreateString(string cString) {
      return cString;
    }

    /// <summary>
    /// Registers the string callback once, on first use of SWIGStringHelper, which the field
    /// initializer below causes.
    /// </summary>
    static SWIGStringHelper() {
      SWIGRegisterStringCallback_templateprocessorcsharp(stringDelegate);
    }
  }

  /// <summary>
  /// Constructed only so that SWIGStringHelper's static constructor runs along with this class's
  /// initialization.
  /// </summary>
  static protected SWIGStringHelper swigStringHelper = new SWIGStringHelper();


  /// <summary>
  /// Because this class declares a static constructor, its static field initializers run
  /// immediately before first use, so both helpers are registered before any native method below
  /// executes.
  /// </summary>
  static templateprocessorcsharpPINVOKE() {
  }


  /// <summary>
  /// Frees the native ContextBase behind the handle; every type below follows the same new_/delete_
  /// pairing, and HandleRef keeps the managed owner alive during each call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_delete_ContextBase")]
  public static extern void delete_ContextBase(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Looks up a key, passed as a null-terminated UTF-16 string, in the native context; the result
  /// is a bare pointer that the calling wrapper has to interpret.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_ContextBase_find")]
  public static extern global::System.IntPtr ContextBase_find(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Takes the key as a wide string and the value as a handle to another native object; the
  /// returned IntPtr comes straight from native code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_ContextBase_insert")]
  public static extern global::System.IntPtr ContextBase_insert(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// The bool result uses default marshaling, a 4-byte BOOL where any non-zero value is true.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_ContextBase_containsKey")]
  public static extern bool ContextBase_containsKey(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_new_ContextBase")]
  public static extern global::System.IntPtr new_ContextBase();

  /// <summary>
  /// Converts a pointer to a native ContextBoolean into a pointer to its ContextBase part; it takes
  /// a bare IntPtr, so no managed owner is kept alive during the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_ContextBoolean_SWIGUpcast")]
  public static extern global::System.IntPtr ContextBoolean_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_delete_ContextBoolean")]
  public static extern void delete_ContextBoolean(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Builds a native ContextBoolean from a plain bool and returns its address.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_new_ContextBoolean")]
  public static extern global::System.IntPtr new_ContextBoolean(bool jarg1);

  /// <summary>
  /// The value field gets a setter and a getter entry, each a separate native call on the object's
  /// handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_ContextBoolean_value_set")]
  public static extern void ContextBoolean_value_set(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_ContextBoolean_value_get")]
  public static extern bool ContextBoolean_value_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Same upcast for ContextDictionary, turning its pointer into a ContextBase pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_ContextDictionary_SWIGUpcast")]
  public static extern global::System.IntPtr ContextDictionary_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_delete_ContextDictionary")]
  public static extern void delete_ContextDictionary(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Entry count as an unsigned 32-bit value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_ContextDictionary_size")]
  public static extern uint ContextDictionary_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the dictionary's underlying container as a bare pointer, not a managed copy.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_ContextDictionary_getDictionary")]
  public static extern global::System.IntPtr ContextDictionary_getDictionary(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_new_ContextDictionary")]
  public static extern global::System.IntPtr new_ContextDictionary();

  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_delete_ContextFactory")]
  public static extern void delete_ContextFactory(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// ContextFactory builders take no factory handle; each returns a bare pointer to a new native
  /// context object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_ContextFactory_buildString")]
  public static extern global::System.IntPtr ContextFactory_buildString([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  /// <summary>
  /// The __SWIG_0 and __SWIG_1 suffixes give each native overload its own exported name, since one
  /// export cannot stand for several overloads; this one takes only the bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_ContextFactory_buildBoolean__SWIG_0")]
  public static extern global::System.IntPtr ContextFactory_buildBoolean__SWIG_0(bool jarg1);

  /// <summary>
  /// This overload adds a handle to an existing native object after the bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_ContextFactory_buildBoolean__SWIG_1")]
  public static extern global::System.IntPtr ContextFactory_buildBoolean__SWIG_1(bool jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Dictionary and iterable builders each come as a no-argument form and a form taking one handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_ContextFactory_buildDictionary__SWIG_0")]
  public static extern global::System.IntPtr ContextFactory_buildDictionary__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_ContextFactory_buildDictionary__SWIG_1")]
  public static extern global::System.IntPtr ContextFactory_buildDictionary__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_ContextFactory_buildIterable__SWIG_0")]
  public static extern global::System.IntPtr ContextFactory_buildIterable__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_ContextFactory_buildIterable__SWIG_1")]
  public static extern global::System.IntPtr ContextFactory_buildIterable__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_new_ContextFactory")]
  public static extern global::System.IntPtr new_ContextFactory();

  /// <summary>
  /// Upcast for ContextIterable, giving the ContextBase part of the native object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_ContextIterable_SWIGUpcast")]
  public static extern global::System.IntPtr ContextIterable_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_delete_ContextIterable")]
  public static extern void delete_ContextIterable(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_ContextIterable_size")]
  public static extern uint ContextIterable_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Adds the object behind the second handle to the iterable behind the first.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_ContextIterable_add")]
  public static extern void ContextIterable_add(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Returns the iterable's underlying container as a bare pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_ContextIterable_getIterable")]
  public static extern global::System.IntPtr ContextIterable_getIterable(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_new_ContextIterable")]
  public static extern global::System.IntPtr new_ContextIterable();

  /// <summary>
  /// Upcast for ContextString to its ContextBase part.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_ContextString_SWIGUpcast")]
  public static extern global::System.IntPtr ContextString_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_delete_ContextString")]
  public static extern void delete_ContextString(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The initial text goes to native code as a null-terminated UTF-16 pointer; a null string passes
  /// a null pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_new_ContextString")]
  public static extern global::System.IntPtr new_ContextString([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  /// <summary>
  /// The setter takes a handle to a native string object rather than managed text, so callers need
  /// an existing native string to assign.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_ContextString_str_set")]
  public static extern void ContextString_str_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// The getter returns a bare pointer to the native string held by the object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_ContextString_str_get")]
  public static extern global::System.IntPtr ContextString_str_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes a wide string and a context handle and returns a bare pointer to the native result.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_buildOutput__SWIG_0")]
  public static extern global::System.IntPtr buildOutput__SWIG_0([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Like the first overload, plus a third argument passed as a raw IntPtr; unlike a HandleRef, it
  /// keeps no managed owner alive while the call runs.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("templateprocessorcsharp", EntryPoint="CSharp_buildOutput__SWIG_1")]
  public static extern global::System.IntPtr buildOutput__SWIG_1([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.IntPtr jarg3);
}

}
