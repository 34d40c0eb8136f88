/*
 * Wraps a native locale object so managed code can use it. Each instance holds a pointer to native
 * memory and a flag that says whether Dispose must delete it. Constructors and instance methods
 * forward to matching entry points in CommonCSharpPINVOKE, and after each call the SWIG
 * pending-exception flag is checked so an error raised natively is rethrown as a managed
 * exception. Strings from native code arrive as owned MeldanixStringHelper objects and are copied
 * into managed strings. Returned objects such as the Language and the default and global locales
 * are wrapped without ownership.
 */
namespace meldanix {
    using CSharpcommonPINVOKE = CommonCSharpPINVOKE;
    using System;
    using System.Runtime.InteropServices;
    
    public class MELDANIXLocale : global::System.IDisposable {
        /// <summary>
        /// Pairs the native pointer with this wrapper, and HandleRef keeps the wrapper reachable
        /// until each P/Invoke call that receives it returns, so the finalizer cannot delete the
        /// native object mid-call. Dispose replaces it with a zero handle, after which every method
        /// passes a null pointer to native code.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True when Dispose must delete the native object. The public constructors set it to true,
        /// while getDefaultLocale and getGlobalLocale wrap with false because they only borrow a
        /// native locale.
        /// </summary>
        protected bool swigCMemOwn;
        
