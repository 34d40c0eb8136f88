/*
 * Wraps a native date-time object and forwards every operation to the native layer through
 * CSharpcommonPINVOKE, holding only a handle and an ownership flag on the managed side. Each
 * constructor and factory gets a native pointer and wraps it; the wrapper's ownership flag decides
 * whether Dispose or the finalizer deletes the native object. After each native call, a public
 * method checks SWIGPendingException and rethrows any error the native side recorded, so failures
 * surface as managed exceptions. Setters return wrappers that do not own their pointer, while
 * getters, factories and conversions return owning wrappers that the caller should dispose. After
 * Dispose the handle is zero, so any later call passes a null pointer to native code.
 */
namespace meldanix {
    using CSharpcommonPINVOKE = CommonCSharpPINVOKE;

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Implements IDisposable and also has a finalizer, so an owning instance that is never disposed is
/// released only when the garbage collector finalizes it.
/// </summary>
internal class DateTime : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call that uses the
  /// pointer; it is reset to a zero handle by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object: constructors and factories pass
  /// true, the set* methods pass false, and Dispose clears it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes the raw pointer and ownership as given with no checks; a zero pointer gives a wrapper
  /// whose Dispose deletes nothing.
  /// </summary>
  internal DateTime(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle instead of throwing, so getDifference and equal hand a
  /// null pointer to native code when passed null.
  /// </summary>
  internal static HandleRef getCPtr(DateTime obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs on the finalizer thread only if Dispose was never called, because Dispose suppresses
  /// finalization.
  /// </summary>
  ~DateTime() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking serializes an explicit Dispose racing another Dispose call, so delete_DateTime is
    // issued at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // The flag is cleared before deleting, so if delete_DateTime throws, the handle stays set
        // but a second Dispose will not try the delete again.
        swigCMemOwn = false;
        CSharpcommonPINVOKE.delete_DateTime(swigCPtr);
      }
      // The handle is reset whether or not this wrapper owned it, so a non-owning wrapper also
      // becomes unusable after Dispose.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // Called from the finalizer path as well; there it has no further effect.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The chained call allocates the native object and wraps it as owned before this body runs. If
  /// an exception is pending, it is thrown after that wrapper exists, and the finalizer still
  /// deletes whatever pointer was returned.
  /// </summary>
  public DateTime() : this(CSharpcommonPINVOKE.new_DateTime__SWIG_0(), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each argument is a wrapper whose getCPtr passes its underlying address; a null argument passes
  /// a zero pointer. The overloads below drop trailing fields one at a time, from utcOffset down to
  /// year alone, and the native side supplies whatever the shorter forms leave out.
  /// </summary>
  public DateTime(SWIGTYPE_p_Uint16 year, SWIGTYPE_p_Uint8 month, SWIGTYPE_p_Uint8 day, SWIGTYPE_p_Uint8 hour, SWIGTYPE_p_Uint8 min, SWIGTYPE_p_Uint8 sec, SWIGTYPE_p_Uint32 microsecond, char utcSign, SWIGTYPE_p_Uint16 utcOffset) : this(CSharpcommonPINVOKE.new_DateTime__SWIG_1(SWIGTYPE_p_Uint16.getCPtr(year), SWIGTYPE_p_Uint8.getCPtr(month), SWIGTYPE_p_Uint8.getCPtr(day), SWIGTYPE_p_Uint8.getCPtr(hour), SWIGTYPE_p_Uint8.getCPtr(min), SWIGTYPE_p_Uint8.getCPtr(sec), SWIGTYPE_p_Uint32.getCPtr(microsecond), utcSign, SWIGTYPE_p_Uint16.getCPtr(utcOffset)), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public DateTime(SWIGTYPE_p_Uint16 year, SWIGTYPE_p_Uint8 month, SWIGTYPE_p_Uint8 day, SWIGTYPE_p_Uint8 hour, SWIGTYPE_p_Uint8 min, SWIGTYPE_p_Uint8 sec, SWIGTYPE_p_Uint32 microsecond, char utcSign) : this(CSharpcommonPINVOKE.new_DateTime__SWIG_2(SWIGTYPE_p_Uint16.getCPtr(year), SWIGTYPE_p_Uint8.getCPtr(month), SWIGTYPE_p_Uint8.getCPtr(day), SWIGTYPE_p_Uint8.getCPtr(hour), SWIGTYPE_p_Uint8.getCPtr(min), SWIGTYPE_p_Uint8.getCPtr(sec), SWIGTYPE_p_Uint32.getCPtr(microsecond), utcSign), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public DateTime(SWIGTYPE_p_Uint16 year, SWIGTYPE_p_Uint8 month, SWIGTYPE_p_Uint8 day, SWIGTYPE_p_Uint8 hour, SWIGTYPE_p_Uint8 min, SWIGTYPE_p_Uint8 sec, SWIGTYPE_p_Uint32 microsecond) : this(CSharpcommonPINVOKE.new_DateTime__SWIG_3(SWIGTYPE_p_Uint16.getCPtr(year), SWIGTYPE_p_Uint8.getCPtr(month), SWIGTYPE_p_Uint8.getCPtr(day), SWIGTYPE_p_Uint8.getCPtr(hour), SWIGTYPE_p_Uint8.getCPtr(min), SWIGTYPE_p_Uint8.getCPtr(sec), SWIGTYPE_p_Uint32.getCPtr(microsecond)), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public DateTime(SWIGTYPE_p_Uint16 year, SWIGTYPE_p_Uint8 month, SWIGTYPE_p_Uint8 day, SWIGTYPE_p_Uint8 hour, SWIGTYPE_p_Uint8 min, SWIGTYPE_p_Uint8 sec) : this(CSharpcommonPINVOKE.new_DateTime__SWIG_4(SWIGTYPE_p_Uint16.getCPtr(year), SWIGTYPE_p_Uint8.getCPtr(month), SWIGTYPE_p_Uint8.getCPtr(day), SWIGTYPE_p_Uint8.getCPtr(hour), SWIGTYPE_p_Uint8.getCPtr(min), SWIGTYPE_p_Uint8.getCPtr(sec)), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public DateTime(SWIGTYPE_p_Uint16 year, SWIGTYPE_p_Uint8 month, SWIGTYPE_p_Uint8 day, SWIGTYPE_p_Uint8 hour, SWIGTYPE_p_Uint8 min) : this(CSharpcommonPINVOKE.new_DateTime__SWIG_5(SWIGTYPE_p_Uint16.getCPtr(year), SWIGTYPE_p_Uint8.getCPtr(month), SWIGTYPE_p_Uint8.getCPtr(day), SWIGTYPE_p_Uint8.getCPtr(hour), SWIGTYPE_p_Uint8.getCPtr(min)), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public DateTime(SWIGTYPE_p_Uint16 year, SWIGTYPE_p_Uint8 month, SWIGTYPE_p_Uint8 day, SWIGTYPE_p_Uint8 hour) : this(CSharpcommonPINVOKE.new_DateTime__SWIG_6(SWIGTYPE_p_Uint16.getCPtr(year), SWIGTYPE_p_Uint8.getCPtr(month), SWIGTYPE_p_Uint8.getCPtr(day), SWIGTYPE_p_Uint8.getCPtr(hour)), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public DateTime(SWIGTYPE_p_Uint16 year, SWIGTYPE_p_Uint8 month, SWIGTYPE_p_Uint8 day) : this(CSharpcommonPINVOKE.new_DateTime__SWIG_7(SWIGTYPE_p_Uint16.getCPtr(year), SWIGTYPE_p_Uint8.getCPtr(month), SWIGTYPE_p_Uint8.getCPtr(day)), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public DateTime(SWIGTYPE_p_Uint16 year, SWIGTYPE_p_Uint8 month) : this(CSharpcommonPINVOKE.new_DateTime__SWIG_8(SWIGTYPE_p_Uint16.getCPtr(year), SWIGTYPE_p_Uint8.getCPtr(month)), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The shortest component form passes only the year pointer to new_DateTime__SWIG_9.
  /// </summary>
  public DateTime(SWIGTYPE_p_Uint16 year) : this(CSharpcommonPINVOKE.new_DateTime__SWIG_9(SWIGTYPE_p_Uint16.getCPtr(year)), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Parsing happens natively; malformed input shows up only if the native side records a pending
  /// exception, which is rethrown here.
  /// </summary>
  public DateTime(string str) : this(CSharpcommonPINVOKE.new_DateTime__SWIG_10(str), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like the string constructor, the result is an owning wrapper, and the caller is responsible
  /// for disposing it.
  /// </summary>
  public static DateTime fromDateString(string arg0) {
    DateTime ret = new DateTime(CSharpcommonPINVOKE.DateTime_fromDateString(arg0), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as fromDateString but calls the native date-and-time parser.
  /// </summary>
  public static DateTime fromDateTimeString(string arg0) {
    DateTime ret = new DateTime(CSharpcommonPINVOKE.DateTime_fromDateTimeString(arg0), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The timestamp is passed by address through its wrapper, and the result owns its native object.
  /// </summary>
  public static DateTime fromUnixTimeStamp(SWIGTYPE_p_Uint32 unixTimeStamp) {
    DateTime ret = new DateTime(CSharpcommonPINVOKE.DateTime_fromUnixTimeStamp(SWIGTYPE_p_Uint32.getCPtr(unixTimeStamp)), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a plain bool straight from native code, unlike equal and isYearLeap, which return
  /// wrapper types.
  /// </summary>
  public bool isInitialized() {
    bool ret = CSharpcommonPINVOKE.DateTime_isInitialized(swigCPtr);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned wrapper is built with ownership false, so disposing it never deletes native
  /// memory. Its pointer stays valid only while whatever owns it natively is alive. Each setter
  /// below follows this pattern.
  /// </summary>
  public DateTime setYear(SWIGTYPE_p_Uint16 arg0) {
    DateTime ret = new DateTime(CSharpcommonPINVOKE.DateTime_setYear(swigCPtr, SWIGTYPE_p_Uint16.getCPtr(arg0)), false);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime setMonth(SWIGTYPE_p_Uint8 arg0) {
    DateTime ret = new DateTime(CSharpcommonPINVOKE.DateTime_setMonth(swigCPtr, SWIGTYPE_p_Uint8.getCPtr(arg0)), false);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime setDay(SWIGTYPE_p_Uint8 arg0) {
    DateTime ret = new DateTime(CSharpcommonPINVOKE.DateTime_setDay(swigCPtr, SWIGTYPE_p_Uint8.getCPtr(arg0)), false);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime setHour(SWIGTYPE_p_Uint8 arg0) {
    DateTime ret = new DateTime(CSharpcommonPINVOKE.DateTime_setHour(swigCPtr, SWIGTYPE_p_Uint8.getCPtr(arg0)), false);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime setMinute(SWIGTYPE_p_Uint8 arg0) {
    DateTime ret = new DateTime(CSharpcommonPINVOKE.DateTime_setMinute(swigCPtr, SWIGTYPE_p_Uint8.getCPtr(arg0)), false);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime setSecond(SWIGTYPE_p_Uint8 arg0) {
    DateTime ret = new DateTime(CSharpcommonPINVOKE.DateTime_setSecond(swigCPtr, SWIGTYPE_p_Uint8.getCPtr(arg0)), false);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime setMicrosecond(SWIGTYPE_p_Uint32 arg0) {
    DateTime ret = new DateTime(CSharpcommonPINVOKE.DateTime_setMicrosecond(swigCPtr, SWIGTYPE_p_Uint32.getCPtr(arg0)), false);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The sign is marshalled as a char by value, unlike the numeric fields, which go by wrapper
  /// address.
  /// </summary>
  public DateTime setUtcSign(char arg0) {
    DateTime ret = new DateTime(CSharpcommonPINVOKE.DateTime_setUtcSign(swigCPtr, arg0), false);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime setUtcOffset(SWIGTYPE_p_Uint16 arg0) {
    DateTime ret = new DateTime(CSharpcommonPINVOKE.DateTime_setUtcOffset(swigCPtr, SWIGTYPE_p_Uint16.getCPtr(arg0)), false);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call wraps a freshly returned native value as owned, so repeated calls allocate separate
  /// objects that each need disposing. Every numeric getter below does the same.
  /// </summary>
  public SWIGTYPE_p_Uint16 getYear() {
    SWIGTYPE_p_Uint16 ret = new SWIGTYPE_p_Uint16(CSharpcommonPINVOKE.DateTime_getYear(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Uint8 getMonth() {
    SWIGTYPE_p_Uint8 ret = new SWIGTYPE_p_Uint8(CSharpcommonPINVOKE.DateTime_getMonth(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The string helper is given ownership of the native string and converts it to a managed string
  /// in one step.
  /// </summary>
  public string getMonthStr() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.DateTime_getMonthStr(swigCPtr), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Uint8 getDay() {
    SWIGTYPE_p_Uint8 ret = new SWIGTYPE_p_Uint8(CSharpcommonPINVOKE.DateTime_getDay(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Uint8 getHour() {
    SWIGTYPE_p_Uint8 ret = new SWIGTYPE_p_Uint8(CSharpcommonPINVOKE.DateTime_getHour(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Uint8 getMinute() {
    SWIGTYPE_p_Uint8 ret = new SWIGTYPE_p_Uint8(CSharpcommonPINVOKE.DateTime_getMinute(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Uint8 getSecond() {
    SWIGTYPE_p_Uint8 ret = new SWIGTYPE_p_Uint8(CSharpcommonPINVOKE.DateTime_getSecond(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Uint32 getMicrosecond() {
    SWIGTYPE_p_Uint32 ret = new SWIGTYPE_p_Uint32(CSharpcommonPINVOKE.DateTime_getMicrosecond(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A char comes back by value, so there is no wrapper to dispose.
  /// </summary>
  public char getUtcSign() {
    char ret = CSharpcommonPINVOKE.DateTime_getUtcSign(swigCPtr);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Uint16 getUtcOffset() {
    SWIGTYPE_p_Uint16 ret = new SWIGTYPE_p_Uint16(CSharpcommonPINVOKE.DateTime_getUtcOffset(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning Uint32 wrapper, the same type fromUnixTimeStamp accepts.
  /// </summary>
  public SWIGTYPE_p_Uint32 unixTimeStamp() {
    SWIGTYPE_p_Uint32 ret = new SWIGTYPE_p_Uint32(CSharpcommonPINVOKE.DateTime_unixTimeStamp(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The lowercase name does not override Object.ToString, so string interpolation or concatenation
  /// of a DateTime yields the type name, not this text.
  /// </summary>
  public string toString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.DateTime_toString(swigCPtr), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same helper-then-ToString conversion as toString, but calls a different native
  /// formatter.
  /// </summary>
  public string dateTimeStampString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.DateTime_dateTimeStampString(swigCPtr), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string dateStampString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.DateTime_dateStampString(swigCPtr), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mutates this native object in place and returns nothing, unlike the set* methods, which return
  /// a non-owning wrapper.
  /// </summary>
  public void set(string str) {
    CSharpcommonPINVOKE.DateTime_set(swigCPtr, str);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Acts on the same native object; the wrapper and its ownership are unchanged, so it still needs
  /// disposing.
  /// </summary>
  public void clear() {
    CSharpcommonPINVOKE.DateTime_clear(swigCPtr);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static factory with no input; the result owns its native object.
  /// </summary>
  public static DateTime getCurrentDateTime() {
    DateTime ret = new DateTime(CSharpcommonPINVOKE.DateTime_getCurrentDateTime(), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning wrapper, so the caller disposes both this instance and the result.
  /// </summary>
  public DateTime toLocalTime() {
    DateTime ret = new DateTime(CSharpcommonPINVOKE.DateTime_toLocalTime(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Arguments are passed in the order start, finish. A null for either becomes a zero pointer
  /// through getCPtr rather than an exception here.
  /// </summary>
  public static SWIGTYPE_p_Sint64 getDifference(DateTime startTime, DateTime finishTime) {
    SWIGTYPE_p_Sint64 ret = new SWIGTYPE_p_Sint64(CSharpcommonPINVOKE.DateTime_getDifference(DateTime.getCPtr(startTime), DateTime.getCPtr(finishTime)), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is a Boolean wrapper, not a bool, so it cannot be used directly in a condition. The
  /// == operator is not overloaded, so it still compares references, not dates.
  /// </summary>
  public SWIGTYPE_p_Boolean equal(DateTime rhs) {
    SWIGTYPE_p_Boolean ret = new SWIGTYPE_p_Boolean(CSharpcommonPINVOKE.DateTime_equal(swigCPtr, DateTime.getCPtr(rhs)), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These locale methods are static and read no instance state; each returns a managed copy of a
  /// native string.
  /// </summary>
  public static string getLocaleString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.DateTime_getLocaleString(), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string getLocaleDateString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.DateTime_getLocaleDateString(), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string getLocaleTimeString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.DateTime_getLocaleTimeString(), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a plain int by value, unlike the constructors, which take the year as a Uint16 wrapper.
  /// </summary>
  public static SWIGTYPE_p_Boolean isYearLeap(int year) {
    SWIGTYPE_p_Boolean ret = new SWIGTYPE_p_Boolean(CSharpcommonPINVOKE.DateTime_isYearLeap(year), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both parameters are Uint8 wrappers and are passed by address in the order arg0, then year.
  /// </summary>
  public static int daysInMonth(SWIGTYPE_p_Uint8 arg0, SWIGTYPE_p_Uint8 year) {
    int ret = CSharpcommonPINVOKE.DateTime_daysInMonth(SWIGTYPE_p_Uint8.getCPtr(arg0), SWIGTYPE_p_Uint8.getCPtr(year));
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The year is passed by value as int, and the result comes back as int with no wrapper to
  /// dispose.
  /// </summary>
  public static int secondsInYear(int year) {
    int ret = CSharpcommonPINVOKE.DateTime_secondsInYear(year);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The month comes first and the year second, both by value, matching the order daysInMonth uses.
  /// </summary>
  public static int secondsInMonth(int month, int year) {
    int ret = CSharpcommonPINVOKE.DateTime_secondsInMonth(month, year);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
