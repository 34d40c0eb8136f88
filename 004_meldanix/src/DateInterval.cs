/*
 * Wraps a native time-span object in a managed class: each method passes the held native handle
 * and its arguments through CSharpcommonPINVOKE. After the native call it checks the
 * pending-exception slot and rethrows any error raised on the native side, then returns. Spans
 * built by the public constructors own their native memory and free it in Dispose or the
 * finalizer, while wrappers returned by the setters own nothing. Parts travel as opaque
 * SWIGTYPE_p_ wrappers rather than plain numbers. Text goes in as a string and comes back through
 * MeldanixStringHelper.
 */
namespace meldanix {
    using CSharpcommonPINVOKE = CommonCSharpPINVOKE;

using System;
using System.Runtime.InteropServices;

public class DateInterval : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable while a native call is using the pointer; Dispose sets
  /// it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when Dispose must delete the native object; false for wrappers created by the
  /// setters.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer, and cMemoryOwn decides whether Dispose frees it, so only the
  /// one wrapper that owns the object should pass true.
  /// </summary>
  internal DateInterval(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, which is how a missing DateInterval argument reaches native code
  /// as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(DateInterval obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~DateInterval() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock makes the ownership check and the delete one step, so two concurrent Dispose calls
    // cannot both delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Ownership is cleared before the delete call, so a later Dispose skips deletion even if
        // this call throws.
        swigCMemOwn = false;
        CSharpcommonPINVOKE.delete_DateInterval(swigCPtr);
      }
      // The handle is zeroed whether or not anything was deleted, so a non-owning wrapper also
      // stops pointing at native memory.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public DateInterval() : this(CSharpcommonPINVOKE.new_DateInterval__SWIG_0(), true) {
    // Native errors are stored instead of crossing the P/Invoke boundary, and this check turns
    // them into a managed exception; every method below repeats it after its native call.
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each part overload calls its own native constructor chosen by argument count, from all five
  /// parts down to day alone; for example, (day, hour) goes through new_DateInterval__SWIG_4.
  /// </summary>
  public DateInterval(SWIGTYPE_p_Uint32 day, SWIGTYPE_p_Uint8 hour, SWIGTYPE_p_Uint8 min, SWIGTYPE_p_Uint8 sec, SWIGTYPE_p_Uint32 microsecond) : this(CSharpcommonPINVOKE.new_DateInterval__SWIG_1(SWIGTYPE_p_Uint32.getCPtr(day), SWIGTYPE_p_Uint8.getCPtr(hour), SWIGTYPE_p_Uint8.getCPtr(min), SWIGTYPE_p_Uint8.getCPtr(sec), SWIGTYPE_p_Uint32.getCPtr(microsecond)), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public DateInterval(SWIGTYPE_p_Uint32 day, SWIGTYPE_p_Uint8 hour, SWIGTYPE_p_Uint8 min, SWIGTYPE_p_Uint8 sec) : this(CSharpcommonPINVOKE.new_DateInterval__SWIG_2(SWIGTYPE_p_Uint32.getCPtr(day), SWIGTYPE_p_Uint8.getCPtr(hour), SWIGTYPE_p_Uint8.getCPtr(min), SWIGTYPE_p_Uint8.getCPtr(sec)), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public DateInterval(SWIGTYPE_p_Uint32 day, SWIGTYPE_p_Uint8 hour, SWIGTYPE_p_Uint8 min) : this(CSharpcommonPINVOKE.new_DateInterval__SWIG_3(SWIGTYPE_p_Uint32.getCPtr(day), SWIGTYPE_p_Uint8.getCPtr(hour), SWIGTYPE_p_Uint8.getCPtr(min)), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public DateInterval(SWIGTYPE_p_Uint32 day, SWIGTYPE_p_Uint8 hour) : this(CSharpcommonPINVOKE.new_DateInterval__SWIG_4(SWIGTYPE_p_Uint32.getCPtr(day), SWIGTYPE_p_Uint8.getCPtr(hour)), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public DateInterval(SWIGTYPE_p_Uint32 day) : this(CSharpcommonPINVOKE.new_DateInterval__SWIG_5(SWIGTYPE_p_Uint32.getCPtr(day)), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The text is passed straight to the native constructor, and parse failures reported there
  /// surface through the pending-exception check below.
  /// </summary>
  public DateInterval(string str) : this(CSharpcommonPINVOKE.new_DateInterval__SWIG_6(str), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public DateInterval setDay(SWIGTYPE_p_Uint32 arg0) {
    // The wrapper built from the returned pointer is non-owning (false), so disposing it frees
    // nothing. The same pattern holds for every setter below.
    DateInterval ret = new DateInterval(CSharpcommonPINVOKE.DateInterval_setDay(swigCPtr, SWIGTYPE_p_Uint32.getCPtr(arg0)), false);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateInterval setHour(SWIGTYPE_p_Uint8 arg0) {
    DateInterval ret = new DateInterval(CSharpcommonPINVOKE.DateInterval_setHour(swigCPtr, SWIGTYPE_p_Uint8.getCPtr(arg0)), false);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateInterval setMinute(SWIGTYPE_p_Uint8 arg0) {
    DateInterval ret = new DateInterval(CSharpcommonPINVOKE.DateInterval_setMinute(swigCPtr, SWIGTYPE_p_Uint8.getCPtr(arg0)), false);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateInterval setSecond(SWIGTYPE_p_Uint8 arg0) {
    DateInterval ret = new DateInterval(CSharpcommonPINVOKE.DateInterval_setSecond(swigCPtr, SWIGTYPE_p_Uint8.getCPtr(arg0)), false);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateInterval setMicrosecond(SWIGTYPE_p_Uint32 arg0) {
    DateInterval ret = new DateInterval(CSharpcommonPINVOKE.DateInterval_setMicrosecond(swigCPtr, SWIGTYPE_p_Uint32.getCPtr(arg0)), false);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Uint32 getDay() {
    // The returned part wrapper owns its native value (true), so the caller disposes it, as with
    // every getter below.
    SWIGTYPE_p_Uint32 ret = new SWIGTYPE_p_Uint32(CSharpcommonPINVOKE.DateInterval_getDay(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Uint8 getHour() {
    SWIGTYPE_p_Uint8 ret = new SWIGTYPE_p_Uint8(CSharpcommonPINVOKE.DateInterval_getHour(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Uint8 getMinute() {
    SWIGTYPE_p_Uint8 ret = new SWIGTYPE_p_Uint8(CSharpcommonPINVOKE.DateInterval_getMinute(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Uint8 getSecond() {
    SWIGTYPE_p_Uint8 ret = new SWIGTYPE_p_Uint8(CSharpcommonPINVOKE.DateInterval_getSecond(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Uint32 getMicrosecond() {
    SWIGTYPE_p_Uint32 ret = new SWIGTYPE_p_Uint32(CSharpcommonPINVOKE.DateInterval_getMicrosecond(swigCPtr), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    // The helper takes ownership of the native string and converts it to a managed string before
    // this method returns.
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.DateInterval_toString(swigCPtr), true).ToString();
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void set(string str) {
    // Changes this object in place from text, unlike the setters, which also hand back a wrapper.
    CSharpcommonPINVOKE.DateInterval_set(swigCPtr, str);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public void clear() {
    CSharpcommonPINVOKE.DateInterval_clear(swigCPtr);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Boolean equal(DateInterval rhs) {
    // A null rhs is passed as a zero pointer, and the result comes back as an owned opaque boolean
    // wrapper rather than a bool.
    SWIGTYPE_p_Boolean ret = new SWIGTYPE_p_Boolean(CSharpcommonPINVOKE.DateInterval_equal(swigCPtr, DateInterval.getCPtr(rhs)), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_Sint64 getDifference(DateInterval startTime, DateInterval finishTime) {
    // Static, so neither span is used through this; each argument goes through getCPtr, and a null
    // one becomes a zero pointer. The signed 64-bit result means the argument order matters.
    SWIGTYPE_p_Sint64 ret = new SWIGTYPE_p_Sint64(CSharpcommonPINVOKE.DateInterval_getDifference(DateInterval.getCPtr(startTime), DateInterval.getCPtr(finishTime)), true);
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
