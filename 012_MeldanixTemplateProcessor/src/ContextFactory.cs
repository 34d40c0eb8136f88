/*
 * Builds string, flag, dictionary and list contexts through static native calls, and each call
 * returns a typed wrapper with ownership off. Because of that, disposing a built context never
 * deletes its native node, unlike a context made with its own public constructor. Overloads that
 * take a chained map or vector pass its opaque handle to the native builder. Only the string
 * builder and those chained overloads check for a pending native error afterwards. The factory
 * instance owns a native object that Dispose frees, although the build methods never use it.
 */
namespace Meldanix.TemplateProcessor {

using System;
using System.Runtime.InteropServices;

public class ContextFactory : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ContextFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ContextFactory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ContextFactory() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          templateprocessorcsharpPINVOKE.delete_ContextFactory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ContextString buildString(string s) {
    // The text is marshalled to the native builder, and a zero result becomes null.
    IntPtr cPtr = templateprocessorcsharpPINVOKE.ContextFactory_buildString(s);
    ContextString ret = (cPtr == IntPtr.Zero) ? null : new ContextString(cPtr, false);
    if (templateprocessorcsharpPINVOKE.SWIGPendingException.Pending) throw templateprocessorcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ContextBoolean buildBoolean(bool b) {
    IntPtr cPtr = templateprocessorcsharpPINVOKE.ContextFactory_buildBoolean__SWIG_0(b);
    ContextBoolean ret = (cPtr == IntPtr.Zero) ? null : new ContextBoolean(cPtr, false);
    return ret;
  }

  public static ContextBoolean buildBoolean(bool b, SWIGTYPE_p_std__mapT_meldanix__String_meldanix__TemplateProcessor__ContextBase_p_t chainedContext) {
    // A null chainedContext passes as a zero handle through its getCPtr.
    IntPtr cPtr = templateprocessorcsharpPINVOKE.ContextFactory_buildBoolean__SWIG_1(b, SWIGTYPE_p_std__mapT_meldanix__String_meldanix__TemplateProcessor__ContextBase_p_t.getCPtr(chainedContext));
    ContextBoolean ret = (cPtr == IntPtr.Zero) ? null : new ContextBoolean(cPtr, false);
    if (templateprocessorcsharpPINVOKE.SWIGPendingException.Pending) throw templateprocessorcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer becomes null rather than an empty dictionary wrapper.
  /// </summary>
  public static ContextDictionary buildDictionary() {
    IntPtr cPtr = templateprocessorcsharpPINVOKE.ContextFactory_buildDictionary__SWIG_0();
    ContextDictionary ret = (cPtr == IntPtr.Zero) ? null : new ContextDictionary(cPtr, false);
    return ret;
  }

  public static ContextDictionary buildDictionary(SWIGTYPE_p_std__mapT_meldanix__String_meldanix__TemplateProcessor__ContextBase_p_t chainedContext) {
    // A native error from this call is rethrown only after the wrapper has been created.
    IntPtr cPtr = templateprocessorcsharpPINVOKE.ContextFactory_buildDictionary__SWIG_1(SWIGTYPE_p_std__mapT_meldanix__String_meldanix__TemplateProcessor__ContextBase_p_t.getCPtr(chainedContext));
    ContextDictionary ret = (cPtr == IntPtr.Zero) ? null : new ContextDictionary(cPtr, false);
    if (templateprocessorcsharpPINVOKE.SWIGPendingException.Pending) throw templateprocessorcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ContextIterable buildIterable() {
    // Same as the chained overload, but with no vector argument and no pending-error check.
    IntPtr cPtr = templateprocessorcsharpPINVOKE.ContextFactory_buildIterable__SWIG_0();
    ContextIterable ret = (cPtr == IntPtr.Zero) ? null : new ContextIterable(cPtr, false);
    return ret;
  }

  public static ContextIterable buildIterable(SWIGTYPE_p_std__vectorT_meldanix__TemplateProcessor__ContextBase_p_t chainedContext) {
    IntPtr cPtr = templateprocessorcsharpPINVOKE.ContextFactory_buildIterable__SWIG_1(SWIGTYPE_p_std__vectorT_meldanix__TemplateProcessor__ContextBase_p_t.getCPtr(chainedContext));
    ContextIterable ret = (cPtr == IntPtr.Zero) ? null : new ContextIterable(cPtr, false);
    if (templateprocessorcsharpPINVOKE.SWIGPendingException.Pending) throw templateprocessorcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the build results, an instance made here owns its native object, so Dispose deletes it.
  /// </summary>
  public ContextFactory() : this(templateprocessorcsharpPINVOKE.new_ContextFactory(), true) {
  }

}

}
