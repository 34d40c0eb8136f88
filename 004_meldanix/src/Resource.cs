/*
 * Static entry points for native resource lookups, found by a base name and a key, optionally with
 * a locale and a token table. Overloads that take a MeldanixStringReference pass its raw pointer
 * so native code writes the text into it, and they return a bool. Overloads without it return a
 * managed copy of an owned native string. Each overload maps to its own native entry point, and
 * each checks the pending-exception flag before returning.
 */
namespace meldanix {
    using CSharpcommonPINVOKE = CommonCSharpPINVOKE;
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Instances come only from the internal constructor, and Dispose is the only instance member;
    /// every lookup below is static.
    /// </summary>
    public class Resource : global::System.IDisposable {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;
        
        internal Resource(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        internal static HandleRef getCPtr(Resource obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~Resource() {
            Dispose();
        }
        
        public virtual void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                    swigCMemOwn = false;
                    CSharpcommonPINVOKE.delete_Resource(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
                GC.SuppressFinalize(this);
            }
        }
        
        /// <summary>
        /// Returns the native bool and writes into output's native string. output is passed as a
        /// raw pointer, so a null or disposed output reaches native code as zero, and a null locale
        /// also becomes zero through getCPtr.
        /// </summary>
        public static bool getString(string baseName, string key, MeldanixStringReference output, MELDANIXLocale locale) {
            bool ret = CSharpcommonPINVOKE.Resource_getString__SWIG_0(baseName, key, MeldanixStringReference.getNativePtr(output), MELDANIXLocale.getCPtr(locale));
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Without a locale argument, a separate native entry point runs, and native code decides
        /// which locale it uses.
        /// </summary>
        public static bool getString(string baseName, string key, MeldanixStringReference output) {
            bool ret = CSharpcommonPINVOKE.Resource_getString__SWIG_1(baseName, key, MeldanixStringReference.getNativePtr(output));
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// tokenValues is an opaque pointer wrapper that is passed only as its native pointer; this
        /// class never builds or reads it.
        /// </summary>
        public static bool getString(string baseName, string key, MeldanixStringReference output, SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t tokenValues, MELDANIXLocale locale) {
            bool ret = CSharpcommonPINVOKE.Resource_getString__SWIG_2(baseName, key, MeldanixStringReference.getNativePtr(output), SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t.getCPtr(tokenValues), MELDANIXLocale.getCPtr(locale));
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public static bool getString(string baseName, string key, MeldanixStringReference output, SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t tokenValues) {
            bool ret = CSharpcommonPINVOKE.Resource_getString__SWIG_3(baseName, key, MeldanixStringReference.getNativePtr(output), SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t.getCPtr(tokenValues));
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// This string-returning form has no bool result, so its only signals are the returned text
        /// and a pending exception. The owned native string is copied and left to the helper's
        /// finalizer.
        /// </summary>
        public static string getString(string baseName, string key, MELDANIXLocale locale) {
            string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.Resource_getString__SWIG_4(baseName, key, MELDANIXLocale.getCPtr(locale)), true).ToString();
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The shortest form, with neither locale nor tokens, again goes through its own native
        /// entry point.
        /// </summary>
        public static string getString(string baseName, string key)
        {
            string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.Resource_getString__SWIG_5(baseName, key), true).ToString();
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Takes a token table plus a locale and returns text; each argument is converted to a
        /// native pointer by its own getCPtr.
        /// </summary>
        public static string getString(string baseName, string key, SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t tokenValues, MELDANIXLocale locale) {
            string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.Resource_getString__SWIG_6(baseName, key, SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t.getCPtr(tokenValues), MELDANIXLocale.getCPtr(locale)), true).ToString();
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public static string getString(string baseName, string key, SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t tokenValues)
        {
            string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.Resource_getString__SWIG_7(baseName, key, SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t.getCPtr(tokenValues)), true).ToString();
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// getSetting mirrors the output-reference forms of getString but calls different native
        /// entry points; the bool and the output handling are the same.
        /// </summary>
        public static bool getSetting(string baseName, string key, MeldanixStringReference output, MELDANIXLocale locale) {
            bool ret = CSharpcommonPINVOKE.Resource_getSetting__SWIG_0(baseName, key, MeldanixStringReference.getNativePtr(output), MELDANIXLocale.getCPtr(locale));
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public static bool getSetting(string baseName, string key, MeldanixStringReference output) {
            bool ret = CSharpcommonPINVOKE.Resource_getSetting__SWIG_1(baseName, key, MeldanixStringReference.getNativePtr(output));
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// The token table here is named szTokenValues but is passed exactly like tokenValues
        /// above.
        /// </summary>
        public static bool getSetting(string baseName, string key, MeldanixStringReference output, SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t szTokenValues, MELDANIXLocale locale) {
            bool ret = CSharpcommonPINVOKE.Resource_getSetting__SWIG_2(baseName, key, MeldanixStringReference.getNativePtr(output), SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t.getCPtr(szTokenValues), MELDANIXLocale.getCPtr(locale));
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public static bool getSetting(string baseName, string key, MeldanixStringReference output, SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t szTokenValues) {
            bool ret = CSharpcommonPINVOKE.Resource_getSetting__SWIG_3(baseName, key, MeldanixStringReference.getNativePtr(output), SWIGTYPE_p_HashTableTpcd__String_meldanix__String_t.getCPtr(szTokenValues));
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// Takes a customer string in place of a locale; the overload below omits it and uses
        /// another entry point.
        /// </summary>
        public static bool getDefaultValue(string baseName, string key, MeldanixStringReference output, string customer) {
            bool ret = CSharpcommonPINVOKE.Resource_getDefaultValue__SWIG_0(baseName, key, MeldanixStringReference.getNativePtr(output), customer);
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public static bool getDefaultValue(string baseName, string key, MeldanixStringReference output) {
            bool ret = CSharpcommonPINVOKE.Resource_getDefaultValue__SWIG_1(baseName, key, MeldanixStringReference.getNativePtr(output));
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        /// <summary>
        /// This setter keeps no managed state: the path goes straight to native code, and
        /// getDefaultDatabaseDirectory reads a value back from there rather than from any C# field.
        /// </summary>
        public static void changeDefaultDatabaseDirectory(string path) {
            CSharpcommonPINVOKE.Resource_changeDefaultDatabaseDirectory(path);
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public static string getDefaultDatabaseDirectory() {
            string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.Resource_getDefaultDatabaseDirectory(), true).ToString();
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }
}
