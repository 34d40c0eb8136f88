/*
 * Wraps a native alert-detail key behind a managed handle so callers can name, compare and convert
 * the fixed keys. Instances come from the enum constructor, the copy constructor, lookup by index
 * or by string, or a named static factory. Every one of these paths gives the internal constructor
 * a native pointer with ownership set, so Dispose or the finalizer later deletes it. After each
 * native call, the wrapper checks the pending-exception slot and rethrows, on the managed side,
 * any error the native layer recorded during that call. The nested enum numbers the keys from 0
 * for APPLICATION_NAME_VAL up to 46 for CRITICAL_TEMPERATURE_VAL.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds one native key pointer. After Dispose the handle is zero, and any later method call passes
/// that zero pointer straight to the native side.
/// </summary>
public class AlertValueKey : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable until a P/Invoke call that takes it returns, so the
  /// finalizer cannot run in the middle of a native call on this object.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is protected so derived wrappers can
  /// read or change it. Dispose sets it false before deleting, so the delete is reached at most
  /// once per pointer.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer as is; cMemoryOwn alone decides whether Dispose will delete
  /// it. Every public way of getting an instance passes true.
  /// </summary>
  internal AlertValueKey(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Unwraps an instance for native calls. A null wrapper becomes a zero pointer rather than
  /// throwing, which is how operatorEquals, operatorNotEquals and the copy constructor pass a null
  /// argument through.
  /// </summary>
  internal static HandleRef getCPtr(AlertValueKey obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization; it reuses the
  /// same release path.
  /// </summary>
  ~AlertValueKey() {
    Dispose();
  }

  /// <summary>
  /// Locks the instance so that Dispose and the finalizer cannot both delete the pointer. A second
  /// call finds a zero handle and only suppresses finalization again. A wrapper whose owner flag is
  /// false drops its pointer without deleting it.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the native delete, so no later path can reach the delete again for this
          // pointer.
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_AlertValueKey(swigCPtr);
        }
        // Zeroing the handle marks the wrapper as released for every later call, including a
        // repeat Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Reached even for non-owning or already-released wrappers, since the finalizer has nothing
      // left to do in either case.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The enum goes across as its int: APPLICATION_NAME_VAL is sent as 0 and
  /// CRITICAL_TEMPERATURE_VAL as 46. The new wrapper owns the returned pointer.
  /// </summary>
  public AlertValueKey(AlertValueKey.AlertValueKey_ENUM enum_val) : this(asapicsharpPINVOKE.new_AlertValueKey__SWIG_0((int)enum_val), true) {
    // Runs after the chained constructor has already wrapped the pointer. If this throws, the
    // partly built wrapper still owns the native object, and only its finalizer will release it.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Casts the int returned by the native side to the enum without a range check. Any number,
  /// including 47, therefore comes back as an enum value.
  /// </summary>
  public AlertValueKey.AlertValueKey_ENUM enumValue() {
    AlertValueKey.AlertValueKey_ENUM ret = (AlertValueKey.AlertValueKey_ENUM)asapicsharpPINVOKE.AlertValueKey_enumValue(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compares the native keys. C# == on two wrappers only tests reference equality, because this
  /// class defines no operator. Two calls to APPLICATION_NAME() return distinct objects that ==
  /// reports as unequal, so use this method to compare keys. A null rhs is sent as a zero pointer.
  /// </summary>
  public bool operatorEquals(AlertValueKey rhs) {
    bool ret = asapicsharpPINVOKE.AlertValueKey_operatorEquals(swigCPtr, AlertValueKey.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A separate native call, not the negation of operatorEquals; it has its own pending-exception
  /// check.
  /// </summary>
  public bool operatorNotEquals(AlertValueKey rhs) {
    bool ret = asapicsharpPINVOKE.AlertValueKey_operatorNotEquals(swigCPtr, AlertValueKey.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pairs with getConstantByIndex to walk the keys. The count comes from the native side, not from
  /// AlertValueKey_ENUM.
  /// </summary>
  public static uint constantCount() {
    uint ret = asapicsharpPINVOKE.AlertValueKey_constantCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a new owned wrapper, so a loop over every index leaves one wrapper per key
  /// to dispose. The native side alone decides what an index at or past constantCount() yields.
  /// </summary>
  public static AlertValueKey getConstantByIndex(uint index) {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_getConstantByIndex(index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the native string pointer to MeldanixStringHelper with its flag set true, then takes
  /// that helper's ToString. toString and stringValue call different native functions, so their
  /// results need not match.
  /// </summary>
  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.AlertValueKey_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Resolves a key from text. caseMatters is forwarded unchanged, and the native lookup alone
  /// decides how text that names no key is handled.
  /// </summary>
  public static AlertValueKey getConstantByString(string value, bool caseMatters) {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_getConstantByString__SWIG_0(value, caseMatters), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls its own native entry point instead of forwarding to the two-argument overload, so its
  /// case handling is set on the native side.
  /// </summary>
  public static AlertValueKey getConstantByString(string value) {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_getConstantByString__SWIG_1(value), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same string conversion as toString, but through the native stringValue function; this is the
  /// text form that pairs with lookup by string.
  /// </summary>
  public string stringValue() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.AlertValueKey_stringValue(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The named factories start here. Each one wraps a new owned native key, so every call needs its
  /// own Dispose and returns an object that differs by reference from the result of earlier calls.
  /// </summary>
  public static AlertValueKey APPLICATION_NAME() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_APPLICATION_NAME(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey APPLICATION_VERSION() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_APPLICATION_VERSION(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey MODULE_NAME() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_MODULE_NAME(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey MODULE_VERSION() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_MODULE_VERSION(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as the factories above. The enum constant with the matching name,
  /// EXCEPTION_CODE_VAL, has the number 4.
  /// </summary>
  public static AlertValueKey EXCEPTION_CODE() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_EXCEPTION_CODE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey FAULT_OFFSET() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_FAULT_OFFSET(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey START_TIME() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_START_TIME(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey TERMINATION_TIME() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_TERMINATION_TIME(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey APPLICATION_PATH() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_APPLICATION_PATH(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey MODULE_PATH() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_MODULE_PATH(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey REPORT_ID() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_REPORT_ID(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern. The enum constant with the matching name, DEVICE_ID_VAL, has the number 11.
  /// </summary>
  public static AlertValueKey DEVICE_ID() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_DEVICE_ID(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey DRIVER_PROBLEM_CODE() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_DRIVER_PROBLEM_CODE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey DRIVER_PROVIDER() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_DRIVER_PROVIDER(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey DRIVER_VERSION() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_DRIVER_VERSION(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey DUMP_PATH() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_DUMP_PATH(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey CAUSE() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_CAUSE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey CODE() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_CODE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey FULL_CODE() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_FULL_CODE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey PARAMETERS() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_PARAMETERS(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey DRIVER() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_DRIVER(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey DEVICE() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_DEVICE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern. The enum constant with the matching name, BSOD_TIMESTAMP_VAL, has the number 22.
  /// </summary>
  public static AlertValueKey BSOD_TIMESTAMP() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_BSOD_TIMESTAMP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey PROBABLE_CAUSE_DRIVER() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_PROBABLE_CAUSE_DRIVER(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey PROBABLE_CAUSE_DRIVER_TIMESTAMP() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_PROBABLE_CAUSE_DRIVER_TIMESTAMP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey PROBABLE_CAUSE_DRIVER_CHECKSUM() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_PROBABLE_CAUSE_DRIVER_CHECKSUM(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey CURRENT_DRIVER() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_CURRENT_DRIVER(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey CURRENT_DRIVER_TIMESTAMP() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_CURRENT_DRIVER_TIMESTAMP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey CURRENT_DRIVER_CHECKSUM() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_CURRENT_DRIVER_CHECKSUM(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey CURRENT_DRIVER_VERSION() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_CURRENT_DRIVER_VERSION(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey CURRENT_DRIVER_COMPANY_NAME() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_CURRENT_DRIVER_COMPANY_NAME(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey PROBABLE_CAUSE_DEVICE() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_PROBABLE_CAUSE_DEVICE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern. The enum constant with the matching name, OS_BOOT_TIME_TOTAL_VAL, has the number
  /// 32.
  /// </summary>
  public static AlertValueKey OS_BOOT_TIME_TOTAL() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_OS_BOOT_TIME_TOTAL(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey OS_BOOT_TIME_TO_DESKTOP() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_OS_BOOT_TIME_TO_DESKTOP(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey OS_BOOT_TIME_DESKTOP_TO_IDLE() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_OS_BOOT_TIME_DESKTOP_TO_IDLE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey OS_BOOT_NUM_APPS() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_OS_BOOT_NUM_APPS(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern. The enum constant with the matching name, OS_SHUTDOWN_TIME_VAL, has the number
  /// 36.
  /// </summary>
  public static AlertValueKey OS_SHUTDOWN_TIME() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_OS_SHUTDOWN_TIME(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey OS_SHUTDOWN_NOTIFICATIONS_TIME() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_OS_SHUTDOWN_NOTIFICATIONS_TIME(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey OS_SERVICES_TIME() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_OS_SERVICES_TIME(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey OS_DRIVERS_TIME() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_OS_DRIVERS_TIME(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey OS_DEVICES_TIME() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_OS_DEVICES_TIME(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey OS_KERNEL_TIME() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_OS_KERNEL_TIME(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern. The enum constant with the matching name, OS_SUSPEND_TIME_VAL, has the number
  /// 42.
  /// </summary>
  public static AlertValueKey OS_SUSPEND_TIME() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_OS_SUSPEND_TIME(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey OS_RESUME_TIME() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_OS_RESUME_TIME(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey OS_HIBERNATE_READ_TIME() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_OS_HIBERNATE_READ_TIME(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AlertValueKey OS_HIBERNATE_WRITE_TIME() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_OS_HIBERNATE_WRITE_TIME(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The last named factory. The enum constant with the matching name, CRITICAL_TEMPERATURE_VAL,
  /// has the number 46, the highest number any key has.
  /// </summary>
  public static AlertValueKey CRITICAL_TEMPERATURE() {
    AlertValueKey ret = new AlertValueKey(asapicsharpPINVOKE.AlertValueKey_CRITICAL_TEMPERATURE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new wrapper owns the pointer returned by the native copy call, whatever other's ownership
  /// flag is. A null other is sent as a zero pointer.
  /// </summary>
  public AlertValueKey(AlertValueKey other) : this(asapicsharpPINVOKE.new_AlertValueKey__SWIG_1(AlertValueKey.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Numbers follow declaration order from 0, so the 47 named keys run from 0 to 46. The enum
  /// constructor and enumValue carry keys across the native boundary as these ints.
  /// </summary>
  public enum AlertValueKey_ENUM {
    APPLICATION_NAME_VAL,
    APPLICATION_VERSION_VAL,
    MODULE_NAME_VAL,
    MODULE_VERSION_VAL,
    EXCEPTION_CODE_VAL,
    FAULT_OFFSET_VAL,
    START_TIME_VAL,
    TERMINATION_TIME_VAL,
    APPLICATION_PATH_VAL,
    MODULE_PATH_VAL,
    REPORT_ID_VAL,
    DEVICE_ID_VAL,
    DRIVER_PROBLEM_CODE_VAL,
    DRIVER_PROVIDER_VAL,
    DRIVER_VERSION_VAL,
    DUMP_PATH_VAL,
    CAUSE_VAL,
    CODE_VAL,
    FULL_CODE_VAL,
    PARAMETERS_VAL,
    DRIVER_VAL,
    DEVICE_VAL,
    BSOD_TIMESTAMP_VAL,
    PROBABLE_CAUSE_DRIVER_VAL,
    PROBABLE_CAUSE_DRIVER_TIMESTAMP_VAL,
    PROBABLE_CAUSE_DRIVER_CHECKSUM_VAL,
    CURRENT_DRIVER_VAL,
    CURRENT_DRIVER_TIMESTAMP_VAL,
    CURRENT_DRIVER_CHECKSUM_VAL,
    CURRENT_DRIVER_VERSION_VAL,
    CURRENT_DRIVER_COMPANY_NAME_VAL,
    PROBABLE_CAUSE_DEVICE_VAL,
    OS_BOOT_TIME_TOTAL_VAL,
    OS_BOOT_TIME_TO_DESKTOP_VAL,
    OS_BOOT_TIME_DESKTOP_TO_IDLE_VAL,
    OS_BOOT_NUM_APPS_VAL,
    OS_SHUTDOWN_TIME_VAL,
    OS_SHUTDOWN_NOTIFICATIONS_TIME_VAL,
    OS_SERVICES_TIME_VAL,
    OS_DRIVERS_TIME_VAL,
    OS_DEVICES_TIME_VAL,
    OS_KERNEL_TIME_VAL,
    OS_SUSPEND_TIME_VAL,
    OS_RESUME_TIME_VAL,
    OS_HIBERNATE_READ_TIME_VAL,
    OS_HIBERNATE_WRITE_TIME_VAL,
    CRITICAL_TEMPERATURE_VAL,
    /// <summary>
    /// Its value is 47, one past CRITICAL_TEMPERATURE_VAL, which equals the number of named keys.
    /// </summary>
    AlertValueKey_MAX,
    /// <summary>
    /// Set explicitly to 47, the same number as AlertValueKey_MAX. The two names cannot be told
    /// apart once cast to int or compared as enum values.
    /// </summary>
    AlertValueKey_UNDEFINED = 47
  }

}

}
