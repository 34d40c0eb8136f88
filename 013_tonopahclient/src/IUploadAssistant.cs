/*
 * Lets managed code take part in validating an upload payload: native code calls
 * setPayloadValidation with the payload XML and a string reference. The wiring follows the
 * download observer: construction creates the native object, and the delegate is registered only
 * when a subclass overrides setPayloadValidation. When it is not overridden, native code keeps its
 * own implementation.
 */
namespace tonopahclient {

using System;
using System.Runtime.InteropServices;

public class IUploadAssistant : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Held in a field so the delegate outlives every native call that uses it.
  /// </summary>
  private SwigDelegateIUploadAssistant_0 swigDelegate0;

  internal IUploadAssistant(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IUploadAssistant obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IUploadAssistant() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_IUploadAssistant(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Both arguments are raw native pointers; SwigDirectorsetPayloadValidation decides how each one
  /// is wrapped.
  /// </summary>
  public delegate void SwigDelegateIUploadAssistant_0(IntPtr xml, IntPtr validation);

  public IUploadAssistant() : this(tonopahclientcsharpPINVOKE.new_IUploadAssistant__SWIG_0(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// The validation reference crosses as its own native pointer, so the native side works on the
  /// caller's string object instead of a copy.
  /// </summary>
  public virtual void setPayloadValidation(string xml, meldanix.MeldanixStringReference validation) {
    if (SwigDerivedClassHasMethod("setPayloadValidation", swigMethodTypes0)) tonopahclientcsharpPINVOKE.IUploadAssistant_setPayloadValidationSwigExplicitIUploadAssistant(swigCPtr, xml, meldanix.MeldanixStringReference.getNativePtr(validation)); else tonopahclientcsharpPINVOKE.IUploadAssistant_setPayloadValidation(swigCPtr, xml, meldanix.MeldanixStringReference.getNativePtr(validation));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies other's native state, with null passed as a zero pointer, then wires this instance's
  /// own delegate.
  /// </summary>
  public IUploadAssistant(IUploadAssistant other) : this(tonopahclientcsharpPINVOKE.new_IUploadAssistant__SWIG_1(IUploadAssistant.getCPtr(other)), true) {
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("setPayloadValidation", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIUploadAssistant_0(SwigDirectorsetPayloadValidation);
    // When there is no override, the field stays null and native code receives null for this
    // callback.
    tonopahclientcsharpPINVOKE.IUploadAssistant_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// True only when the method with this exact signature is declared by a subclass, not by
  /// IUploadAssistant itself.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IUploadAssistant));
    return hasDerivedMethod;
  }

  private void SwigDirectorsetPayloadValidation(IntPtr xml, IntPtr validation) {
    // The XML becomes a managed string, but validation is wrapped as a MeldanixStringReference around
    // the same native pointer, so the handler acts on native storage rather than on a converted
    // copy.
    setPayloadValidation(meldanix.MeldanixStringHelper.newMeldanixStringHelper(xml, true).ToString(), meldanix.MeldanixStringReference.getNew(validation));
  }

  /// <summary>
  /// Must match setPayloadValidation's parameters exactly for the reflection lookup to find it.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(string), typeof(meldanix.MeldanixStringReference) };
}

}
