/*
 * Lets managed code call a native authentication observer and, by subclassing, answer the native
 * side's calls to it. The constructor creates the native object and then connects callbacks. Only
 * the virtual methods that a subclass overrides get a delegate handed to the native side. After
 * every native call the pending-exception slot is checked, so a native failure is thrown from the
 * managed method that made the call.
 */
using System;
using System.Runtime.InteropServices;

namespace zalnono {

public class AuthenticationObserver : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// The delegates live in fields so they stay reachable as long as this object does. A field left
  /// null means the native side gets no callback for that method.
  /// </summary>
  private SwigDelegateAuthenticationObserver_0 swigDelegate0;
  private SwigDelegateAuthenticationObserver_1 swigDelegate1;
  private SwigDelegateAuthenticationObserver_2 swigDelegate2;

  internal AuthenticationObserver(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AuthenticationObserver obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AuthenticationObserver() {
    Dispose();
  }

  public virtual void Dispose() {
    // Clearing the ownership flag before the delete and zeroing the handle make a second Dispose,
    // or the finalizer after an explicit Dispose, do nothing. A wrapper built with cMemoryOwn
    // false only drops its handle and never deletes.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_AuthenticationObserver(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual bool handleAuthenticationFailed() {
    bool ret = asapicsharpPINVOKE.AuthenticationObserver_handleAuthenticationFailed(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void handleAuthenticationProcessComplete() {
    asapicsharpPINVOKE.AuthenticationObserver_handleAuthenticationProcessComplete(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool getUUID(meldanix.MeldanixStringReference uuid) {
    // If a subclass overrides getUUID, the native entry point named for an explicit call is used;
    // otherwise the plain one is used. The answer is written into uuid, and the bool comes back
    // from native.
    bool ret = (SwigDerivedClassHasMethod("getUUID", swigMethodTypes2)) ? asapicsharpPINVOKE.AuthenticationObserver_getUUIDSwigExplicitAuthenticationObserver(swigCPtr, meldanix.MeldanixStringReference.getNativePtr(uuid)) : asapicsharpPINVOKE.AuthenticationObserver_getUUID(swigCPtr, meldanix.MeldanixStringReference.getNativePtr(uuid));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AuthenticationObserver() : this(asapicsharpPINVOKE.new_AuthenticationObserver__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    // Must run after the native object exists, because it hands swigCPtr to the native connect
    // call.
    SwigDirectorConnect();
  }

  public AuthenticationObserver(AuthenticationObserver other) : this(asapicsharpPINVOKE.new_AuthenticationObserver__SWIG_1(AuthenticationObserver.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public delegate bool SwigDelegateAuthenticationObserver_0();
  public delegate void SwigDelegateAuthenticationObserver_1();
  public delegate bool SwigDelegateAuthenticationObserver_2(IntPtr uuid);

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("handleAuthenticationFailed", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateAuthenticationObserver_0(SwigDirectorhandleAuthenticationFailed);
    if (SwigDerivedClassHasMethod("handleAuthenticationProcessComplete", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateAuthenticationObserver_1(SwigDirectorhandleAuthenticationProcessComplete);
    if (SwigDerivedClassHasMethod("getUUID", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateAuthenticationObserver_2(SwigDirectorgetUUID);
    // Delegates for methods that are not overridden are still null here and are passed as such.
    asapicsharpPINVOKE.AuthenticationObserver_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // GetMethod matches the exact parameter types and returns the most derived declaration.
    // IsSubclassOf is false for AuthenticationObserver itself. For example, a subclass that
    // overrides only getUUID gets true for getUUID and false for the other two methods.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(AuthenticationObserver));
    return hasDerivedMethod;
  }

  private bool SwigDirectorhandleAuthenticationFailed() {
    return handleAuthenticationFailed();
  }

  private void SwigDirectorhandleAuthenticationProcessComplete() {
    handleAuthenticationProcessComplete();
  }

  private bool SwigDirectorgetUUID(IntPtr uuid) {
    // The raw pointer from the native callback is wrapped before the virtual getUUID runs, so the
    // override receives a MeldanixStringReference.
    return getUUID(meldanix.MeldanixStringReference.getNew(uuid));
  }

  /// <summary>
  /// These fields are static, so they are filled before any constructor reaches
  /// SwigDirectorConnect. An empty array selects the parameterless overload.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(meldanix.MeldanixStringReference) };
}

}
