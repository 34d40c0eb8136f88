/*
 * Models a fixed set of scriptlet categories as owned native values. A value can be built from the
 * nested enum, from a string, from an index or from a named factory, then read back as an enum
 * value, a string or a display string. Equality goes through native operators, so two separate
 * wrappers holding the same category compare equal. Every result is wrapped with ownership, so the
 * caller may dispose each one on its own.
 */
using System;
using System.Runtime.InteropServices;

namespace zalnono {

  public class ScriptletCategory : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    internal ScriptletCategory(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ScriptletCategory obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ScriptletCategory() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            asapicsharpPINVOKE.delete_ScriptletCategory(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// The enum is cast to int for the native call. For example, Information_VAL is passed as 4,
    /// and ScriptletCategory_UNDEFINED as 6.
    /// </summary>
    public ScriptletCategory(ScriptletCategory.ScriptletCategory_ENUM enum_val) : this(asapicsharpPINVOKE.new_ScriptletCategory__SWIG_0((int)enum_val), true) {
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Casts the native int back to the enum. A value outside 0 to 6 is still cast without a check.
    /// </summary>
    public ScriptletCategory.ScriptletCategory_ENUM enumValue() {
      ScriptletCategory.ScriptletCategory_ENUM ret = (ScriptletCategory.ScriptletCategory_ENUM)asapicsharpPINVOKE.ScriptletCategory_enumValue(swigCPtr);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Compares the native category values, not the wrapper references. operatorNotEquals is a
    /// separate native call rather than the negation of this one.
    /// </summary>
    public bool operatorEquals(ScriptletCategory rhs) {
      bool ret = asapicsharpPINVOKE.ScriptletCategory_operatorEquals(swigCPtr, ScriptletCategory.getCPtr(rhs));
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool operatorNotEquals(ScriptletCategory rhs) {
      bool ret = asapicsharpPINVOKE.ScriptletCategory_operatorNotEquals(swigCPtr, ScriptletCategory.getCPtr(rhs));
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The count comes from the native side, not from the length of the managed enum.
    /// </summary>
    public static uint constantCount() {
      uint ret = asapicsharpPINVOKE.ScriptletCategory_constantCount();
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Each call returns a new owned wrapper, even when the same index is asked for again.
    /// </summary>
    public static ScriptletCategory getConstantByIndex(uint index) {
      ScriptletCategory ret = new ScriptletCategory(asapicsharpPINVOKE.ScriptletCategory_getConstantByIndex(index), true);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// toString and stringValue call different native entries. Both turn the native string into a
    /// managed copy through the string helper.
    /// </summary>
    public string toString() {
      string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ScriptletCategory_toString(swigCPtr), true).ToString();
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// caseMatters is passed through to the native lookup. A string that matches no category
    /// surfaces through the pending-exception check or the native result.
    /// </summary>
    public static ScriptletCategory getConstantByString(string value, bool caseMatters) {
      ScriptletCategory ret = new ScriptletCategory(asapicsharpPINVOKE.ScriptletCategory_getConstantByString__SWIG_0(value, caseMatters), true);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Leaves case handling to the native default of the one-argument entry.
    /// </summary>
    public static ScriptletCategory getConstantByString(string value) {
      ScriptletCategory ret = new ScriptletCategory(asapicsharpPINVOKE.ScriptletCategory_getConstantByString__SWIG_1(value), true);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string stringValue() {
      string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.ScriptletCategory_stringValue(swigCPtr), true).ToString();
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Each factory returns a new owned wrapper, so callers can compare results with operatorEquals
    /// but not by reference.
    /// </summary>
    public static ScriptletCategory All() {
      ScriptletCategory ret = new ScriptletCategory(asapicsharpPINVOKE.ScriptletCategory_All(), true);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static ScriptletCategory Offer() {
      ScriptletCategory ret = new ScriptletCategory(asapicsharpPINVOKE.ScriptletCategory_Offer(), true);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static ScriptletCategory HealthActionItem() {
      ScriptletCategory ret = new ScriptletCategory(asapicsharpPINVOKE.ScriptletCategory_HealthActionItem(), true);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static ScriptletCategory SecurityActionItem() {
      ScriptletCategory ret = new ScriptletCategory(asapicsharpPINVOKE.ScriptletCategory_SecurityActionItem(), true);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static ScriptletCategory Information() {
      ScriptletCategory ret = new ScriptletCategory(asapicsharpPINVOKE.ScriptletCategory_Information(), true);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static ScriptletCategory Solution() {
      ScriptletCategory ret = new ScriptletCategory(asapicsharpPINVOKE.ScriptletCategory_Solution(), true);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Makes an owned native copy, which stays independent of other after other is disposed.
    /// </summary>
    public ScriptletCategory(ScriptletCategory other) : this(asapicsharpPINVOKE.new_ScriptletCategory__SWIG_1(ScriptletCategory.getCPtr(other)), true) {
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Values run from 0 upward in declaration order: All_VAL is 0 and Solution_VAL is 5. They must
    /// stay in line with the native numbering, because constructor and enumValue cast straight
    /// between enum and int.
    /// </summary>
    public enum ScriptletCategory_ENUM {
      All_VAL,
      Offer_VAL,
      HealthActionItem_VAL,
      SecurityActionItem_VAL,
      Information_VAL,
      Solution_VAL,
      ScriptletCategory_MAX,
      /// <summary>
      /// Shares the value 6 with ScriptletCategory_MAX, so the two names cannot be told apart after
      /// a cast.
      /// </summary>
      ScriptletCategory_UNDEFINED = ScriptletCategory_MAX
    }

  }

}
