/*
 * Wraps a native language object behind a managed handle. Every public method passes the held
 * pointer to a CommonCSharpPINVOKE entry point, then rethrows any exception that call left
 * pending. Values come from the constructors (by enum, by string or parameterless), the static
 * per-language factories, getConstantByString, and getConstantByIndex paired with constantCount.
 * Each of these returns a new wrapper that owns its native object, so the caller should Dispose it
 * or leave it to the finalizer. Compare values with operatorEquals and operatorNotEquals, because
 * == on two wrappers only compares references.
 */
namespace meldanix {

using System;
using System.Runtime.InteropServices;

public class Language : IDisposable {
  /// <summary>
  /// Native pointer, paired with this wrapper so the garbage collector cannot finalize the wrapper
  /// while a native call using the handle is still running. It is reset to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object. It is cleared before the delete, so a second
  /// Dispose or the finalizer never frees the object twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes over an existing native pointer, and cMemoryOwn decides whether this wrapper later
  /// deletes it. Every public constructor and factory in this class passes true.
  /// </summary>
  internal Language(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native code. A null argument becomes a zero handle, so
  /// the native side receives a null pointer and nothing is thrown here.
  /// </summary>
  internal static HandleRef getCPtr(Language obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization. It also
  /// releases the native object when a constructor threw after that object was created.
  /// </summary>
  ~Language() {
    Dispose();
  }

  /// <summary>
  /// Idempotent: after the first call the handle is zero, so later calls only repeat
  /// SuppressFinalize. The lock keeps two concurrent calls from both reaching the delete, and a
  /// non-owning wrapper just drops its pointer. Any method called after Dispose passes a zero
  /// handle to native code.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CommonCSharpPINVOKE.delete_Language(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Casts the enum to int for the native constructor, so de_VAL is passed as 4 (see the numbering
  /// on Language_ENUM).
  /// </summary>
  public Language(Language_ENUM enum_val) : this(CommonCSharpPINVOKE.new_Language__SWIG_0((int)enum_val), true) {
    // Native failure is reported by leaving an exception pending, not through the return value.
    // The same check follows every native call in these classes and throws before any result is
    // returned.
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public Language_ENUM enumValue() {
    Language_ENUM ret = (Language_ENUM)CommonCSharpPINVOKE.Language_enumValue(swigCPtr);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compares the native values, not the wrappers, so Language.en().operatorEquals(Language.en())
  /// is decided in native code even though the two objects are distinct. A null rhs arrives there
  /// as a null pointer.
  /// </summary>
  public bool operatorEquals(Language rhs) {
    bool ret = CommonCSharpPINVOKE.Language_operatorEquals(swigCPtr, Language.getCPtr(rhs));
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(Language rhs) {
    bool ret = CommonCSharpPINVOKE.Language_operatorNotEquals(swigCPtr, Language.getCPtr(rhs));
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The count is a uint, matching the index type that getConstantByIndex takes.
  /// </summary>
  public static uint constantCount() {
    uint ret = CommonCSharpPINVOKE.Language_constantCount();
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call wraps a fresh native object owned by the caller, so a loop over all indices creates
  /// one disposable wrapper per step.
  /// </summary>
  public static Language getConstantByIndex(uint index) {
    Language ret = new Language(CommonCSharpPINVOKE.Language_getConstantByIndex(index), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call returns a string helper object. It is wrapped as owned and turned into a
  /// managed string with ToString, and stringValue follows the same path.
  /// </summary>
  public string toString() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CommonCSharpPINVOKE.Language_toString(swigCPtr), true).ToString();
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// caseMatters is forwarded unchanged. The one-argument overload below calls a separate native
  /// entry point, so its case handling is set there, not here.
  /// </summary>
  public static Language getConstantByString(string value, bool caseMatters) {
    Language ret = new Language(CommonCSharpPINVOKE.Language_getConstantByString__SWIG_0(value, caseMatters), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language getConstantByString(string value) {
    Language ret = new Language(CommonCSharpPINVOKE.Language_getConstantByString__SWIG_1(value), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Differs from toString only in which native entry point it calls.
  /// </summary>
  public string stringValue() {
    string ret = MeldanixStringHelper.newMeldanixStringHelper(CommonCSharpPINVOKE.Language_stringValue(swigCPtr), true).ToString();
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint value() {
    uint ret = CommonCSharpPINVOKE.Language_value(swigCPtr);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This factory and the ones below each create a new native object per call, so dispose the
  /// results when done.
  /// </summary>
  public static Language en() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_en(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language ar() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_ar(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language cs() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_cs(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language da() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_da(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language de() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_de(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language el() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_el(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language es() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_es(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language fr() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_fr(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language he() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_he(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language hu() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_hu(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language it() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_it(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language ja() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_ja(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language ko() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_ko(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language nl() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_nl(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language pl() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_pl(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language pt() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_pt(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language ru() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_ru(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language sl() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_sl(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language sv() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_sv(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language tr() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_tr(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language zh_cn() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_zh_cn(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language zh_tw() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_zh_tw(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// nil is built like the other constants; its enum value nil_VAL is 22.
  /// </summary>
  public static Language nil() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_nil(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language zh() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_zh(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language nb() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_nb(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language fi() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_fi(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Language pt_pt() {
    Language ret = new Language(CommonCSharpPINVOKE.Language_pt_pt(), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Language() : this(CommonCSharpPINVOKE.new_Language__SWIG_1(), true) {
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds from a string through a native entry point that is separate from getConstantByString.
  /// </summary>
  public Language(string value) : this(CommonCSharpPINVOKE.new_Language__SWIG_2(value), true) {
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The DefaultType value is cast to int, so USER_DEFAULT reaches native code as 10 and
  /// UI_USER_PREFERRED as 50.
  /// </summary>
  public static Language getDefaultLang(DefaultType type) {
    Language ret = new Language(CommonCSharpPINVOKE.Language_getDefaultLang((int)type), true);
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the native handle of lang, so a null lang arrives as a null pointer.
  /// </summary>
  public static void setUserDefaultLang(Language lang) {
    CommonCSharpPINVOKE.Language_setUserDefaultLang(Language.getCPtr(lang));
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static bool UILanguagesSupported() {
    bool ret = CommonCSharpPINVOKE.Language_UILanguagesSupported();
    if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// getDefaultLang sends these explicit values, spaced by 10, to native code as plain ints, so
  /// changing one changes what the native side receives.
  /// </summary>
  public enum DefaultType {
    USER_DEFAULT = 10,
    SYSTEM_DEFAULT = 20,
    UI_USER_DEFAULT = 30,
    UI_SYSTEM_DEFAULT = 40,
    UI_USER_PREFERRED = 50
  }

  /// <summary>
  /// Numbering is implicit from 0: en_VAL is 0, pt_pt_VAL is 26 and Language_MAX is 27, one past
  /// the last language. Language_UNDEFINED shares 27, so the two names cannot be told apart at
  /// runtime. Inserting or reordering entries shifts every later value passed to the native
  /// constructor.
  /// </summary>
  public enum Language_ENUM {
    en_VAL,
    ar_VAL,
    cs_VAL,
    da_VAL,
    de_VAL,
    el_VAL,
    es_VAL,
    fr_VAL,
    he_VAL,
    hu_VAL,
    it_VAL,
    ja_VAL,
    ko_VAL,
    nl_VAL,
    pl_VAL,
    pt_VAL,
    ru_VAL,
    sl_VAL,
    sv_VAL,
    tr_VAL,
    zh_cn_VAL,
    zh_tw_VAL,
    nil_VAL,
    zh_VAL,
    nb_VAL,
    fi_VAL,
    pt_pt_VAL,
    Language_MAX,
    Language_UNDEFINED = Language_MAX
  }
}

}
