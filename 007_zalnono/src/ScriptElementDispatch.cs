/*
 * Holds the native dispatch object, and its static canContain asks the native side whether one
 * script element may contain another, using the same pending-exception check as the element
 * wrappers. Both public constructors create a new native object that this wrapper owns, and
 * Dispose or the finalizer frees it once.
 */
using System;
using System.Runtime.InteropServices;

namespace zalnono {

  public class ScriptElementDispatch : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    internal ScriptElementDispatch(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ScriptElementDispatch obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ScriptElementDispatch() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            asapicsharpPINVOKE.delete_ScriptElementDispatch(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Static, so it needs no dispatch instance. Either argument may be null, because getCPtr sends
    /// a zero handle for it.
    /// </summary>
    public static bool canContain(ScriptElement lhs, ScriptElement rhs) {
      bool ret = asapicsharpPINVOKE.ScriptElementDispatch_canContain(ScriptElement.getCPtr(lhs), ScriptElement.getCPtr(rhs));
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The chained constructor builds the native object and takes ownership before this body runs,
    /// so a pending native error is thrown only after the wrapper exists.
    /// </summary>
    public ScriptElementDispatch() : this(asapicsharpPINVOKE.new_ScriptElementDispatch__SWIG_0(), true) {
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Creates a separate native copy of other that this wrapper owns, and it stays valid after
    /// other is disposed.
    /// </summary>
    public ScriptElementDispatch(ScriptElementDispatch other) : this(asapicsharpPINVOKE.new_ScriptElementDispatch__SWIG_1(ScriptElementDispatch.getCPtr(other)), true) {
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
