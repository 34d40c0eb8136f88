/*
 * Wraps a native device observer so managed subclasses can receive device and property
 * notifications from the native library. Construction creates an owned native object and then
 * registers managed callbacks, but only for the handlers a subclass overrides. The native side
 * invokes those callbacks through the stored delegates, and each callback wraps its raw pointers
 * in non-owning wrappers before calling the virtual handler. Every call into native code is
 * followed by a check for an exception recorded on the native side, which is rethrown in managed
 * code.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class DeviceObserver : IDisposable {
  /// <summary>
  /// Native pointer wrapped in a HandleRef so this wrapper cannot be collected while a native call
  /// that uses it is still running; set to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; instances built by the native callbacks pass
  /// false, so the native side keeps ownership.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Delegates are held in fields because the native side keeps their function pointers; a field
  /// that stays null tells the native side the handler is not overridden.
  /// </summary>
  private SwigDelegateDeviceObserver_0 swigDelegate0;
  private SwigDelegateDeviceObserver_1 swigDelegate1;
  private SwigDelegateDeviceObserver_2 swigDelegate2;
  private SwigDelegateDeviceObserver_3 swigDelegate3;
  private SwigDelegateDeviceObserver_4 swigDelegate4;
  private SwigDelegateDeviceObserver_5 swigDelegate5;
  private SwigDelegateDeviceObserver_6 swigDelegate6;

  internal DeviceObserver(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null observer maps to a zero handle, so native code receives a null pointer instead of a
  /// NullReferenceException being thrown here.
  /// </summary>
  internal static HandleRef getCPtr(DeviceObserver obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeviceObserver() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only if this wrapper owns it, then zeroes the handle so a second
  /// call, or the finalizer after an explicit Dispose, does nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete so a re-entrant Dispose cannot delete the same
          // native object twice.
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_DeviceObserver(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void handleDeviceAboutToBeRemoved(Device device) {
    // When a subclass overrides this handler, the explicit native entry point runs the native base
    // behaviour without dispatching back, so a base call from the override cannot recurse into it;
    // otherwise the normal virtual native call is made.
    if (SwigDerivedClassHasMethod("handleDeviceAboutToBeRemoved", swigMethodTypes0))
      asapicsharpPINVOKE.DeviceObserver_handleDeviceAboutToBeRemovedSwigExplicitDeviceObserver(swigCPtr, Device.getCPtr(device));
    else
      asapicsharpPINVOKE.DeviceObserver_handleDeviceAboutToBeRemoved(swigCPtr, Device.getCPtr(device));
    // Native code records exceptions instead of unwinding through managed frames, so each call
    // checks for one and rethrows it here.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleDeviceRemoved(Device device) {
    if (SwigDerivedClassHasMethod("handleDeviceRemoved", swigMethodTypes1))
      asapicsharpPINVOKE.DeviceObserver_handleDeviceRemovedSwigExplicitDeviceObserver(swigCPtr, Device.getCPtr(device));
    else
      asapicsharpPINVOKE.DeviceObserver_handleDeviceRemoved(swigCPtr, Device.getCPtr(device));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleNewProperty(Device device, DeviceProperty property) {
    if (SwigDerivedClassHasMethod("handleNewProperty", swigMethodTypes2))
      asapicsharpPINVOKE.DeviceObserver_handleNewPropertySwigExplicitDeviceObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
    else
      asapicsharpPINVOKE.DeviceObserver_handleNewProperty(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handlePropertyAboutToBeRemoved(Device device, DeviceProperty property) {
    if (SwigDerivedClassHasMethod("handlePropertyAboutToBeRemoved", swigMethodTypes3))
      asapicsharpPINVOKE.DeviceObserver_handlePropertyAboutToBeRemovedSwigExplicitDeviceObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
    else
      asapicsharpPINVOKE.DeviceObserver_handlePropertyAboutToBeRemoved(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Receives both the current property and the replacing one, passing both pointers to the native
  /// call in that order.
  /// </summary>
  public virtual void handlePropertyAboutToBeChanged(Device device, DeviceProperty property, DeviceProperty newProperty) {
    if (SwigDerivedClassHasMethod("handlePropertyAboutToBeChanged", swigMethodTypes4))
      asapicsharpPINVOKE.DeviceObserver_handlePropertyAboutToBeChangedSwigExplicitDeviceObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property), DeviceProperty.getCPtr(newProperty));
    else
      asapicsharpPINVOKE.DeviceObserver_handlePropertyAboutToBeChanged(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property), DeviceProperty.getCPtr(newProperty));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handlePropertyChanged(Device device, DeviceProperty newProperty) {
    if (SwigDerivedClassHasMethod("handlePropertyChanged", swigMethodTypes5))
      asapicsharpPINVOKE.DeviceObserver_handlePropertyChangedSwigExplicitDeviceObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(newProperty));
    else
      asapicsharpPINVOKE.DeviceObserver_handlePropertyChanged(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(newProperty));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The key arrives as a managed string here, while the native callback supplies it as a raw
  /// pointer converted in SwigDirectorhandleDevicePropertyChanged.
  /// </summary>
  public virtual void handleDevicePropertyChanged(Device device, string propertyKey) {
    if (SwigDerivedClassHasMethod("handleDevicePropertyChanged", swigMethodTypes6))
      asapicsharpPINVOKE.DeviceObserver_handleDevicePropertyChangedSwigExplicitDeviceObserver(swigCPtr, Device.getCPtr(device), propertyKey);
    else
      asapicsharpPINVOKE.DeviceObserver_handleDevicePropertyChanged(swigCPtr, Device.getCPtr(device), propertyKey);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native object must exist before SwigDirectorConnect runs, because the callbacks are
  /// registered against swigCPtr.
  /// </summary>
  public DeviceObserver() : this(asapicsharpPINVOKE.new_DeviceObserver__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Builds a new owned native observer from the other one's native object and registers this
  /// instance's own overrides.
  /// </summary>
  public DeviceObserver(DeviceObserver other) : this(asapicsharpPINVOKE.new_DeviceObserver__SWIG_1(DeviceObserver.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Creates a delegate only for each handler the runtime type overrides; all seven, null or not,
  /// are passed in a fixed order that must match the native registration order.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("handleDeviceAboutToBeRemoved", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDeviceObserver_0(SwigDirectorhandleDeviceAboutToBeRemoved);
    if (SwigDerivedClassHasMethod("handleDeviceRemoved", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateDeviceObserver_1(SwigDirectorhandleDeviceRemoved);
    if (SwigDerivedClassHasMethod("handleNewProperty", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateDeviceObserver_2(SwigDirectorhandleNewProperty);
    if (SwigDerivedClassHasMethod("handlePropertyAboutToBeRemoved", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateDeviceObserver_3(SwigDirectorhandlePropertyAboutToBeRemoved);
    if (SwigDerivedClassHasMethod("handlePropertyAboutToBeChanged", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateDeviceObserver_4(SwigDirectorhandlePropertyAboutToBeChanged);
    if (SwigDerivedClassHasMethod("handlePropertyChanged", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateDeviceObserver_5(SwigDirectorhandlePropertyChanged);
    if (SwigDerivedClassHasMethod("handleDevicePropertyChanged", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateDeviceObserver_6(SwigDirectorhandleDevicePropertyChanged);
    asapicsharpPINVOKE.DeviceObserver_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6);
  }

  /// <summary>
  /// Looks the method up by name and exact parameter types on the runtime type. For a class
  /// MyObserver that overrides handleDeviceRemoved(Device), the found method's DeclaringType is
  /// MyObserver, a subclass of DeviceObserver, so the result is true; without an override the
  /// declaring type is DeviceObserver itself and the result is false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(DeviceObserver));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Entry point for the native callback; wraps the pointer with ownership false so disposing or
  /// finalizing the wrapper never deletes the native device.
  /// </summary>
  private void SwigDirectorhandleDeviceAboutToBeRemoved(IntPtr device) {
    handleDeviceAboutToBeRemoved(new Device(device, false));
  }

  private void SwigDirectorhandleDeviceRemoved(IntPtr device) {
    handleDeviceRemoved(new Device(device, false));
  }

  private void SwigDirectorhandleNewProperty(IntPtr device, IntPtr property) {
    handleNewProperty(new Device(device, false), new DeviceProperty(property, false));
  }

  private void SwigDirectorhandlePropertyAboutToBeRemoved(IntPtr device, IntPtr property) {
    handlePropertyAboutToBeRemoved(new Device(device, false), new DeviceProperty(property, false));
  }

  /// <summary>
  /// Wraps all three pointers without ownership, keeping the old property before the new one as the
  /// handler expects.
  /// </summary>
  private void SwigDirectorhandlePropertyAboutToBeChanged(IntPtr device, IntPtr property, IntPtr newProperty) {
    handlePropertyAboutToBeChanged(new Device(device, false), new DeviceProperty(property, false), new DeviceProperty(newProperty, false));
  }

  private void SwigDirectorhandlePropertyChanged(IntPtr device, IntPtr newProperty) {
    handlePropertyChanged(new Device(device, false), new DeviceProperty(newProperty, false));
  }

  private void SwigDirectorhandleDevicePropertyChanged(IntPtr device, IntPtr propertyKey) {
    // The native key pointer is wrapped by the string helper with true and copied into a managed
    // string before the handler sees it.
    handleDevicePropertyChanged(new Device(device, false), meldanix.MeldanixStringHelper.newMeldanixStringHelper(propertyKey, true).ToString());
  }

  /// <summary>
  /// Parameter lists used to pick the exact overload in SwigDerivedClassHasMethod; indexes 0 and 1
  /// hold the same types and are told apart only by method name.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(Device) };
  private static System.Type[] swigMethodTypes1 = new System.Type[] { typeof(Device) };
  private static System.Type[] swigMethodTypes2 = new System.Type[] { typeof(Device), typeof(DeviceProperty) };
  private static System.Type[] swigMethodTypes3 = new System.Type[] { typeof(Device), typeof(DeviceProperty) };
  private static System.Type[] swigMethodTypes4 = new System.Type[] { typeof(Device), typeof(DeviceProperty), typeof(DeviceProperty) };
  private static System.Type[] swigMethodTypes5 = new System.Type[] { typeof(Device), typeof(DeviceProperty) };
  private static System.Type[] swigMethodTypes6 = new System.Type[] { typeof(Device), typeof(string) };

  /// <summary>
  /// Native callback signatures: every object argument arrives as a raw pointer, including the
  /// property key in delegate 6.
  /// </summary>
  public delegate void SwigDelegateDeviceObserver_0(IntPtr device);
  public delegate void SwigDelegateDeviceObserver_1(IntPtr device);
  public delegate void SwigDelegateDeviceObserver_2(IntPtr device, IntPtr property);
  public delegate void SwigDelegateDeviceObserver_3(IntPtr device, IntPtr property);
  public delegate void SwigDelegateDeviceObserver_4(IntPtr device, IntPtr property, IntPtr newProperty);
  public delegate void SwigDelegateDeviceObserver_5(IntPtr device, IntPtr newProperty);
  public delegate void SwigDelegateDeviceObserver_6(IntPtr device, IntPtr propertyKey);
}

}
