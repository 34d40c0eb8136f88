/*
 * Holds a native string and copies it into a managed string one 16-bit unit at a time through size
 * and charAt. The other wrappers build it with newMeldanixStringHelper around a pointer that
 * native code has just returned, call ToString once, and drop it, leaving Dispose to the
 * finalizer.
 */
namespace meldanix {
    using CSharpcommonPINVOKE = CommonCSharpPINVOKE;
    using System;
    using System.Runtime.InteropServices;
    using System.Text;
    
    public class MeldanixStringHelper : IDisposable {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;
        
        internal MeldanixStringHelper(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        internal static HandleRef getCPtr(MeldanixStringHelper obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~MeldanixStringHelper() {
          Dispose();
        }
        
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                    swigCMemOwn = false;
                    CSharpcommonPINVOKE.delete_MeldanixStringHelper(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// size() is read again on every pass, so a string of 3 units costs 4 size calls and 3
        /// charAt calls, seven native round trips in all. An empty string makes one size call and
        /// yields "". Each ushort is cast straight to one char.
        /// </summary>
        public override string ToString()
        {
                StringBuilder str = new StringBuilder();
                for(uint i = 0; i < this.size(); ++i)
                        str.Append((char)charAt(i));
                return str.ToString();
        }
        
        /// <summary>
        /// Public so that other classes can take charge of a pointer returned by native code. With
        /// cMemoryOwn true, the native string is deleted on Dispose or finalization.
        /// </summary>
        public static MeldanixStringHelper newMeldanixStringHelper(IntPtr ptr, bool cMemoryOwn)
        {
            return new MeldanixStringHelper(ptr, cMemoryOwn);
        }
        
        public MeldanixStringHelper() : this(CSharpcommonPINVOKE.new_MeldanixStringHelper(), true) {
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
        }
        
        public uint size() {
            uint ret = CSharpcommonPINVOKE.MeldanixStringHelper_size(swigCPtr);
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public ushort charAt(uint index) {
            ushort ret = CSharpcommonPINVOKE.MeldanixStringHelper_charAt(swigCPtr, index);
            if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }
}
