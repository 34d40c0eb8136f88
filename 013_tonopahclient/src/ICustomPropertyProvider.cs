/*
 * Lets managed code supply property values to native code. A subclass overrides getProperty, and
 * SwigDirectorConnect registers a delegate so native calls reach that override. The method returns
 * nothing, so any value travels through the MeldanixStringReference argument. A call from managed
 * code goes to the explicit native entry when getProperty is overridden and to the normal entry
 * otherwise.
 */
namespace tonopahclient {
using System;
using System.Runtime.InteropServices;

using meldanix;
public class ICustomPropertyProvider : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Held in a field so the delegate stays alive while native code holds its function pointer.
  /// </summary>
  private SwigDelegateICustomPropertyProvider_0 swigDelegate0;
  /// <summary>
  /// Must match getProperty's parameter types exactly, or the reflection lookup finds nothing and
  /// throws.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(string), typeof(meldanix.MeldanixStringReference) };
  
  internal ICustomPropertyProvider(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(ICustomPropertyProvider obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~ICustomPropertyProvider() {
    Dispose();
  }
  
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_ICustomPropertyProvider(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  
  public virtual void getProperty(string key, MeldanixStringReference value) {
    // value is passed as its native pointer from getNativePtr, so native code and the override
    // both work through that reference.
    if (SwigDerivedClassHasMethod("getProperty", swigMethodTypes0)) tonopahclientcsharpPINVOKE.ICustomPropertyProvider_getPropertySwigExplicitICustomPropertyProvider(swigCPtr, key, MeldanixStringReference.getNativePtr(value)); else tonopahclientcsharpPINVOKE.ICustomPropertyProvider_getProperty(swigCPtr, key, MeldanixStringReference.getNativePtr(value));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates the native object first, then connects the callback, which needs swigCPtr.
  /// </summary>
  public ICustomPropertyProvider() : this(tonopahclientcsharpPINVOKE.new_ICustomPropertyProvider__SWIG_0(), true) {
    SwigDirectorConnect();
  }

  public ICustomPropertyProvider(ICustomPropertyProvider other) : this(tonopahclientcsharpPINVOKE.new_ICustomPropertyProvider__SWIG_1(ICustomPropertyProvider.getCPtr(other)), true) {
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public delegate void SwigDelegateICustomPropertyProvider_0(IntPtr key, IntPtr value);

  private void SwigDirectorConnect() {
    // Without an override the delegate stays null, and null is passed to native code.
    if (SwigDerivedClassHasMethod("getProperty", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateICustomPropertyProvider_0(SwigDirectorgetProperty);
    tonopahclientcsharpPINVOKE.ICustomPropertyProvider_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // True only when getProperty is declared on a subclass. The base declaration is not a subclass
    // of its own type.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ICustomPropertyProvider));
    return hasDerivedMethod;
  }

  private void SwigDirectorgetProperty(IntPtr key, IntPtr value) {
    // The key is converted to managed text, and value is wrapped from the raw pointer with
    // MeldanixStringReference.getNew before the override runs.
    getProperty(meldanix.MeldanixStringHelper.newMeldanixStringHelper(key, true).ToString(), MeldanixStringReference.getNew(value));
  }

}

}
