/*
 * Wraps a native string that native calls can write into, as Resource does with its output
 * arguments. setString writes a managed string into it, and toString copies the text back out
 * through MeldanixStringHelper. getNativePtr hands out the raw pointer for such calls, and getNew
 * wraps a pointer the wrapper will not delete.
 */
namespace meldanix {
    using CSharpcommonPINVOKE = CommonCSharpPINVOKE;
    using System;
    using System.Runtime.InteropServices;
    
    public class MeldanixStringReference : global::System.IDisposable {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;
        
        internal MeldanixStringReference(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        internal static HandleRef getCPtr(MeldanixStringReference obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~MeldanixStringReference() {
            Dispose();
        }
        
        public virtual void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                    swigCMemOwn = false;
                    CSharpcommonPINVOKE.delete_MeldanixStringReference(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Returns the bare pointer rather than a HandleRef, and returns IntPtr.Zero for a null or
        /// disposed wrapper.
        /// </summary>
        public static IntPtr getNativePtr(MeldanixStringReference obj)
        {
            return getCPtr(obj).Handle;
        }

        /// <summary>
        /// Makes a borrowing wrapper with ownership false, so Dispose forgets the pointer without
        /// deleting it.
        /// </summary>
        public static MeldanixStringReference getNew(IntPtr obj)
        {
            return new MeldanixStringReference(obj, false);
        }
        
        public MeldanixStringReference() : this(CSharpcommonPINVOKE.new_MeldanixStringReference__SWIG_0(), true) {
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Built from original's native pointer, and the new wrapper owns the result; a null
        /// original passes a zero pointer.
        /// </summary>
        public MeldanixStringReference(MeldanixStringReference original) : this(CSharpcommonPINVOKE.new_MeldanixStringReference__SWIG_1(getNativePtr(original)), true) {
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public void setString(string value) {
            CSharpcommonPINVOKE.MeldanixStringReference_setString(swigCPtr, value);
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
        }

        public string toString()
        {
            // Copies the current native text, so later setString calls do not change a string
            // already returned.
            string ret = MeldanixStringHelper.newMeldanixStringHelper(CSharpcommonPINVOKE.MeldanixStringReference_toString(swigCPtr), true).ToString();
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public MeldanixStringReference getStringReference() {
            return null;
        }
    }
}
