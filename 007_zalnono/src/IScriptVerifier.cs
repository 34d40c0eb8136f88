/*
 * Wraps a native script verifier. signatureValid sends the script XML text to the native object
 * and returns its verdict. No public constructor exists, so instances only come from the internal
 * constructor over a pointer obtained elsewhere.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class IScriptVerifier : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IScriptVerifier(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IScriptVerifier obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IScriptVerifier() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_IScriptVerifier(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual bool signatureValid(string scriptXML) {
    bool ret = asapicsharpPINVOKE.IScriptVerifier_signatureValid(swigCPtr, scriptXML);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