        /// <summary>
        /// Wraps an existing native pointer, and cMemoryOwn decides whether this wrapper becomes
        /// responsible for deleting it.
        /// </summary>
        internal MELDANIXLocale(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        /// <summary>
        /// Maps a null wrapper to a zero handle, so calls such as setDefaultLocale(null) or
        /// operatorEquals(null) pass a null pointer instead of failing in C#.
        /// </summary>
        internal static HandleRef getCPtr(MELDANIXLocale obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization; it
        /// releases owned native memory the caller did not dispose.
        /// </summary>
        ~MELDANIXLocale() {
            Dispose();
        }
        
        public virtual void Dispose() {
            // The lock serializes concurrent Dispose calls so the native delete happens at most
            // once.
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                    // Ownership is cleared before the delete and the handle is zeroed below, so a
                    // second Dispose skips the delete; a borrowed or zero pointer is never freed.
                    swigCMemOwn = false;
                    CSharpcommonPINVOKE.delete_MELDANIXLocale(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
                GC.SuppressFinalize(this);
            }
        }
        
        /// <summary>
        /// Owns the new native locale. The pending-exception check runs only after the chained
        /// constructor has already stored the pointer with ownership.
        /// </summary>
        public MELDANIXLocale() : this(CSharpcommonPINVOKE.new_MELDANIXLocale__SWIG_0(), true) {
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Each shorter overload below drops the last argument and calls its own native entry point
        /// instead of supplying a default from C#, so native code decides what an omitted field
        /// becomes. Language is passed by its native pointer, which is zero when it is null.
        /// </summary>
        public MELDANIXLocale(Language language, string customer, string variant, string product, string ui, string os, string subVariant) : this(CSharpcommonPINVOKE.new_MELDANIXLocale__SWIG_1(Language.getCPtr(language), customer, variant, product, ui, os, subVariant), true) {
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public MELDANIXLocale(Language language, string customer, string variant, string product, string ui, string os) : this(CSharpcommonPINVOKE.new_MELDANIXLocale__SWIG_2(Language.getCPtr(language), customer, variant, product, ui, os), true) {
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public MELDANIXLocale(Language language, string customer, string variant, string product, string ui) : this(CSharpcommonPINVOKE.new_MELDANIXLocale__SWIG_3(Language.getCPtr(language), customer, variant, product, ui), true) {
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public MELDANIXLocale(Language language, string customer, string variant, string product) : this(CSharpcommonPINVOKE.new_MELDANIXLocale__SWIG_4(Language.getCPtr(language), customer, variant, product), true) {
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public MELDANIXLocale(Language language, string customer, string variant) : this(CSharpcommonPINVOKE.new_MELDANIXLocale__SWIG_5(Language.getCPtr(language), customer, variant), true) {
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public MELDANIXLocale(Language language, string customer) : this(CSharpcommonPINVOKE.new_MELDANIXLocale__SWIG_6(Language.getCPtr(language), customer), true) {
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public MELDANIXLocale(Language language) : this(CSharpcommonPINVOKE.new_MELDANIXLocale__SWIG_7(Language.getCPtr(language)), true) {
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Native code computes the answer, and checking the pending flag before returning turns an
        /// error raised there into a managed exception instead of a meaningless ret. Every member
        /// of this file ends with the same check.
        /// </summary>
        public bool isRTL() {
            bool ret = CSharpcommonPINVOKE.MELDANIXLocale_isRTL(swigCPtr);
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public bool isRTLArabic() {
            bool ret = CSharpcommonPINVOKE.MELDANIXLocale_isRTLArabic(swigCPtr);
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public Language getLanguage() {
            // Wrapped with ownership false, so disposing the returned Language never deletes the
            // native object it points at; each call builds a new wrapper.
            Language ret = new Language(CSharpcommonPINVOKE.MELDANIXLocale_getLanguage(swigCPtr), false);
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public void setLanguage(Language language) {
            // Only the Language's native pointer is passed; the managed wrapper is neither stored
            // nor disposed here.
            CSharpcommonPINVOKE.MELDANIXLocale_setLanguage(swigCPtr, Language.getCPtr(language));
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public string getCustomer() {
            // The native call returns a string object owned by the new helper. ToString copies its
            // characters into a managed string, and the helper is not disposed here, so it frees
            // the native copy when its finalizer runs.
            string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.MELDANIXLocale_getCustomer(swigCPtr), true).ToString();
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// setCustomer and setVariant keep no managed copy, so a later getCustomer or getVariant
        /// reads the value back from native code.
        /// </summary>
        public void setCustomer(string customer) {
            CSharpcommonPINVOKE.MELDANIXLocale_setCustomer(swigCPtr, customer);
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public string getVariant() {
            string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.MELDANIXLocale_getVariant(swigCPtr), true).ToString();
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public void setVariant(string variant) {
            CSharpcommonPINVOKE.MELDANIXLocale_setVariant(swigCPtr, variant);
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public static MELDANIXLocale getDefaultLocale() {
            // Wrapped with ownership false, so disposing the result leaves the native default
            // locale alone. Each call returns a distinct wrapper, so compare results with
            // operatorEquals, not ==.
            MELDANIXLocale ret = new MELDANIXLocale(CSharpcommonPINVOKE.MELDANIXLocale_getDefaultLocale(), false);
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public static void setDefaultLocale(MELDANIXLocale locale) {
            // A null argument reaches native code as a zero pointer through getCPtr, and this
            // class does not retain the wrapper passed in.
            CSharpcommonPINVOKE.MELDANIXLocale_setDefaultLocale(MELDANIXLocale.getCPtr(locale));
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public static MELDANIXLocale getGlobalLocale() {
            // Follows the same borrowing rule as getDefaultLocale: with ownership false, Dispose
            // on the result frees nothing.
            MELDANIXLocale ret = new MELDANIXLocale(CSharpcommonPINVOKE.MELDANIXLocale_getGlobalLocale(), false);
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public static void setGlobalLocale(MELDANIXLocale locale) {
            CSharpcommonPINVOKE.MELDANIXLocale_setGlobalLocale(MELDANIXLocale.getCPtr(locale));
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// This name is lowercase, and the class does not override object.ToString, so ToString()
        /// still returns the type name; call this method for the native text form.
        /// </summary>
        public string toString() {
            string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.MELDANIXLocale_toString(swigCPtr), true).ToString();
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public string compactString(string separator) {
            // This separator overload and the parameterless one below call separate native entry
            // points, so the parameterless form uses whatever separator native code chooses.
            string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.MELDANIXLocale_compactString__SWIG_0(swigCPtr, separator), true).ToString();
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public string compactString() {
            string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.MELDANIXLocale_compactString__SWIG_1(swigCPtr), true).ToString();
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// The method is static and returns nothing, so it acts on the locale passed in; create
        /// that target first, for example with the parameterless constructor. Failure can surface
        /// only as the pending exception.
        /// </summary>
        public static void fromCompactString(MELDANIXLocale locale, string compactString, string separator) {
            CSharpcommonPINVOKE.MELDANIXLocale_fromCompactString__SWIG_0(MELDANIXLocale.getCPtr(locale), compactString, separator);
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public static void fromCompactString(MELDANIXLocale locale, string compactString) {
            CSharpcommonPINVOKE.MELDANIXLocale_fromCompactString__SWIG_1(MELDANIXLocale.getCPtr(locale), compactString);
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public string compactStringWithoutLanguage(string separator) {
            // Splits the same way as compactString: one overload takes an explicit separator and
            // one does not, and each uses its own entry point.
            string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.MELDANIXLocale_compactStringWithoutLanguage__SWIG_0(swigCPtr, separator), true).ToString();
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public string compactStringWithoutLanguage() {
            string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.MELDANIXLocale_compactStringWithoutLanguage__SWIG_1(swigCPtr), true).ToString();
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public bool operatorEquals(MELDANIXLocale rhs) {
            // Compares the native locales, not the wrappers. C# == and Equals on two
            // MELDANIXLocale objects still compare references, because this class overrides
            // neither. A null rhs is sent as a zero pointer.
            bool ret = CSharpcommonPINVOKE.MELDANIXLocale_operatorEquals(swigCPtr, MELDANIXLocale.getCPtr(rhs));
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public bool operatorNotEquals(MELDANIXLocale rhs) {
            // Calls its own native function rather than negating operatorEquals in C#.
            bool ret = CSharpcommonPINVOKE.MELDANIXLocale_operatorNotEquals(swigCPtr, MELDANIXLocale.getCPtr(rhs));
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public static string getExistingLocaleBasedFile(string directory, string basename, string extension, MELDANIXLocale locale) {
            // This lookup is static: directory, basename and extension go to native code together
            // with the locale's pointer, and the result comes back as an owned native string that
            // is copied to managed text.
            string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.MELDANIXLocale_getExistingLocaleBasedFile(directory, basename, extension, MELDANIXLocale.getCPtr(locale)), true).ToString();
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public static string getRegion() {
            // getRegion and getCountry need no locale or instance; their result comes from the
            // native call alone.
            string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.MELDANIXLocale_getRegion(), true).ToString();
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public static string getCountry() {
            string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.MELDANIXLocale_getCountry(), true).ToString();
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }
}
