/*
 * Holds one native value of a supported kind (integer, unsigned, 64-bit, floating, boolean, text,
 * string list, number list or table) and converts or compares it through native calls. Each
 * constructor creates a native object that the wrapper owns. Each method passes swigCPtr to the
 * native side and then rethrows any error the native code left pending. Object results come back
 * in new wrappers that own their native memory, except the one from operatorAssign. Dispose and
 * the finalizer share one path, which deletes the native value only while swigCMemOwn is set.
 */
using System;
using System.Runtime.InteropServices;

namespace zalnono {

public class Value : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so that derived wrappers read and clear the same flag; false means the native object
  /// belongs to someone else and must not be deleted here.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Storing this in the HandleRef stops the garbage collector from finalizing the wrapper while a
  /// native call that uses the pointer is still running.
  /// </summary>
  internal Value(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Value obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Value() {
    Dispose();
  }

  /// <summary>
  /// The lock keeps an explicit call and the finalizer thread from cleaning up at the same moment.
  /// The zero check makes repeat calls do nothing, and SuppressFinalize drops the pending finalizer
  /// once cleanup has run.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_Value(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// If native code reports an error, the exception leaves the constructor after the owned pointer
  /// is stored, so the finalizer still releases that object.
  /// </summary>
  public Value() : this(asapicsharpPINVOKE.new_Value__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Value(Value arg0) : this(asapicsharpPINVOKE.new_Value__SWIG_1(Value.getCPtr(arg0)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Value(SWIGTYPE_p_meldanix__ValueImp value) : this(asapicsharpPINVOKE.new_Value__SWIG_2(SWIGTYPE_p_meldanix__ValueImp.getCPtr(value)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overload choice follows C# rules. new Value(5) comes here, new Value(5u) goes to the uint
  /// overload, and new Value(5.0) goes to the double one.
  /// </summary>
  public Value(int value) : this(asapicsharpPINVOKE.new_Value__SWIG_3(value), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Value(uint value) : this(asapicsharpPINVOKE.new_Value__SWIG_4(value), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Value(SWIGTYPE_p_meldanix__Uint64 value) : this(asapicsharpPINVOKE.new_Value__SWIG_5(SWIGTYPE_p_meldanix__Uint64.getCPtr(value)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Value(double value) : this(asapicsharpPINVOKE.new_Value__SWIG_6(value), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Value(bool value) : this(asapicsharpPINVOKE.new_Value__SWIG_7(value), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Value(string value) : this(asapicsharpPINVOKE.new_Value__SWIG_8(value), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// size is handed through unchanged as the element count of the native array behind value.
  /// </summary>
  public Value(SWIGTYPE_p_p_char value, int size) : this(asapicsharpPINVOKE.new_Value__SWIG_9(SWIGTYPE_p_p_char.getCPtr(value), size), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Value(SWIGTYPE_p_unsigned_int value, int size) : this(asapicsharpPINVOKE.new_Value__SWIG_10(SWIGTYPE_p_unsigned_int.getCPtr(value), size), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public int toInt32() {
    int ret = asapicsharpPINVOKE.Value_toInt32(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint toUint32() {
    uint ret = asapicsharpPINVOKE.Value_toUint32(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_meldanix__Uint64 toUint64() {
    // The returned wrapper owns its native 64-bit object, so disposing it frees that object.
    SWIGTYPE_p_meldanix__Uint64 ret = new SWIGTYPE_p_meldanix__Uint64(asapicsharpPINVOKE.Value_toUint64(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double toDouble() {
    double ret = asapicsharpPINVOKE.Value_toDouble(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool toBool() {
    bool ret = asapicsharpPINVOKE.Value_toBool(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Table toTable() {
    Table ret = new Table(asapicsharpPINVOKE.Value_toTable(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This does not override object.ToString, so string formatting of a Value still prints the type
  /// name; call toString to get the contents.
  /// </summary>
  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Value_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint stringCount() {
    uint ret = asapicsharpPINVOKE.Value_stringCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pairs with stringCount to walk a string list, and uint32Count with uint32AtIndex does the same
  /// for number lists.
  /// </summary>
  public string stringAtIndex(uint index) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Value_stringAtIndex(swigCPtr, index), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint uint32Count() {
    uint ret = asapicsharpPINVOKE.Value_uint32Count(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint uint32AtIndex(uint index) {
    uint ret = asapicsharpPINVOKE.Value_uint32AtIndex(swigCPtr, index);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null rhs becomes a zero handle. These methods compare in native code, while the C# ==
  /// operator on two Value wrappers still compares only references.
  /// </summary>
  public bool operatorNotEquals(Value rhs) {
    bool ret = asapicsharpPINVOKE.Value_operatorNotEquals(swigCPtr, Value.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorEquals(Value rhs) {
    bool ret = asapicsharpPINVOKE.Value_operatorEquals(swigCPtr, Value.getCPtr(rhs));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_meldanix__ArrayT_meldanix__String_t toMELDANIXStringArray() {
    SWIGTYPE_p_meldanix__ArrayT_meldanix__String_t ret = new SWIGTYPE_p_meldanix__ArrayT_meldanix__String_t(asapicsharpPINVOKE.Value_toMELDANIXStringArray(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Value operatorAssign(Value arg0) {
    // The result is created with ownership false. Disposing it deletes nothing, and its pointer
    // stays valid only as long as the native object it refers to.
    Value ret = new Value(asapicsharpPINVOKE.Value_operatorAssign(swigCPtr, Value.getCPtr(arg0)), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DataType getType() {
    // The DataType wrapper is owned, so each call yields a separate object that the caller should
    // dispose.
    DataType ret = new DataType(asapicsharpPINVOKE.Value_getType(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
