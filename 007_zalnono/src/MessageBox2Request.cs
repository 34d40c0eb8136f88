/*
 * Wraps a native message-box request. The constructors copy a request from either a pointer-typed
 * source or another wrapper. Every getter and setter reads or writes the native object through
 * asapicsharpPINVOKE and then rethrows any exception the native side left pending. Strings come
 * back converted to managed strings, and enum properties cross as int values. The wrapper deletes
 * its native object on Dispose or finalization only when it owns it.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class MessageBox2Request : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Callers choose ownership. The director path in MessageBox2Observer passes false, so the native
  /// request outlives this wrapper.
  /// </summary>
  internal MessageBox2Request(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets the copy constructor and other wrappers pass this request's handle, or a zero handle when
  /// the request is null.
  /// </summary>
  internal static HandleRef getCPtr(MessageBox2Request obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MessageBox2Request() {
    Dispose();
  }

  /// <summary>
  /// Clears swigCMemOwn before deleting and then zeroes the handle. Repeated calls, including the
  /// finalizer after an explicit call, therefore delete at most once, and a non-owning wrapper only
  /// forgets its pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_MessageBox2Request(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Both public constructors build a new native request from the source and own it. A null source
  /// is passed as a zero handle.
  /// </summary>
  public MessageBox2Request(SWIGTYPE_p_meldanix__MessageBox2Request src) : this(asapicsharpPINVOKE.new_MessageBox2Request__SWIG_0(SWIGTYPE_p_meldanix__MessageBox2Request.getCPtr(src)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public MessageBox2Request(MessageBox2Request src) : this(asapicsharpPINVOKE.new_MessageBox2Request__SWIG_1(MessageBox2Request.getCPtr(src)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call fetches the text again from native code and converts it. Nothing is cached in the
  /// wrapper, and the same holds for getTitle.
  /// </summary>
  public string getMessage() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.MessageBox2Request_getMessage(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getTitle() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.MessageBox2Request_getTitle(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MessageBox2_Types type {
    set {
      // The enum crosses as its int value. The getter casts the returned int back, which C# allows
      // even for values that name no member. The same applies to option and look.
      asapicsharpPINVOKE.MessageBox2Request_type_set(swigCPtr, (int)value);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      MessageBox2_Types ret = (MessageBox2_Types)asapicsharpPINVOKE.MessageBox2Request_type_get(swigCPtr);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public MessageBox2_Options option {
    set {
      asapicsharpPINVOKE.MessageBox2Request_option_set(swigCPtr, (int)value);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      MessageBox2_Options ret = (MessageBox2_Options)asapicsharpPINVOKE.MessageBox2Request_option_get(swigCPtr);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public MessageBox2_Looks look {
    set {
      asapicsharpPINVOKE.MessageBox2Request_look_set(swigCPtr, (int)value);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      MessageBox2_Looks ret = (MessageBox2_Looks)asapicsharpPINVOKE.MessageBox2Request_look_get(swigCPtr);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Reads and writes go straight to the native field on each access, so two wrappers of the same
  /// native request see each other's changes.
  /// </summary>
  public bool modal {
    set {
      asapicsharpPINVOKE.MessageBox2Request_modal_set(swigCPtr, value);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = asapicsharpPINVOKE.MessageBox2Request_modal_get(swigCPtr);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
