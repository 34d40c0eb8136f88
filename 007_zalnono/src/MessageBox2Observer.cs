/*
 * Wraps a native observer object held through swigCPtr and forwards each call to
 * asapicsharpPINVOKE, rethrowing any exception the native side left pending. The public
 * constructors first create the native object and then call SwigDirectorConnect. That method gives
 * native code a delegate only when a subclass overrides createMessageBox2, so native calls arrive
 * in SwigDirectorcreateMessageBox2 and reach that override. Objects built by the public
 * constructors own their native counterpart, which Dispose or the finalizer deletes at most once.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class MessageBox2Observer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Holds the callback passed to native code, so the delegate stays reachable for as long as this
  /// wrapper does. It stays null when no subclass overrides createMessageBox2.
  /// </summary>
  private SwigDelegateMessageBox2Observer_0 swigDelegate0;

  internal MessageBox2Observer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null observer maps to a zero handle, so native code receives a null pointer instead of an
  /// exception being thrown here.
  /// </summary>
  internal static HandleRef getCPtr(MessageBox2Observer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MessageBox2Observer() {
    Dispose();
  }

  /// <summary>
  /// A second call finds a zero handle and only suppresses finalization. The native object is
  /// deleted only when this wrapper owns it, and swigCMemOwn is cleared before the delete so the
  /// object is never deleted twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_MessageBox2Observer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Static, so no observer instance is involved: it passes only the message's pointer, or a zero
  /// handle for null, and returns the flag from native code.
  /// </summary>
  public static bool handleRequest(SWIGTYPE_p_meldanix__MessageBox2RequestMessage msg) {
    bool ret = asapicsharpPINVOKE.MessageBox2Observer_handleRequest(SWIGTYPE_p_meldanix__MessageBox2RequestMessage.getCPtr(msg));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool handleCancel(SWIGTYPE_p_meldanix__MessageBox2CancelMessage msg) {
    bool ret = asapicsharpPINVOKE.MessageBox2Observer_handleCancel(SWIGTYPE_p_meldanix__MessageBox2CancelMessage.getCPtr(msg));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MessageBox2Observer() : this(asapicsharpPINVOKE.new_MessageBox2Observer__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    // Connecting must come after the native object exists, because the connect call passes
    // swigCPtr.
    SwigDirectorConnect();
  }

  public virtual bool createMessageBox2(MessageBox2Request request, string testRunGuid, uint uniqueId) {
    bool ret = asapicsharpPINVOKE.MessageBox2Observer_createMessageBox2(swigCPtr, MessageBox2Request.getCPtr(request), testRunGuid, uniqueId);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void registerObserver() {
    asapicsharpPINVOKE.MessageBox2Observer_registerObserver(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void unregisterObserver() {
    asapicsharpPINVOKE.MessageBox2Observer_unregisterObserver(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool addToTestRun(MessageBox2 messageBoxInstance, string testRunGuid) {
    bool ret = asapicsharpPINVOKE.MessageBox2Observer_addToTestRun(swigCPtr, MessageBox2.getCPtr(messageBoxInstance), testRunGuid);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MessageBox2Observer(MessageBox2Observer other) : this(asapicsharpPINVOKE.new_MessageBox2Observer__SWIG_1(MessageBox2Observer.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public delegate bool SwigDelegateMessageBox2Observer_0(IntPtr request, IntPtr testRunGuid, uint uniqueId);

  /// <summary>
  /// Passes swigDelegate0 even when it is null, in which case native code gets no managed callback
  /// for createMessageBox2.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("createMessageBox2", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateMessageBox2Observer_0(SwigDirectorcreateMessageBox2);
    asapicsharpPINVOKE.MessageBox2Observer_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // GetMethod with these exact parameter types returns the most derived override. For a plain
    // MessageBox2Observer, DeclaringType is the class itself, and IsSubclassOf returns false for
    // it.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(MessageBox2Observer));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The request is wrapped with cMemoryOwn false, so disposing that wrapper never deletes the
  /// native request. The guid pointer is converted to a managed string before the virtual call.
  /// </summary>
  private bool SwigDirectorcreateMessageBox2(IntPtr request, IntPtr testRunGuid, uint uniqueId) {
    return createMessageBox2(new MessageBox2Request(request, false), meldanix.MeldanixStringHelper.newMeldanixStringHelper(testRunGuid, true).ToString(), uniqueId);
  }

  /// <summary>
  /// Must match createMessageBox2's parameter list exactly. If it does not, GetMethod returns null
  /// and reading DeclaringType in SwigDerivedClassHasMethod fails.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(MessageBox2Request), typeof(string), typeof(uint) };
}

}
