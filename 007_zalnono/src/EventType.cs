/*
 * Represents one event severity held as a native object, which can be built from the nested enum,
 * copied, looked up by index or string, or obtained from static factories. Each wrapper owns its
 * native value and frees it in Dispose, which works as in EventDataStore. Comparisons and string
 * forms are computed natively through operatorEquals, operatorNotEquals, toString, stringValue and
 * localizedString. Because none of these override Equals, == or ToString, the C# operators compare
 * references, and ToString gives the type name.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class EventType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EventType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EventType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EventType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_EventType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The enum is cast to int for marshalling, so its numeric order must match the native constants.
  /// </summary>
  public EventType(EventType.EventType_ENUM enum_val) : this(asapicsharpPINVOKE.new_EventType__SWIG_0((int)enum_val), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public EventType.EventType_ENUM enumValue() {
    // The int coming back is cast without a range check, so a native value outside the declared
    // members yields an unnamed enum value rather than an exception.
    EventType.EventType_ENUM ret = (EventType.EventType_ENUM)asapicsharpPINVOKE.EventType_enumValue(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compares the native values. Two separate results of WARNING() are different references, so
  /// this method is how to test them for equality.
  /// </summary>
  public bool operatorEquals(EventType rhs) {
    bool ret = asapicsharpPINVOKE.EventType_operatorEquals(swigCPtr, EventType.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(EventType rhs) {
    bool ret = asapicsharpPINVOKE.EventType_operatorNotEquals(swigCPtr, EventType.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Together with getConstantByIndex, this allows enumeration of the constants by looping the
  /// index from 0 to constantCount() minus 1.
  /// </summary>
  public static uint constantCount() {
    uint ret = asapicsharpPINVOKE.EventType_constantCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static EventType getConstantByIndex(uint index) {
    EventType ret = new EventType(asapicsharpPINVOKE.EventType_getConstantByIndex(index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lowercase name, so it does not override object.ToString and is not used by string formatting
  /// or concatenation.
  /// </summary>
  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.EventType_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// caseMatters selects case-sensitive matching. The one-argument overload calls its own native
  /// entry, so its case rule is not set here.
  /// </summary>
  public static EventType getConstantByString(string value, bool caseMatters) {
    EventType ret = new EventType(asapicsharpPINVOKE.EventType_getConstantByString__SWIG_0(value, caseMatters), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static EventType getConstantByString(string value) {
    EventType ret = new EventType(asapicsharpPINVOKE.EventType_getConstantByString__SWIG_1(value), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string stringValue() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.EventType_stringValue(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each factory call returns a new owned wrapper that the caller should dispose.
  /// </summary>
  public static EventType UNINITIALIZED() {
    EventType ret = new EventType(asapicsharpPINVOKE.EventType_UNINITIALIZED(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static EventType ERR() {
    EventType ret = new EventType(asapicsharpPINVOKE.EventType_ERR(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static EventType WARNING() {
    EventType ret = new EventType(asapicsharpPINVOKE.EventType_WARNING(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static EventType INFORMATIVE() {
    EventType ret = new EventType(asapicsharpPINVOKE.EventType_INFORMATIVE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static EventType PROGRESS() {
    EventType ret = new EventType(asapicsharpPINVOKE.EventType_PROGRESS(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string localizedString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.EventType_localizedString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copy constructor that makes a separate native object owned by the new wrapper, so disposing
  /// either copy leaves the other valid.
  /// </summary>
  public EventType(EventType other) : this(asapicsharpPINVOKE.new_EventType__SWIG_1(EventType.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Members count from 0, so UNINITIALIZED_VAL is 0 and PROGRESS_VAL is 4.
  /// </summary>
  public enum EventType_ENUM {
    UNINITIALIZED_VAL,
    ERR_VAL,
    WARNING_VAL,
    INFORMATIVE_VAL,
    PROGRESS_VAL,
    /// <summary>
    /// EventType_MAX equals 5, the number of real members. EventType_UNDEFINED is an alias of it,
    /// so the two compare equal.
    /// </summary>
    EventType_MAX,
    EventType_UNDEFINED = EventType_MAX
  }

}

}
