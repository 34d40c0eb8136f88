/*
 * Wraps a native distribution value behind a managed class. Each instance holds a HandleRef to
 * native memory and a flag that says whether this wrapper must free it. Every public member
 * forwards to a matching CSharpcommonPINVOKE entry point, then checks SWIGPendingException and
 * throws anything the native call left pending before returning. Constructors, index and string
 * lookups and the per-constant static factories all create new wrappers marked as owners, so each
 * result must be disposed or left to the finalizer, which goes through Dispose. Instance methods
 * read through swigCPtr, so after Dispose they pass a zero handle to native code.
 */
namespace meldanix
{
using System;
using System.Runtime.InteropServices;

/// <summary>
/// No == operator is defined here, so == between two instances compares managed references; two
/// wrappers holding the same constant only compare equal through operatorEquals.
/// </summary>
public class OperatingSystemDistribution : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper reachable until a
  /// P/Invoke call that receives it has returned. Dispose replaces it with a zero handle, and a
  /// zero handle marks the object as released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object. Dispose clears it before
  /// deleting so the delete runs at most once. It is protected so subclasses can see the ownership
  /// state.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Internal entry used by both public constructors and by every factory. When cMemoryOwn is true,
  /// Dispose will call the native delete. When it is false, Dispose only drops the pointer and
  /// leaves the native object alone.
  /// </summary>
  internal OperatingSystemDistribution(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Unwraps an instance for passing to native calls. A null argument becomes a HandleRef with a
  /// zero pointer instead of throwing, so operatorEquals(null) reaches the native side carrying a
  /// zero handle.
  /// </summary>
  internal static HandleRef getCPtr(OperatingSystemDistribution obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. It reuses
  /// Dispose so that both paths release native memory the same way.
  /// </summary>
  ~OperatingSystemDistribution() {
    Dispose();
  }

  /// <summary>
  /// Repeated calls are harmless. The first call with an owned, non-zero handle deletes the native
  /// object; later calls find a zero handle and only reset the fields again. The lock on this
  /// serialises a user call against the finalizer or another thread calling Dispose.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      // Both conditions are needed: a zero handle has nothing to free, and a pointer this wrapper
      // does not own must not be deleted here.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Cleared before the delete call, so if the delete throws, a later Dispose still sees the
        // flag as false and cannot attempt a second delete.
        swigCMemOwn = false;
        CSharpcommonPINVOKE.delete_OperatingSystemDistribution(swigCPtr);
      }
      // Runs whether or not anything was deleted. After any Dispose the wrapper holds IntPtr.Zero,
      // and instance methods will pass that to native code.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // Stops the finalizer from running Dispose again once an explicit call has already released
      // the object.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Numbered from zero in declaration order, because no member before MAX has an explicit value.
  /// ALL_DISTRIBUTIONS_VAL is 0, WIN_STANDARD_VAL is 1, and LIN_OTHER_DIST_VAL, the 47th member, is
  /// 46. Inserting or reordering members shifts every later number, and these numbers cross to and
  /// from native code as plain ints.
  /// </summary>
  public enum OperatingSystemDistribution_ENUM {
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
    LIN_REDHAT_VAL,
    LIN_SUSE_VAL,
    LIN_OTHER_DIST_VAL,
    /// <summary>
    /// One past the last real member, so it equals the member count, 47. UNDEFINED is given the
    /// same value, so Enum.ToString on 47 may report either name.
    /// </summary>
    OperatingSystemDistribution_MAX,
    OperatingSystemDistribution_UNDEFINED = OperatingSystemDistribution_MAX
  }

  /// <summary>
  /// Casts the enum to its int position and asks the native side to build the matching object,
  /// which this wrapper then owns. The pending-exception check runs after this(...) has already
  /// stored the returned pointer.
  /// </summary>
  public OperatingSystemDistribution(OperatingSystemDistribution.OperatingSystemDistribution_ENUM enum_val) : this(CSharpcommonPINVOKE.new_OperatingSystemDistribution__SWIG_0((int)enum_val), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the native value back as an int and casts it to the enum. C# allows the cast even for
  /// numbers with no named member, so a result outside 0 to 47 would pass through unchecked.
  /// </summary>
  public OperatingSystemDistribution.OperatingSystemDistribution_ENUM enumValue() {
    OperatingSystemDistribution.OperatingSystemDistribution_ENUM ret = (OperatingSystemDistribution.OperatingSystemDistribution_ENUM)CSharpcommonPINVOKE.OperatingSystemDistribution_enumValue(swigCPtr);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compares the native values rather than the managed references. Use this instead of == when
  /// comparing wrappers from separate factory calls.
  /// </summary>
  public bool operatorEquals(OperatingSystemDistribution rhs) {
    bool ret = CSharpcommonPINVOKE.OperatingSystemDistribution_operatorEquals(swigCPtr, OperatingSystemDistribution.getCPtr(rhs));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls its own native entry instead of negating operatorEquals, so both answers come straight
  /// from native code.
  /// </summary>
  public bool operatorNotEquals(OperatingSystemDistribution rhs) {
    bool ret = CSharpcommonPINVOKE.OperatingSystemDistribution_operatorNotEquals(swigCPtr, OperatingSystemDistribution.getCPtr(rhs));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Static, so it needs no instance. Callers can use it as the loop bound for getConstantByIndex;
  /// how an index at or beyond this count is handled is decided natively.
  /// </summary>
  public static uint constantCount() {
    uint ret = CSharpcommonPINVOKE.OperatingSystemDistribution_constantCount();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every call builds a new owning wrapper around the returned pointer, even when the same index
  /// is requested twice, so callers must dispose each result. The wrapper exists before the
  /// pending-exception check, so on a throw it is dropped unreturned and left to finalization.
  /// </summary>
  public static OperatingSystemDistribution getConstantByIndex(uint index) {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_getConstantByIndex(index), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native string pointer is passed to MeldanixStringHelper with the flag true, and the text
  /// comes from that helper's ToString.
  /// </summary>
  public string toString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.OperatingSystemDistribution_toString(swigCPtr), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// caseMatters is passed straight to native code, which does the matching. The result is always
  /// wrapped as an owner; this method does no null or match check of its own.
  /// </summary>
  public static OperatingSystemDistribution getConstantByString(string value, bool caseMatters) {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_getConstantByString__SWIG_0(value, caseMatters), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The one-argument overload calls a different native entry from the two-argument one. Its case
  /// handling is whatever that entry does, which this file does not tie to either value of
  /// caseMatters.
  /// </summary>
  public static OperatingSystemDistribution getConstantByString(string value) {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_getConstantByString__SWIG_1(value), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new OperatingSystemPlatform wrapper built from the native result with the flag true,
  /// the same flag this class's own factories use for objects they own.
  /// </summary>
  public OperatingSystemPlatform platform() {
    OperatingSystemPlatform ret = new OperatingSystemPlatform(CSharpcommonPINVOKE.OperatingSystemDistribution_platform(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returned as an opaque SWIGTYPE_p_Uint64 wrapper rather than a ulong, so nothing in this file
  /// reads the number out of it.
  /// </summary>
  public SWIGTYPE_p_Uint64 value() {
    SWIGTYPE_p_Uint64 ret = new SWIGTYPE_p_Uint64(CSharpcommonPINVOKE.OperatingSystemDistribution_value(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same string conversion path as toString, but fed by the native stringValue entry, so the two
  /// strings may differ.
  /// </summary>
  public string stringValue() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.OperatingSystemDistribution_stringValue(swigCPtr), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The static factories from here down each fetch one named constant from native code and wrap it
  /// as a new owning object. Two calls give two distinct wrappers, each needing its own disposal.
  /// </summary>
  public static OperatingSystemDistribution ALL_DISTRIBUTIONS() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_ALL_DISTRIBUTIONS(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as ALL_DISTRIBUTIONS: if native code left an exception pending, the freshly built
  /// wrapper is discarded and the exception is thrown.
  /// </summary>
  public static OperatingSystemDistribution WIN_STANDARD() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_STANDARD(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_MEDIACENTER() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_MEDIACENTER(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_PE() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_PE(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_TABLETPC() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_TABLETPC(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_HOME() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_HOME(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_HOME_BASIC() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_HOME_BASIC(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_STARTER() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_STARTER(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_HOME_BASIC_N() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_HOME_BASIC_N(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_BUSINESS_N() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_BUSINESS_N(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_HOME_PREMIUM() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_HOME_PREMIUM(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Callers holding several factory results should compare them with operatorEquals or
  /// enumValue(), because every call here produces a separate managed reference.
  /// </summary>
  public static OperatingSystemDistribution WIN_PROFESSIONAL() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_PROFESSIONAL(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_PROFESSIONAL_64() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_PROFESSIONAL_64(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_DATACENTER() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_DATACENTER(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_ENTERPRISE() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_ENTERPRISE(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_WEB() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_WEB(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_WEB_SERVER() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_WEB_SERVER(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_ADVANCED_SERVER() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_ADVANCED_SERVER(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_DATACENTER_SERVER() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_DATACENTER_SERVER(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each result holds native memory until it is disposed. A using block around short-lived
  /// constants makes that release happen at a known point instead of at finalization.
  /// </summary>
  public static OperatingSystemDistribution WIN_SERVER() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_SERVER(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_SERVER_STANDARD() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_SERVER_STANDARD(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_SERVER_ENTERPRISE() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_SERVER_ENTERPRISE(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_SERVER_DATACENTER() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_SERVER_DATACENTER(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_SERVER_CLUSTER() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_SERVER_CLUSTER(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_SERVER_HOME() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_SERVER_HOME(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_SERVER_SMALL_BUSINESS() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_SERVER_SMALL_BUSINESS(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_STORAGE_SERVER_EXPRESS() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_STORAGE_SERVER_EXPRESS(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_STORAGE_SERVER_STANDARD() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_STORAGE_SERVER_STANDARD(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_STORAGE_SERVER_WORKGROUP() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_STORAGE_SERVER_WORKGROUP(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_STORAGE_SERVER_ENTERPRISE() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_STORAGE_SERVER_ENTERPRISE(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The factories do not cache their results, so calling one inside a loop allocates a new native
  /// object on every iteration.
  /// </summary>
  public static OperatingSystemDistribution WIN_ULTIMATE() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_ULTIMATE(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_BUSINESS() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_BUSINESS(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_SMALL_BUSINESS_SERVER() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_SMALL_BUSINESS_SERVER(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_SMALL_BUSINESS_SERVER_PREMIUM() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_SMALL_BUSINESS_SERVER_PREMIUM(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_STARTER_N() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_STARTER_N(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_PROFESSIONAL_N() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_PROFESSIONAL_N(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_STARTER_E() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_STARTER_E(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_HOME_BASIC_E() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_HOME_BASIC_E(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_HOME_PREMIUM_E() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_HOME_PREMIUM_E(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_PROFESSIONAL_E() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_PROFESSIONAL_E(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_ENTERPRISE_E() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_ENTERPRISE_E(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_ULTIMATE_E() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_ULTIMATE_E(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_EMBEDDED() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_EMBEDDED(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution WIN_OTHER_EDITION() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_WIN_OTHER_EDITION(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as the factories above. This file links a factory to an enum member only by the
  /// shared name, so enumValue() is the way to confirm which member a result reports.
  /// </summary>
  public static OperatingSystemDistribution LIN_REDHAT() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_LIN_REDHAT(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution LIN_SUSE() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_LIN_SUSE(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OperatingSystemDistribution LIN_OTHER_DIST() {
    OperatingSystemDistribution ret = new OperatingSystemDistribution(CSharpcommonPINVOKE.OperatingSystemDistribution_LIN_OTHER_DIST(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parameterless constructor uses its own native entry, and the starting value is decided
  /// there. Check enumValue() rather than assuming it is ALL_DISTRIBUTIONS.
  /// </summary>
  public OperatingSystemDistribution() : this(CSharpcommonPINVOKE.new_OperatingSystemDistribution__SWIG_1(), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses a separate native entry from value() but returns the same opaque wrapper type. This file
  /// does not show how the two numbers relate.
  /// </summary>
  public SWIGTYPE_p_Uint64 bitFieldValue() {
    SWIGTYPE_p_Uint64 ret = new SWIGTYPE_p_Uint64(CSharpcommonPINVOKE.OperatingSystemDistribution_bitFieldValue(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
