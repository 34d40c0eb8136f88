/*
 * Wraps native operating-system distribution objects so managed code can create them, compare
 * them, look them up by index or text, and read their platform, enum, numeric and text values.
 * Each instance holds a native pointer and a flag that says whether this wrapper must free it.
 * Every public call forwards that pointer to CommonCSharpPINVOKE and then checks
 * SWIGPendingException, so native failures surface as managed exceptions. Static factories each
 * return a new owned wrapper. Dispose or the finalizer releases owned pointers exactly once. The
 * nested enum supplies the integer codes that the enum constructor sends and that enumValue reads
 * back.
 */
namespace meldanix {
 /// <summary>
 /// Holds no distribution data of its own. Every query goes to the native object behind swigCPtr,
 /// so a disposed wrapper passes a zero handle to the native side.
 /// </summary>
 public class OperatingSystemDistribution : System.IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, which keeps the wrapper from being
  /// collected, and its finalizer from running, while a platform invoke call that uses the pointer
  /// is still in progress.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. Dispose reads and clears it, so
  /// wrappers built with false only drop their handle and never free native memory.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Every public constructor and factory routes through here, passing true. Callers that pass
  /// false borrow a pointer owned elsewhere, and this wrapper then never deletes it.
  /// </summary>
  internal OperatingSystemDistribution(nint cPtr, bool cMemoryOwn) {
   swigCMemOwn = cMemoryOwn;
   swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers and the equality methods pass an instance, or null, to native calls
  /// without reaching into the private field.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(OperatingSystemDistribution obj) {
   if (obj != null) {
    return obj.swigCPtr;
   } else {
    // A null wrapper becomes a HandleRef with no owner and a zero pointer, so operatorEquals(null)
    // sends a zero pointer to the native comparison instead of throwing a NullReferenceException
    // here.
    return new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
   }
  }
  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. It reuses the
  /// same release path, so owned native objects are freed even when callers forget to dispose.
  /// </summary>
  ~OperatingSystemDistribution() {
   Dispose();
  }
  /// <summary>
  /// Can run more than once. The first call frees an owned pointer and zeroes the handle. Later
  /// calls find the zero handle and only repeat SuppressFinalize, so the native delete happens at
  /// most once per wrapper.
  /// </summary>
  public virtual void Dispose() {
   // Locks on the instance so that a Dispose call and the finalizer, or two threads, cannot both
   // pass the non-zero check and delete the same native object twice.
   lock(this) {
    if (swigCPtr.Handle != System.IntPtr.Zero) {
     if (swigCMemOwn) {
      // Clears ownership before the native delete, so a second pass through this block cannot
      // issue another delete for the same pointer.
      swigCMemOwn = false;
      CommonCSharpPINVOKE.delete_OperatingSystemDistribution(swigCPtr);
     }
     // Zeroes the handle whether or not the object was owned. After this, instance methods send a
     // zero pointer and getCPtr returns the zero handle.
     swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
    }
    // Also runs when the handle was already zero, so a wrapper that was disposed, or built around
    // a zero pointer, never reaches the finalizer queue.
    System.GC.SuppressFinalize(this);
   }
  }

