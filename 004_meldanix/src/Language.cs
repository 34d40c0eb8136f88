/*
 * Wraps a native language object behind a managed handle, with factories for each known language,
 * lookups by index or string, and native equality and string conversion. Each wrapper holds a
 * native pointer and a flag saying whether it must delete that pointer; the constructors,
 * factories and lookups create owning wrappers. Every native call is followed by a check of the
 * pending-exception slot, so a native error surfaces as a managed exception right after the call
 * that raised it. Dispose, or the finalizer, deletes an owned native object once and then leaves
 * the wrapper holding a zero handle.
 */
namespace meldanix {

public class Language : System.IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper so the wrapper stays alive for the duration of any
  /// native call that receives the handle.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; Dispose clears it before deleting so the
  /// delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; pass true only when this wrapper should delete it on
  /// Dispose.
  /// </summary>
  internal Language(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle rather than throwing, so methods taking a Language
  /// argument forward null to the native side as a zero pointer.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(Language obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose when the wrapper is collected without an explicit Dispose call.
  /// </summary>
  ~Language() {
    Dispose();
  }

  /// <summary>
  /// Deletes only when the handle is non-zero and owned; the handle is reset to zero in every case,
  /// so a second call, or the finalizer after an explicit call, finds nothing to delete. Instance
  /// methods called after this pass a zero handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CSharpcommonPINVOKE.delete_Language(swigCPtr);
      }
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      // An explicit Dispose has already released the native object, so the finalizer is
      // suppressed.
      System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The enum is passed as its integer, e.g. Language_ENUM.fr_VAL sends 7. The chained constructor
  /// stores the owned pointer before the check runs, so if the check throws, the pointer is left
  /// for the finalizer to release.
  /// </summary>
  public Language(Language.Language_ENUM enum_val) : this(CSharpcommonPINVOKE.new_Language__SWIG_0((int)enum_val), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }
  
