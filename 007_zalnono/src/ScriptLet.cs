/*
 * Wraps a native scriptlet that is filled from an XML element and then turned into a script, with
 * or without a bound device. Each call goes through asapicsharpPINVOKE and rethrows any pending
 * native error. Script objects returned are owned by their wrappers, so each one is freed when
 * disposed. Constructors create owned native scriptlets, either empty or as a copy of another.
 */
using System;
using System.Runtime.InteropServices;

namespace zalnono {

  public class ScriptLet : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    internal ScriptLet(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ScriptLet obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ScriptLet() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            asapicsharpPINVOKE.delete_ScriptLet(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Each call returns a newly owned Script wrapper, which the caller should dispose.
    /// </summary>
    public Script script() {
      Script ret = new Script(asapicsharpPINVOKE.ScriptLet_script__SWIG_0(swigCPtr), true);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Device.getCPtr(d) supplies the device pointer, and the returned Script is owned just as in
    /// the overload without a device.
    /// </summary>
    public Script script(Device d) {
      Script ret = new Script(asapicsharpPINVOKE.ScriptLet_script__SWIG_1(swigCPtr, Device.getCPtr(d)), true);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Loads from the given XML element. Call it before script if the script should reflect that
    /// XML.
    /// </summary>
    public void load(SWIGTYPE_p_meldanix__XmlElement arg0) {
      asapicsharpPINVOKE.ScriptLet_load(swigCPtr, SWIGTYPE_p_meldanix__XmlElement.getCPtr(arg0));
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native scriptlet is created and owned before the pending-error check runs.
    /// </summary>
    public ScriptLet() : this(asapicsharpPINVOKE.new_ScriptLet__SWIG_0(), true) {
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public ScriptLet(ScriptLet other) : this(asapicsharpPINVOKE.new_ScriptLet__SWIG_1(ScriptLet.getCPtr(other)), true) {
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
