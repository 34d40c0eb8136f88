/*
 * Wraps a native property-observer object so that managed subclasses can receive device property
 * notifications. Each public constructor creates the native object and then calls
 * SwigDirectorConnect. That method uses reflection to find which handlers the subclass overrides
 * and gives the native side delegates for those handlers only. Native callbacks arrive through the
 * private SwigDirector methods, which wrap the raw pointers and call the virtual handlers. After
 * every native call, any exception recorded on the native side is rethrown in managed code.
 */
using System;
using System.Runtime.InteropServices;

namespace zalnono {

public class PropertyObserver : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
	/// <summary>
	/// Delegate signatures the native side uses to call back into managed code; the four types
	/// match the four handlers in parameter count and order.
	/// </summary>
	public delegate void SwigDelegatePropertyObserver_0(IntPtr device, IntPtr property);
	public delegate void SwigDelegatePropertyObserver_1(IntPtr device, IntPtr property);
	public delegate void SwigDelegatePropertyObserver_2(IntPtr device, IntPtr property, IntPtr newProperty);
	public delegate void SwigDelegatePropertyObserver_3(IntPtr device, IntPtr newProperty);
	/// <summary>
	/// Held in fields so the delegates stay reachable for as long as the native side may call them;
	/// a field stays null when its handler is not overridden.
	/// </summary>
	private SwigDelegatePropertyObserver_0 swigDelegate0;
	private SwigDelegatePropertyObserver_1 swigDelegate1;
	private SwigDelegatePropertyObserver_2 swigDelegate2;
	private SwigDelegatePropertyObserver_3 swigDelegate3;

  /// <summary>
  /// swigCMemOwn decides whether Dispose deletes the native object; the HandleRef keeps this
  /// wrapper alive during P/Invoke calls that use the pointer.
  /// </summary>
  internal PropertyObserver(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PropertyObserver obj) {
    // A null observer becomes a zero pointer rather than a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PropertyObserver() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Ownership is cleared and the handle is zeroed, so a second Dispose or the finalizer
      // deletes nothing twice; an object that was never owned is only detached.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_PropertyObserver(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }



      //
      // called when a property of a device was added.
      // 
  public virtual void handleNewProperty(Device device, DeviceProperty property) {
    // When a subclass overrides this handler, a base call from that override goes to the explicit
    // native entry point, so the call does not route back to the managed override.
    if (SwigDerivedClassHasMethod("handleNewProperty", swigMethodTypes0))
      asapicsharpPINVOKE.PropertyObserver_handleNewPropertySwigExplicitPropertyObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
    else
      asapicsharpPINVOKE.PropertyObserver_handleNewProperty(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
    // Rethrows, as a managed exception, an error that the native call recorded instead of letting
    // it cross the native boundary.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handlePropertyAboutToBeRemoved(Device device, DeviceProperty property) {
    if (SwigDerivedClassHasMethod("handlePropertyAboutToBeRemoved", swigMethodTypes1))
      asapicsharpPINVOKE.PropertyObserver_handlePropertyAboutToBeRemovedSwigExplicitPropertyObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
    else
      asapicsharpPINVOKE.PropertyObserver_handlePropertyAboutToBeRemoved(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handlePropertyAboutToBeChanged(Device device, DeviceProperty property, DeviceProperty newProperty) {
    if (SwigDerivedClassHasMethod("handlePropertyAboutToBeChanged", swigMethodTypes2))
      asapicsharpPINVOKE.PropertyObserver_handlePropertyAboutToBeChangedSwigExplicitPropertyObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property), DeviceProperty.getCPtr(newProperty));
    else
      asapicsharpPINVOKE.PropertyObserver_handlePropertyAboutToBeChanged(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property), DeviceProperty.getCPtr(newProperty));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handlePropertyChanged(Device device, DeviceProperty newProperty) {
    if (SwigDerivedClassHasMethod("handlePropertyChanged", swigMethodTypes3))
      asapicsharpPINVOKE.PropertyObserver_handlePropertyChangedSwigExplicitPropertyObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(newProperty));
    else
      asapicsharpPINVOKE.PropertyObserver_handlePropertyChanged(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(newProperty));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native object must exist before SwigDirectorConnect, because connecting passes swigCPtr to
  /// the native side.
  /// </summary>
  public PropertyObserver() : this(asapicsharpPINVOKE.new_PropertyObserver__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public PropertyObserver(PropertyObserver other) : this(asapicsharpPINVOKE.new_PropertyObserver__SWIG_1(PropertyObserver.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("handleNewProperty", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePropertyObserver_0(SwigDirectorhandleNewProperty);
    if (SwigDerivedClassHasMethod("handlePropertyAboutToBeRemoved", swigMethodTypes1))
      swigDelegate1 = new SwigDelegatePropertyObserver_1(SwigDirectorhandlePropertyAboutToBeRemoved);
    if (SwigDerivedClassHasMethod("handlePropertyAboutToBeChanged", swigMethodTypes2))
      swigDelegate2 = new SwigDelegatePropertyObserver_2(SwigDirectorhandlePropertyAboutToBeChanged);
    if (SwigDerivedClassHasMethod("handlePropertyChanged", swigMethodTypes3))
      swigDelegate3 = new SwigDelegatePropertyObserver_3(SwigDirectorhandlePropertyChanged);
    // Passes all four delegates even when some are null; the native side keeps its own behaviour
    // for the null ones.
    asapicsharpPINVOKE.PropertyObserver_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // GetMethod with exact parameter types returns the most-derived declaration. For a subclass
    // MyObs that overrides only handlePropertyChanged, that handler's DeclaringType is MyObs,
    // which gives true. handleNewProperty's DeclaringType is PropertyObserver, and IsSubclassOf is
    // false for the type itself, which gives false.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(PropertyObserver));
    return hasDerivedMethod;
  }

  private void SwigDirectorhandleNewProperty(IntPtr device, IntPtr property) {
    // The wrappers are built with ownership false, so disposing them never deletes native objects
    // that the callback only lends.
    handleNewProperty(new Device(device, false), new DeviceProperty(property, false));
  }

  private void SwigDirectorhandlePropertyAboutToBeRemoved(IntPtr device, IntPtr property) {
    handlePropertyAboutToBeRemoved(new Device(device, false), new DeviceProperty(property, false));
  }

  private void SwigDirectorhandlePropertyAboutToBeChanged(IntPtr device, IntPtr property, IntPtr newProperty) {
    handlePropertyAboutToBeChanged(new Device(device, false), new DeviceProperty(property, false), new DeviceProperty(newProperty, false));
  }

  private void SwigDirectorhandlePropertyChanged(IntPtr device, IntPtr newProperty) {
    handlePropertyChanged(new Device(device, false), new DeviceProperty(newProperty, false));
  }

  /// <summary>
  /// Parameter lists that match the handler overloads, used to pick them out by reflection;
  /// swigMethodTypes2 has three entries for the old and new property.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(Device), typeof(DeviceProperty) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(Device), typeof(DeviceProperty) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(Device), typeof(DeviceProperty), typeof(DeviceProperty) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(Device), typeof(DeviceProperty) };
}

}
