/*
 * Represents one of a set of native data-type constants. Managed code can build one from an enum
 * value, a name, an index or a named factory, then compare it and turn it into text. Every path
 * creates a new native object owned by the returned wrapper, so each result should be disposed or
 * left to the finalizer. Equality has to go through operatorEquals or operatorNotEquals, because
 * == on this class compares references: DataType.INT32() == DataType.INT32() is false, since the
 * two calls return two different wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace zalnono {

public class DataType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DataType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DataType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DataType() {
    Dispose();
  }

  public virtual void Dispose() {
    // The flag is cleared before the delete and the handle is zeroed, so a second Dispose, or the
    // finalizer after Dispose, does nothing. A wrapper that does not own its pointer only drops
    // the handle.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_DataType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Members are numbered from 0 in declaration order, so UINT32_VAL is 0 and
  /// LOCALIZEDSTRINGARRAY_VAL is 16. The constructor sends that number to native as an int.
  /// </summary>
  public enum DataType_ENUM {
    UINT32_VAL,
    INT32_VAL,
    UINT64_VAL,
    INT64_VAL,
    DOUBLE_VAL,
    STRING_VAL,
    BOOLEAN_VAL,
    PERCENT_VAL,
    STRINGARRAY_VAL,
    UINT32ARRAY_VAL,
    INT32ARRAY_VAL,
    DISCRETEMEASUREMENT_VAL,
    TABLE_VAL,
    DISCRETEMEASUREMENTARRAY_VAL,
    NONDISCRETEMEASUREMENT_VAL,
    LOCALIZEDSTRING_VAL,
    LOCALIZEDSTRINGARRAY_VAL,
    /// <summary>
    /// DataType_MAX takes the next number, 17, and DataType_UNDEFINED is set to the same value. The
    /// two compare equal, so a switch cannot have separate cases for both. A member inserted above
    /// DataType_MAX moves both of them.
    /// </summary>
    DataType_MAX,
    DataType_UNDEFINED = DataType_MAX
  }
  /// <summary>
  /// The enum is cast to int with no check, so any value stored in the enum, DataType_UNDEFINED
  /// included, reaches native unchanged.
  /// </summary>
  public DataType(DataType.DataType_ENUM enum_val) : this(asapicsharpPINVOKE.new_DataType__SWIG_0((int)enum_val), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public DataType.DataType_ENUM enumValue() {
    // The native int is cast back without a range check, so an unnamed number comes through as an
    // unnamed enum value rather than an error.
    DataType.DataType_ENUM ret = (DataType.DataType_ENUM)asapicsharpPINVOKE.DataType_enumValue(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorEquals(DataType rhs) {
    // The comparison is made on the native side. A null rhs is passed as a zero pointer.
    bool ret = asapicsharpPINVOKE.DataType_operatorEquals(swigCPtr, DataType.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(DataType rhs) {
    // This is a separate native call, not a negation of operatorEquals done here.
    bool ret = asapicsharpPINVOKE.DataType_operatorNotEquals(swigCPtr, DataType.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint constantCount() {
    // The count is queried from native on every call and not cached on the managed side.
    uint ret = asapicsharpPINVOKE.DataType_constantCount();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType getConstantByIndex(uint index) {
    // The returned pointer is wrapped as owned without a zero check, so this never returns null on
    // the managed side.
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_getConstantByIndex(index), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    // toString and stringValue call different native functions. Both wrap the returned native
    // string as owned before converting it.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DataType_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType getConstantByString(string value, bool caseMatters) {
    // caseMatters is passed through to native. As with getConstantByIndex, the result is wrapped
    // as owned with no zero check.
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_getConstantByString__SWIG_0(value, caseMatters), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType getConstantByString(string value) {
    // Calls a separate native entry point that takes no case flag.
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_getConstantByString__SWIG_1(value), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string stringValue() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.DataType_stringValue(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each named factory returns a fresh owned wrapper. Repeated calls give distinct objects, so
  /// compare them with operatorEquals, never ==.
  /// </summary>
  public static DataType UINT32() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_UINT32(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType INT32() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_INT32(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType UINT64() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_UINT64(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType INT64() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_INT64(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType DOUBLE() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_DOUBLE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType STRING() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_STRING(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType BOOLEAN() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_BOOLEAN(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType PERCENT() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_PERCENT(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType STRINGARRAY() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_STRINGARRAY(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType UINT32ARRAY() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_UINT32ARRAY(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType INT32ARRAY() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_INT32ARRAY(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType DISCRETEMEASUREMENT() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_DISCRETEMEASUREMENT(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the others, TABLE() allocates a new native object on every call, so calling it in a loop
  /// creates one object per iteration.
  /// </summary>
  public static DataType TABLE() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_TABLE(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType DISCRETEMEASUREMENTARRAY() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_DISCRETEMEASUREMENTARRAY(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType NONDISCRETEMEASUREMENT() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_NONDISCRETEMEASUREMENT(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType LOCALIZEDSTRING() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_LOCALIZEDSTRING(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DataType LOCALIZEDSTRINGARRAY() {
    DataType ret = new DataType(asapicsharpPINVOKE.DataType_LOCALIZEDSTRINGARRAY(), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The copy owns its own native object, independent of other's ownership flag. A null other
  /// reaches native as a zero pointer.
  /// </summary>
  public DataType(DataType other) : this(asapicsharpPINVOKE.new_DataType__SWIG_1(DataType.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