  /// <summary>
  /// Casts the native integer back to Language_ENUM without checking that it is a named member.
  /// </summary>
  public Language.Language_ENUM enumValue() { Language.Language_ENUM ret = (Language.Language_ENUM)CSharpcommonPINVOKE.Language_enumValue(swigCPtr); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  /// <summary>
  /// Compares through the native side rather than by reference; C# == and Equals on two wrappers
  /// still compare references, since this class overloads neither.
  /// </summary>
  public bool operatorEquals(Language rhs) { bool ret = CSharpcommonPINVOKE.Language_operatorEquals(swigCPtr, Language.getCPtr(rhs)); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public bool operatorNotEquals(Language rhs) { bool ret = CSharpcommonPINVOKE.Language_operatorNotEquals(swigCPtr, Language.getCPtr(rhs)); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  /// <summary>
  /// Count of constants as reported by the native side, usable as the exclusive upper bound for
  /// getConstantByIndex.
  /// </summary>
  public static uint constantCount() { uint ret = CSharpcommonPINVOKE.Language_constantCount(); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  /// <summary>
  /// Each call returns a new owning wrapper, so two calls with the same index yield distinct
  /// objects that must each be disposed.
  /// </summary>
  public static Language getConstantByIndex(uint index) { Language ret = new Language(CSharpcommonPINVOKE.Language_getConstantByIndex(index), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  /// <summary>
  /// The returned native string pointer is wrapped in a MeldanixStringHelper with true passed,
  /// converted with ToString, and the helper is not kept.
  /// </summary>
  public string toString() { string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.Language_toString(swigCPtr), true).ToString(); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  /// <summary>
  /// Lets the caller choose case sensitivity; the result is a new owning wrapper.
  /// </summary>
  public static Language getConstantByString(string value, bool caseMatters) { Language ret = new Language(CSharpcommonPINVOKE.Language_getConstantByString__SWIG_0(value, caseMatters), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  /// <summary>
  /// Uses a separate native entry point with no caseMatters argument, so its case handling is
  /// decided natively.
  /// </summary>
  public static Language getConstantByString(string value) { Language ret = new Language(CSharpcommonPINVOKE.Language_getConstantByString__SWIG_1(value), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public string stringValue() { string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.Language_stringValue(swigCPtr), true).ToString(); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  /// <summary>
  /// Numeric value as an unsigned integer from the native side, separate from enumValue's enum
  /// cast.
  /// </summary>
  public uint value() { uint ret = CSharpcommonPINVOKE.Language_value(swigCPtr); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  /// <summary>
  /// Each factory from here down returns a new owning wrapper for one language, in the same order
  /// as the Language_ENUM members from en_VAL to pt_pt_VAL.
  /// </summary>
  public static Language en() { Language ret = new Language(CSharpcommonPINVOKE.Language_en(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language ar() { Language ret = new Language(CSharpcommonPINVOKE.Language_ar(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language cs() { Language ret = new Language(CSharpcommonPINVOKE.Language_cs(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language da() { Language ret = new Language(CSharpcommonPINVOKE.Language_da(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language de() { Language ret = new Language(CSharpcommonPINVOKE.Language_de(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language el() { Language ret = new Language(CSharpcommonPINVOKE.Language_el(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language es() { Language ret = new Language(CSharpcommonPINVOKE.Language_es(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language fr() { Language ret = new Language(CSharpcommonPINVOKE.Language_fr(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language he() { Language ret = new Language(CSharpcommonPINVOKE.Language_he(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language hu() { Language ret = new Language(CSharpcommonPINVOKE.Language_hu(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language it() { Language ret = new Language(CSharpcommonPINVOKE.Language_it(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language ja() { Language ret = new Language(CSharpcommonPINVOKE.Language_ja(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language ko() { Language ret = new Language(CSharpcommonPINVOKE.Language_ko(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language nl() { Language ret = new Language(CSharpcommonPINVOKE.Language_nl(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language pl() { Language ret = new Language(CSharpcommonPINVOKE.Language_pl(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language pt() { Language ret = new Language(CSharpcommonPINVOKE.Language_pt(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language ru() { Language ret = new Language(CSharpcommonPINVOKE.Language_ru(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language sl() { Language ret = new Language(CSharpcommonPINVOKE.Language_sl(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language sv() { Language ret = new Language(CSharpcommonPINVOKE.Language_sv(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language tr() { Language ret = new Language(CSharpcommonPINVOKE.Language_tr(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language zh_cn() { Language ret = new Language(CSharpcommonPINVOKE.Language_zh_cn(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language zh_tw() { Language ret = new Language(CSharpcommonPINVOKE.Language_zh_tw(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  /// <summary>
  /// Factory for the constant whose enum member is nil_VAL (22), placed between zh_tw_VAL and
  /// zh_VAL.
  /// </summary>
  public static Language nil() { Language ret = new Language(CSharpcommonPINVOKE.Language_nil(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language zh() { Language ret = new Language(CSharpcommonPINVOKE.Language_zh(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language nb() { Language ret = new Language(CSharpcommonPINVOKE.Language_nb(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language fi() { Language ret = new Language(CSharpcommonPINVOKE.Language_fi(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  public static Language pt_pt() { Language ret = new Language(CSharpcommonPINVOKE.Language_pt_pt(), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  /// <summary>
  /// Builds a native language with no arguments; which language it holds is decided natively.
  /// </summary>
  public Language() : this(CSharpcommonPINVOKE.new_Language__SWIG_1(), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a language from a string through a third native constructor entry point.
  /// </summary>
  public Language(string value) : this(CSharpcommonPINVOKE.new_Language__SWIG_2(value), true) {
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Values are spaced by ten and passed to the native side as plain integers, e.g. UI_USER_DEFAULT
  /// sends 30.
  /// </summary>
  public enum DefaultType {
    USER_DEFAULT = 10,
    SYSTEM_DEFAULT = 20,
    UI_USER_DEFAULT = 30,
    UI_SYSTEM_DEFAULT = 40,
    UI_USER_PREFERRED = 50
  }

  /// <summary>
  /// Returns a new owning wrapper for the default language of the requested kind.
  /// </summary>
  public static Language getDefaultLang(Language.DefaultType type) { Language ret = new Language(CSharpcommonPINVOKE.Language_getDefaultLang((int)type), true); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  
  /// <summary>
  /// Passing null sends a zero handle, as getCPtr converts it.
  /// </summary>
  public static void setUserDefaultLang(Language lang) { CSharpcommonPINVOKE.Language_setUserDefaultLang(Language.getCPtr(lang)); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); }
  
  /// <summary>
  /// Static query answered entirely by the native side.
  /// </summary>
  public static bool UILanguagesSupported() { bool ret = CSharpcommonPINVOKE.Language_UILanguagesSupported(); if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  

    /// <summary>
    /// Member values run from 0 for en_VAL to 26 for pt_pt_VAL and are what the enum constructor
    /// sends as integers.
    /// </summary>
    public enum Language_ENUM {
    en_VAL = 0,
    ar_VAL = 1,
    cs_VAL = 2,
    da_VAL = 3,
    de_VAL = 4,
    el_VAL = 5,
    es_VAL = 6,
    fr_VAL = 7,
    he_VAL = 8,
    hu_VAL = 9,
    it_VAL = 10,
    ja_VAL = 11,
    ko_VAL = 12,
    nl_VAL = 13,
    pl_VAL = 14,
    pt_VAL = 15,
    ru_VAL = 16,
    sl_VAL = 17,
    sv_VAL = 18,
    tr_VAL = 19,
    zh_cn_VAL = 20,
    zh_tw_VAL = 21,
    nil_VAL = 22,
    zh_VAL = 23,
    nb_VAL = 24,
    fi_VAL = 25,
    pt_pt_VAL = 26,
    /// <summary>
    /// Both names share 27, one past pt_pt_VAL, so they mark the end of the 27 defined values
    /// rather than a language.
    /// </summary>
    Language_MAX = 27,
    Language_UNDEFINED = 27
  }

}

}