  /// <summary>
  /// Creates a native object with the native default value and owns it. The chained constructor
  /// runs first, so the pending-exception check sees whatever the native constructor recorded.
  /// </summary>
  public OperatingSystemDistribution() : this(CommonCSharpPINVOKE.new_OperatingSystemDistribution__SWIG_0(), true) {
    // SWIG's native side records an exception instead of unwinding through managed frames.
    // Checking Pending right after each call and rethrowing the retrieved exception turns that
    // failure into an ordinary managed throw before any result is used.
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum goes across as a plain int. For example, WIN_STANDARD_VAL is the second implicit
  /// member, so it is sent as 1. C# lets any int be cast to the enum, so a value such as 100
  /// reaches the native constructor unchanged, and only the native side can reject it.
  /// </summary>
  public OperatingSystemDistribution(OperatingSystemDistribution.OperatingSystemDistribution_ENUM enum_val) : this(CommonCSharpPINVOKE.new_OperatingSystemDistribution__SWIG_1((int)enum_val), true) {
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the native object's code back as the nested enum, which is the inverse of the enum
  /// constructor.
  /// </summary>
  public OperatingSystemDistribution.OperatingSystemDistribution_ENUM enumValue() {
    // The cast from int does not validate the value. A native code outside the declared members
    // comes through as an unnamed enum value, so switch statements over the result need a default
    // branch.
    OperatingSystemDistribution.OperatingSystemDistribution_ENUM ret = (OperatingSystemDistribution.OperatingSystemDistribution_ENUM)CommonCSharpPINVOKE.OperatingSystemDistribution_enumValue(swigCPtr);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The comparison happens natively on the two pointers. The class does not overload == or Equals,
  /// so two wrappers created by separate WIN_STANDARD() calls are different references to C#, and
  /// this method is how to test them for equality.
  /// </summary>
  public bool operatorEquals(OperatingSystemDistribution rhs) {
    bool ret = CommonCSharpPINVOKE.OperatingSystemDistribution_operatorEquals(swigCPtr, OperatingSystemDistribution.getCPtr(rhs));
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A separate native call rather than the negation of operatorEquals, so both results depend on
  /// how the native side defines the two operators.
  /// </summary>
  public bool operatorNotEquals(OperatingSystemDistribution rhs) {
    bool ret = CommonCSharpPINVOKE.OperatingSystemDistribution_operatorNotEquals(swigCPtr, OperatingSystemDistribution.getCPtr(rhs));
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returned as uint. In a loop that walks getConstantByIndex, test index &lt; count, because
  /// count - 1 wraps to uint.MaxValue when the count is 0.
  /// </summary>
  public static uint constantCount() {
    uint ret = CommonCSharpPINVOKE.OperatingSystemDistribution_constantCount();
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call yields a new owned wrapper, even for the same index, and the caller must dispose it.
  /// An index that is out of range is reported only through the native side's pending exception.
  /// </summary>
  public static OperatingSystemDistribution getConstantByIndex(uint index) {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_getConstantByIndex(index), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike object.ToString, which this class does not override, this method asks the native object
  /// for its text.
  /// </summary>
  public string toString() {
    // The native call returns a pointer to a native string. The helper wraps that pointer with its
    // flag set to true, and its ToString yields the managed string. This happens before the
    // pending check, so conversion runs even when a native exception is about to be rethrown.
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CommonCSharpPINVOKE.OperatingSystemDistribution_toString(swigCPtr), true).ToString();
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a constant from text. caseMatters is passed through unchanged, so whether
  /// "win_standard" and "WIN_STANDARD" match is decided natively. The result is a new owned
  /// wrapper.
  /// </summary>
  public static OperatingSystemDistribution getConstantByString(string value, bool caseMatters) {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_getConstantByString__SWIG_0(value, caseMatters), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native overload with no case argument, so its matching behaviour is set
  /// entirely on the native side.
  /// </summary>
  public static OperatingSystemDistribution getConstantByString(string value) {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_getConstantByString__SWIG_1(value), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new OperatingSystemPlatform wrapper created with the ownership flag set, so each
  /// call creates a separate object that the caller should dispose.
  /// </summary>
  public OperatingSystemPlatform platform() {
    OperatingSystemPlatform ret = new OperatingSystemPlatform(CommonCSharpPINVOKE.OperatingSystemDistribution_platform(swigCPtr), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The numeric value comes back as a SWIGTYPE_p_Sint64 wrapper rather than a managed integer, and
  /// each call creates a new wrapper around the returned pointer.
  /// </summary>
  public SWIGTYPE_p_Sint64 value() {
    SWIGTYPE_p_Sint64 ret = new SWIGTYPE_p_Sint64(CommonCSharpPINVOKE.OperatingSystemDistribution_value(swigCPtr), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same native-string conversion as toString but a different native entry point, so the
  /// two texts come from separate native methods.
  /// </summary>
  public string stringValue() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CommonCSharpPINVOKE.OperatingSystemDistribution_stringValue(swigCPtr), true).ToString();
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like every factory below, this asks the native side for the constant and wraps the result with
  /// ownership, so each call allocates anew. Its enum counterpart is ALL_DISTRIBUTIONS_VAL, member
  /// 0.
  /// </summary>
  public static OperatingSystemDistribution ALL_DISTRIBUTIONS() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_ALL_DISTRIBUTIONS(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Factories follow one pattern: native call, new owned wrapper, pending-exception check, return.
  /// Dispose what they return, or the finalizer frees it later.
  /// </summary>
  public static OperatingSystemDistribution WIN_STANDARD() {
    // Two calls return two wrappers around two native results, so reference comparison gives
    // false. Use operatorEquals or compare enumValue() instead.
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_STANDARD(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_MEDIACENTER() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_MEDIACENTER(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_PE() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_PE(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_TABLETPC() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_TABLETPC(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_HOME() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_HOME(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_HOME_BASIC() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_HOME_BASIC(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_STARTER() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_STARTER(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_HOME_BASIC_N() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_HOME_BASIC_N(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_BUSINESS_N() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_BUSINESS_N(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_HOME_PREMIUM() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_HOME_PREMIUM(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_PROFESSIONAL() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_PROFESSIONAL(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern. Code that caches a factory result must own its disposal, because the wrapper
  /// frees its native object once it is disposed.
  /// </summary>
  public static OperatingSystemDistribution WIN_PROFESSIONAL_64() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_PROFESSIONAL_64(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_DATACENTER() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_DATACENTER(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_ENTERPRISE() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_ENTERPRISE(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_WEB() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_WEB(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_WEB_SERVER() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_WEB_SERVER(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_ADVANCED_SERVER() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_ADVANCED_SERVER(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_DATACENTER_SERVER() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_DATACENTER_SERVER(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_SERVER() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_SERVER(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_SERVER_STANDARD() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_SERVER_STANDARD(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_SERVER_ENTERPRISE() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_SERVER_ENTERPRISE(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_SERVER_DATACENTER() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_SERVER_DATACENTER(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_SERVER_CLUSTER() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_SERVER_CLUSTER(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_SERVER_HOME() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_SERVER_HOME(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_SERVER_SMALL_BUSINESS() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_SERVER_SMALL_BUSINESS(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_STORAGE_SERVER_EXPRESS() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_STORAGE_SERVER_EXPRESS(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_STORAGE_SERVER_STANDARD() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_STORAGE_SERVER_STANDARD(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_STORAGE_SERVER_WORKGROUP() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_STORAGE_SERVER_WORKGROUP(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_STORAGE_SERVER_ENTERPRISE() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_STORAGE_SERVER_ENTERPRISE(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_ULTIMATE() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_ULTIMATE(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_BUSINESS() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_BUSINESS(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_SMALL_BUSINESS_SERVER() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_SMALL_BUSINESS_SERVER(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_SMALL_BUSINESS_SERVER_PREMIUM() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_SMALL_BUSINESS_SERVER_PREMIUM(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_STARTER_N() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_STARTER_N(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_PROFESSIONAL_N() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_PROFESSIONAL_N(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_STARTER_E() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_STARTER_E(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_HOME_BASIC_E() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_HOME_BASIC_E(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_HOME_PREMIUM_E() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_HOME_PREMIUM_E(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_PROFESSIONAL_E() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_PROFESSIONAL_E(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_ENTERPRISE_E() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_ENTERPRISE_E(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_ULTIMATE_E() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_ULTIMATE_E(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_EMBEDDED() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_EMBEDDED(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Its enum counterpart, WIN_OTHER_EDITION_VAL, is member 43, the last entry before the Linux
  /// block in the nested enum.
  /// </summary>
  public static OperatingSystemDistribution WIN_OTHER_EDITION() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_OTHER_EDITION(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// First of the Linux factories. Its enum counterpart, LIN_REDHAT_VAL, has code 44.
  /// </summary>
  public static OperatingSystemDistribution LIN_REDHAT() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_LIN_REDHAT(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution LIN_SUSE() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_LIN_SUSE(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution LIN_OTHER_DIST() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_LIN_OTHER_DIST(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared after the Linux factories, matching its position in the enum, where
  /// WIN_ULTIMATE_N_VAL has code 47 and so sits outside the main Windows range.
  /// </summary>
  public static OperatingSystemDistribution WIN_ULTIMATE_N() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_ULTIMATE_N(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Its enum counterpart, ANDROID_VAL, has code 48 and sits between Windows entries, so platform()
  /// rather than a code range tells the platforms apart.
  /// </summary>
  public static OperatingSystemDistribution ANDROID() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_ANDROID(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_PRO_MEDIACENTER() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_PRO_MEDIACENTER(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_SERVER_FOUNDATION() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_SERVER_FOUNDATION(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_SERVER_ESSENTIALS() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_SERVER_ESSENTIALS(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_CORE() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_CORE(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_CORE_N() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_CORE_N(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_CORE_COUNTRYSPECIFIC() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_CORE_COUNTRYSPECIFIC(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_CORE_SINGLELANGUAGE() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_CORE_SINGLELANGUAGE(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_MOBILE_CORE() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_MOBILE_CORE(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_MOBILE_ENTERPRISE() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_MOBILE_ENTERPRISE(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_EDUCATION() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_EDUCATION(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_EDUCATION_N() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_EDUCATION_N(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_ENTERPRISE_EVALUATION() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_ENTERPRISE_EVALUATION(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_ENTERPRISE_S() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_ENTERPRISE_S(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_ENTERPRISE_S_N() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_ENTERPRISE_S_N(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_ENTERPRISE_S_EVALUATION() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_ENTERPRISE_S_EVALUATION(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_ENTERPRISE_S_N_EVALUATION() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_ENTERPRISE_S_N_EVALUATION(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_ENTERPRISE_N() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_ENTERPRISE_N(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The last factory. Its enum counterpart, WIN_ENTERPRISE_N_EVALUATION_VAL, has code 66, the
  /// highest real member.
  /// </summary>
  public static OperatingSystemDistribution WIN_ENTERPRISE_N_EVALUATION() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CommonCSharpPINVOKE.OperatingSystemDistribution_WIN_ENTERPRISE_N_EVALUATION(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Members take implicit codes from 0 in declaration order, and those ints are what cross to the
  /// native side. Inserting or reordering a member therefore shifts every later code and changes
  /// which native constant each name selects.
  /// </summary>
  public enum OperatingSystemDistribution_ENUM {
   /// <summary>
   /// Code 0, and also the default value of an unset field of this enum type.
   /// </summary>
   ALL_DISTRIBUTIONS_VAL,
   WIN_STANDARD_VAL,
   WIN_MEDIACENTER_VAL,
   WIN_PE_VAL,
   WIN_TABLETPC_VAL,
   WIN_HOME_VAL,
   WIN_HOME_BASIC_VAL,
   WIN_STARTER_VAL,
   WIN_HOME_BASIC_N_VAL,
   WIN_BUSINESS_N_VAL,
   WIN_HOME_PREMIUM_VAL,
   WIN_PROFESSIONAL_VAL,
   WIN_PROFESSIONAL_64_VAL,
   WIN_DATACENTER_VAL,
   WIN_ENTERPRISE_VAL,
   WIN_WEB_VAL,
   WIN_WEB_SERVER_VAL,
   WIN_ADVANCED_SERVER_VAL,
   WIN_DATACENTER_SERVER_VAL,
   WIN_SERVER_VAL,
   WIN_SERVER_STANDARD_VAL,
   WIN_SERVER_ENTERPRISE_VAL,
   WIN_SERVER_DATACENTER_VAL,
   WIN_SERVER_CLUSTER_VAL,
   WIN_SERVER_HOME_VAL,
   WIN_SERVER_SMALL_BUSINESS_VAL,
   WIN_STORAGE_SERVER_EXPRESS_VAL,
   WIN_STORAGE_SERVER_STANDARD_VAL,
   WIN_STORAGE_SERVER_WORKGROUP_VAL,
   WIN_STORAGE_SERVER_ENTERPRISE_VAL,
   WIN_ULTIMATE_VAL,
   WIN_BUSINESS_VAL,
   WIN_SMALL_BUSINESS_SERVER_VAL,
   WIN_SMALL_BUSINESS_SERVER_PREMIUM_VAL,
   WIN_STARTER_N_VAL,
   WIN_PROFESSIONAL_N_VAL,
   WIN_STARTER_E_VAL,
   WIN_HOME_BASIC_E_VAL,
   WIN_HOME_PREMIUM_E_VAL,
   WIN_PROFESSIONAL_E_VAL,
   WIN_ENTERPRISE_E_VAL,
   WIN_ULTIMATE_E_VAL,
   WIN_EMBEDDED_VAL,
   WIN_OTHER_EDITION_VAL,
   /// <summary>
   /// Code 44, counted from ALL_DISTRIBUTIONS_VAL at 0.
   /// </summary>
   LIN_REDHAT_VAL,
   LIN_SUSE_VAL,
   LIN_OTHER_DIST_VAL,
   /// <summary>
   /// Code 47. Its place after the Linux entries shows that codes are not grouped by platform.
   /// </summary>
   WIN_ULTIMATE_N_VAL,
   /// <summary>
   /// Code 48.
   /// </summary>
   ANDROID_VAL,
   WIN_PRO_MEDIACENTER_VAL,
   WIN_SERVER_FOUNDATION_VAL,
   WIN_SERVER_ESSENTIALS_VAL,
   WIN_CORE_VAL,
   WIN_CORE_N_VAL,
   WIN_CORE_COUNTRYSPECIFIC_VAL,
   WIN_CORE_SINGLELANGUAGE_VAL,
   WIN_MOBILE_CORE_VAL,
   WIN_MOBILE_ENTERPRISE_VAL,
   WIN_EDUCATION_VAL,
   WIN_EDUCATION_N_VAL,
   WIN_ENTERPRISE_EVALUATION_VAL,
   WIN_ENTERPRISE_S_VAL,
   WIN_ENTERPRISE_S_N_VAL,
   WIN_ENTERPRISE_S_EVALUATION_VAL,
   WIN_ENTERPRISE_S_N_EVALUATION_VAL,
   WIN_ENTERPRISE_N_VAL,
   /// <summary>
   /// Code 66, the highest member that names a real constant.
   /// </summary>
   WIN_ENTERPRISE_N_EVALUATION_VAL,
   /// <summary>
   /// Code 67. As the member after the last real one, it equals the number of real members, so
   /// valid codes run from 0 to MAX - 1.
   /// </summary>
   OperatingSystemDistribution_MAX,
   /// <summary>
   /// Shares code 67 with MAX. Because of that, enumValue cannot tell the two names apart, and
   /// ToString on this enum may print either name.
   /// </summary>
   OperatingSystemDistribution_UNDEFINED = OperatingSystemDistribution_MAX
  }

 }
}
