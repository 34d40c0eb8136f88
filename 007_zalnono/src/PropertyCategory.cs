/*
 * Wraps a native property-category object behind a managed handle, so callers can build categories
 * from a name, an enum value, another category or a raw implementation pointer, combine them with
 * an OR operation, compare them and look up the predefined constants. Every member forwards to a
 * native entry point through the handle. It then checks whether the native side recorded an
 * exception and rethrows it before returning. Each returned wrapper carries an ownership flag:
 * owned wrappers free their native object on Dispose or finalization, while non-owning ones only
 * drop the handle.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class PropertyCategory : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper from being collected
  /// while a native call that received the pointer is still running. It is reset to a zero handle
  /// once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object itself, and false for wrappers that only
  /// borrow a pointer held elsewhere.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Every public constructor and factory funnels through here, and the second argument decides
  /// whether Dispose will delete the native object.
  /// </summary>
  internal PropertyCategory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a wrapper into the handle passed to native calls. A null wrapper becomes a zero pointer
  /// rather than throwing, so null arguments reach the native side as null pointers.
  /// </summary>
  internal static HandleRef getCPtr(PropertyCategory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs the same cleanup for wrappers that were never disposed explicitly.
  /// </summary>
  ~PropertyCategory() {
    Dispose();
  }

  /// <summary>
  /// Can run more than once. The ownership flag is cleared before the native delete and the pointer
  /// is zeroed afterwards, so a second call, including one from the finalizer, deletes nothing.
  /// Suppressing finalization stops the finalizer from repeating the work after an explicit call.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_PropertyCategory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Numbering runs from ALL_VAL = 0 to Manufacturer_VAL = 27, so PropertyCategory_MAX is 28 and
  /// PropertyCategory_UNDEFINED shares that same value 28. Inserting a member shifts every later
  /// number, and those numbers are what the enum constructor hands to native code.
  /// </summary>
  public enum PropertyCategory_ENUM {
    ALL_VAL, 
    INVALID_VAL, 
    SysInfo_VAL, 
    FRU_VAL, 
    Key_VAL, 
    CompositeKey_VAL, 
    ParentKey_VAL, 
    RequiredForEnumeration_VAL, 
    RequiredForTests_VAL, 
    Internal_VAL, 
    ChildBusId_VAL, 
    ArchitectureVersion_VAL, 
    Summary_VAL, 
    Profile_VAL, 
    ID_VAL, 
    Tier1_VAL, 
    Tier2_VAL, 
    Tier3_VAL, 
    Group_VAL, 
    Volatile_VAL, 
    Inventory_VAL, 
    LinkInFromDevice_VAL, 
    SecurityInfo_VAL, 
    ErrorDevId_VAL, 
    Model_VAL, 
    Serial_VAL, 
    Firmware_VAL, 
    Manufacturer_VAL, 
    PropertyCategory_MAX, 
    PropertyCategory_UNDEFINED = PropertyCategory_MAX
  };

  /// <summary>
  /// Builds a category from its name text, and the native side decides what an unrecognised name
  /// produces.
  /// </summary>
  public PropertyCategory(string name) : this(asapicsharpPINVOKE.new_PropertyCategory__SWIG_0(name), true) {
  // The chained constructor has already wrapped the returned pointer as owned, so if this throws,
  // that wrapper is left for the finalizer to free.
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy construction: the native side builds a new object from cap, and this wrapper owns it
  /// independently of the source.
  /// </summary>
  public PropertyCategory(PropertyCategory cap) : this(asapicsharpPINVOKE.new_PropertyCategory__SWIG_1(PropertyCategory.getCPtr(cap)), true) {
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a category from an implementation pointer such as the one imp() returns, and the new
  /// native category is owned by this wrapper.
  /// </summary>
  public PropertyCategory(SWIGTYPE_p_meldanix__PropertyCategoryImp cap) : this(asapicsharpPINVOKE.new_PropertyCategory__SWIG_2(SWIGTYPE_p_meldanix__PropertyCategoryImp.getCPtr(cap)), true) {
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native assignment from rhs into this object. The returned wrapper is non-owning, so disposing
  /// it frees nothing, and it must not be used after the native object it refers to is deleted.
  /// </summary>
  public PropertyCategory operatorAssign(PropertyCategory rhs) {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_operatorAssign(swigCPtr, PropertyCategory.getCPtr(rhs)), false);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call returns a string helper, which is wrapped as owner of that native string and
  /// then converted to a managed string.
  /// </summary>
  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.PropertyCategory_toString(swigCPtr), true).ToString();
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Equality is decided by the native comparison, not by reference identity of the managed
  /// wrappers, so two distinct wrappers can compare equal.
  /// </summary>
  public bool operatorEquals(PropertyCategory rhs) {
    bool ret = asapicsharpPINVOKE.PropertyCategory_operatorEquals(swigCPtr, PropertyCategory.getCPtr(rhs));
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses its own native comparison rather than negating operatorEquals.
  /// </summary>
  public bool operatorNotEquals(PropertyCategory rhs) {
    bool ret = asapicsharpPINVOKE.PropertyCategory_operatorNotEquals(swigCPtr, PropertyCategory.getCPtr(rhs));
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owned wrapper around the combined category, which the caller is expected to
  /// dispose.
  /// </summary>
  public PropertyCategory operatorOr(PropertyCategory rhs) {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_operatorOr(swigCPtr, PropertyCategory.getCPtr(rhs)), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// In-place form of operatorOr on this object. As with operatorAssign, the result is a non-owning
  /// wrapper.
  /// </summary>
  public PropertyCategory operatorOrEquals(PropertyCategory rhs) {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_operatorOrEquals(swigCPtr, PropertyCategory.getCPtr(rhs)), false);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The answer comes entirely from the native side, and a null type crosses as a zero pointer.
  /// </summary>
  public bool isCapable(PropertyCategory type) {
    bool ret = asapicsharpPINVOKE.PropertyCategory_isCapable(swigCPtr, PropertyCategory.getCPtr(type));
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Exposes the implementation pointer as a non-owning wrapper, usable only while this category's
  /// native object exists.
  /// </summary>
  public SWIGTYPE_p_meldanix__PropertyCategoryImp imp() {
    SWIGTYPE_p_meldanix__PropertyCategoryImp ret = new SWIGTYPE_p_meldanix__PropertyCategoryImp(asapicsharpPINVOKE.PropertyCategory_imp(swigCPtr), false);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks a constant up by its text, with caseMatters choosing case-sensitive matching. The
  /// returned wrapper owns its native object.
  /// </summary>
  public static PropertyCategory getConstantByString(string value, bool caseMatters) {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_getConstantByString__SWIG_0(value, caseMatters), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Leaves the case-sensitivity choice to the native side's own default.
  /// </summary>
  public static PropertyCategory getConstantByString(string value) {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_getConstantByString__SWIG_1(value), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native count of category constants, used together with getConstantByIndex to walk them.
  /// </summary>
  public static uint constantCount() {
    uint ret = asapicsharpPINVOKE.PropertyCategory_constantCount();
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is passed through unchanged, so out-of-range handling is decided natively. The
  /// returned wrapper owns its object.
  /// </summary>
  public static PropertyCategory getConstantByIndex(uint index) {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_getConstantByIndex(index), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each named factory from here down returns a fresh owned wrapper around the matching native
  /// constant. Every call therefore allocates, and results should be disposed and compared with
  /// operatorEquals rather than by reference.
  /// </summary>
  public static PropertyCategory ALL() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_ALL(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory INVALID() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_INVALID(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory SysInfo() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_SysInfo(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory FRU() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_FRU(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory Key() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Key(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory CompositeKey() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_CompositeKey(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory ParentKey() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_ParentKey(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory RequiredForEnumeration() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_RequiredForEnumeration(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory RequiredForTests() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_RequiredForTests(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory Internal() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Internal(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory ChildBusId() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_ChildBusId(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory ArchitectureVersion() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_ArchitectureVersion(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory Summary() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Summary(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory Profile() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Profile(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory ID() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_ID(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory Tier1() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Tier1(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory Tier2() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Tier2(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory Tier3() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Tier3(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory Group() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Group(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory Volatile() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Volatile(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory Inventory() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Inventory(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory LinkInFromDevice() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_LinkInFromDevice(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory SecurityInfo() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_SecurityInfo(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory ErrorDevId() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_ErrorDevId(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory Model() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Model(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory Serial() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Serial(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PropertyCategory Firmware() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Firmware(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Last named factory. Its enum counterpart Manufacturer_VAL is 27, the highest value below
  /// PropertyCategory_MAX.
  /// </summary>
  public static PropertyCategory Manufacturer() {
    PropertyCategory ret = new PropertyCategory(asapicsharpPINVOKE.PropertyCategory_Manufacturer(), true);
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Casts the enum to its int value before the native call, so Firmware_VAL crosses as 26.
  /// PropertyCategory_MAX or PropertyCategory_UNDEFINED would both cross as 28, and the native
  /// constructor decides what that yields.
  /// </summary>
  public PropertyCategory(PropertyCategory_ENUM cat) : this(asapicsharpPINVOKE.new_PropertyCategory__SWIG_3((int)cat), true) {
  if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
