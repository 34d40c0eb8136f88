/*
 * Wraps a native change visitor so that a managed subclass can receive change notifications from
 * the native library. The public constructors create a native visitor owned by this wrapper, then
 * call SwigDirectorConnect. SwigDirectorConnect uses reflection to find which of the ten visit and
 * exit methods the subclass overrides, and passes the native side one delegate per overridden
 * method. When the native side calls back, the matching private SwigDirector method wraps the raw
 * pointer in a change object that does not own it, then calls the virtual method. Each public
 * method checks for a stored native error and rethrows it after the native call returns.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class IProfilingChangeVisitor : IDisposable {
  /// <summary>
  /// Pointer to the native visitor. HandleRef keeps this wrapper reachable for the length of each
  /// P/Invoke call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native visitor. Dispose clears it before deleting, so a
  /// second Dispose or the finalizer cannot free the object again.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// The delegates are kept in fields because the native side holds function pointers to them. If
  /// the garbage collector collected a delegate, a later callback would land on freed memory. A
  /// slot stays null when the subclass does not override that method.
  /// </summary>
  private SwigDelegateIProfilingChangeVisitor_0 swigDelegate0;
  private SwigDelegateIProfilingChangeVisitor_1 swigDelegate1;
  private SwigDelegateIProfilingChangeVisitor_2 swigDelegate2;
  private SwigDelegateIProfilingChangeVisitor_3 swigDelegate3;
  private SwigDelegateIProfilingChangeVisitor_4 swigDelegate4;
  private SwigDelegateIProfilingChangeVisitor_5 swigDelegate5;
  private SwigDelegateIProfilingChangeVisitor_6 swigDelegate6;
  private SwigDelegateIProfilingChangeVisitor_7 swigDelegate7;
  private SwigDelegateIProfilingChangeVisitor_8 swigDelegate8;
  private SwigDelegateIProfilingChangeVisitor_9 swigDelegate9;

  /// <summary>
  /// Wraps an existing native pointer. cMemoryOwn decides whether Dispose deletes the native
  /// object; the director callbacks pass false.
  /// </summary>
  internal IProfilingChangeVisitor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the native side receives a null pointer rather than a
  /// managed exception being thrown here.
  /// </summary>
  internal static HandleRef getCPtr(IProfilingChangeVisitor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose only when the caller never disposed, because Dispose suppresses finalization.
  /// </summary>
  ~IProfilingChangeVisitor() {
    Dispose();
  }

  /// <summary>
  /// The lock serializes explicit disposal with other threads. The handle is zeroed whether or not
  /// this wrapper owned the memory, so every later call finds IntPtr.Zero and does nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_IProfilingChangeVisitor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The native constructor reports failure by storing an exception, which is rethrown before the
  /// director is connected. A failed construction therefore never registers callbacks.
  /// </summary>
  public IProfilingChangeVisitor() : this(asapicsharpPINVOKE.new_IProfilingChangeVisitor__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// When a subclass overrides this method, the explicit entry calls the native base implementation
  /// without virtual dispatch. A subclass override that calls base.visitDeviceAdded therefore does
  /// not travel back through the director into itself and recurse. Without an override, the
  /// ordinary native entry is used.
  /// </summary>
  public virtual void visitDeviceAdded(DeviceAdded change) {
    if (SwigDerivedClassHasMethod("visitDeviceAdded", swigMethodTypes0))
      asapicsharpPINVOKE.IProfilingChangeVisitor_visitDeviceAddedSwigExplicitIProfilingChangeVisitor(swigCPtr, DeviceAdded.getCPtr(change));
    else
      asapicsharpPINVOKE.IProfilingChangeVisitor_visitDeviceAdded(swigCPtr, DeviceAdded.getCPtr(change));
    // Native errors are held as a pending exception and only surface as managed exceptions at
    // checks like this one after each call.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visitDeviceRemoved(DeviceRemoved change) {
    if (SwigDerivedClassHasMethod("visitDeviceRemoved", swigMethodTypes1))
      asapicsharpPINVOKE.IProfilingChangeVisitor_visitDeviceRemovedSwigExplicitIProfilingChangeVisitor(swigCPtr, DeviceRemoved.getCPtr(change));
    else
      asapicsharpPINVOKE.IProfilingChangeVisitor_visitDeviceRemoved(swigCPtr, DeviceRemoved.getCPtr(change));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visitDeviceChanged(DeviceChanged change) {
    if (SwigDerivedClassHasMethod("visitDeviceChanged", swigMethodTypes2))
      asapicsharpPINVOKE.IProfilingChangeVisitor_visitDeviceChangedSwigExplicitIProfilingChangeVisitor(swigCPtr, DeviceChanged.getCPtr(change));
    else
      asapicsharpPINVOKE.IProfilingChangeVisitor_visitDeviceChanged(swigCPtr, DeviceChanged.getCPtr(change));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This method takes the same parameter type as visitDeviceChanged, so the two are told apart
  /// only by the name given to the reflection lookup.
  /// </summary>
  public virtual void exitDeviceChanged(DeviceChanged change) {
    if (SwigDerivedClassHasMethod("exitDeviceChanged", swigMethodTypes3))
      asapicsharpPINVOKE.IProfilingChangeVisitor_exitDeviceChangedSwigExplicitIProfilingChangeVisitor(swigCPtr, DeviceChanged.getCPtr(change));
    else
      asapicsharpPINVOKE.IProfilingChangeVisitor_exitDeviceChanged(swigCPtr, DeviceChanged.getCPtr(change));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visitGenericDeviceChanged(GenericDeviceChanged change) {
    if (SwigDerivedClassHasMethod("visitGenericDeviceChanged", swigMethodTypes4))
      asapicsharpPINVOKE.IProfilingChangeVisitor_visitGenericDeviceChangedSwigExplicitIProfilingChangeVisitor(swigCPtr, GenericDeviceChanged.getCPtr(change));
    else
      asapicsharpPINVOKE.IProfilingChangeVisitor_visitGenericDeviceChanged(swigCPtr, GenericDeviceChanged.getCPtr(change));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void exitGenericDeviceChanged(GenericDeviceChanged change) {
    if (SwigDerivedClassHasMethod("exitGenericDeviceChanged", swigMethodTypes5))
      asapicsharpPINVOKE.IProfilingChangeVisitor_exitGenericDeviceChangedSwigExplicitIProfilingChangeVisitor(swigCPtr, GenericDeviceChanged.getCPtr(change));
    else
      asapicsharpPINVOKE.IProfilingChangeVisitor_exitGenericDeviceChanged(swigCPtr, GenericDeviceChanged.getCPtr(change));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visitDeviceMoved(DeviceMoved change) {
    if (SwigDerivedClassHasMethod("visitDeviceMoved", swigMethodTypes6))
      asapicsharpPINVOKE.IProfilingChangeVisitor_visitDeviceMovedSwigExplicitIProfilingChangeVisitor(swigCPtr, DeviceMoved.getCPtr(change));
    else
      asapicsharpPINVOKE.IProfilingChangeVisitor_visitDeviceMoved(swigCPtr, DeviceMoved.getCPtr(change));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visitGenericDeviceAdded(GenericDeviceAdded change) {
    if (SwigDerivedClassHasMethod("visitGenericDeviceAdded", swigMethodTypes7))
      asapicsharpPINVOKE.IProfilingChangeVisitor_visitGenericDeviceAddedSwigExplicitIProfilingChangeVisitor(swigCPtr, GenericDeviceAdded.getCPtr(change));
    else
      asapicsharpPINVOKE.IProfilingChangeVisitor_visitGenericDeviceAdded(swigCPtr, GenericDeviceAdded.getCPtr(change));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visitGenericDeviceRemoved(GenericDeviceRemoved change) {
    if (SwigDerivedClassHasMethod("visitGenericDeviceRemoved", swigMethodTypes8))
      asapicsharpPINVOKE.IProfilingChangeVisitor_visitGenericDeviceRemovedSwigExplicitIProfilingChangeVisitor(swigCPtr, GenericDeviceRemoved.getCPtr(change));
    else
      asapicsharpPINVOKE.IProfilingChangeVisitor_visitGenericDeviceRemoved(swigCPtr, GenericDeviceRemoved.getCPtr(change));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visitPropertyChanged(PropertyChanged change) {
    if (SwigDerivedClassHasMethod("visitPropertyChanged", swigMethodTypes9))
      asapicsharpPINVOKE.IProfilingChangeVisitor_visitPropertyChangedSwigExplicitIProfilingChangeVisitor(swigCPtr, PropertyChanged.getCPtr(change));
    else
      asapicsharpPINVOKE.IProfilingChangeVisitor_visitPropertyChanged(swigCPtr, PropertyChanged.getCPtr(change));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies the native state of other into a new native visitor owned by this wrapper. A null other
  /// passes a null pointer. The director is connected again so that the new wrapper's overrides are
  /// registered for the new native object.
  /// </summary>
  public IProfilingChangeVisitor(IProfilingChangeVisitor other) : this(asapicsharpPINVOKE.new_IProfilingChangeVisitor__SWIG_1(IProfilingChangeVisitor.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Builds a delegate only for the methods the runtime type overrides, leaving the other slots
  /// null. This method is only called after construction has succeeded.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("visitDeviceAdded", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIProfilingChangeVisitor_0(SwigDirectorvisitDeviceAdded);
    if (SwigDerivedClassHasMethod("visitDeviceRemoved", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIProfilingChangeVisitor_1(SwigDirectorvisitDeviceRemoved);
    if (SwigDerivedClassHasMethod("visitDeviceChanged", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIProfilingChangeVisitor_2(SwigDirectorvisitDeviceChanged);
    if (SwigDerivedClassHasMethod("exitDeviceChanged", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateIProfilingChangeVisitor_3(SwigDirectorexitDeviceChanged);
    if (SwigDerivedClassHasMethod("visitGenericDeviceChanged", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateIProfilingChangeVisitor_4(SwigDirectorvisitGenericDeviceChanged);
    if (SwigDerivedClassHasMethod("exitGenericDeviceChanged", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateIProfilingChangeVisitor_5(SwigDirectorexitGenericDeviceChanged);
    if (SwigDerivedClassHasMethod("visitDeviceMoved", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateIProfilingChangeVisitor_6(SwigDirectorvisitDeviceMoved);
    if (SwigDerivedClassHasMethod("visitGenericDeviceAdded", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateIProfilingChangeVisitor_7(SwigDirectorvisitGenericDeviceAdded);
    if (SwigDerivedClassHasMethod("visitGenericDeviceRemoved", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateIProfilingChangeVisitor_8(SwigDirectorvisitGenericDeviceRemoved);
    if (SwigDerivedClassHasMethod("visitPropertyChanged", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateIProfilingChangeVisitor_9(SwigDirectorvisitPropertyChanged);
    // The ten delegates are passed in a fixed positional order that must match the method names
    // and the swigMethodTypes indices. Swapping two would route one kind of change to the wrong
    // handler.
    asapicsharpPINVOKE.IProfilingChangeVisitor_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  /// <summary>
  /// Resolves the most-derived public or non-public instance method with exactly the given
  /// parameter types, then tests whether the declaring type is a subclass. A type is not a subclass
  /// of itself, so for a plain IProfilingChangeVisitor every result is false. For example, if
  /// MyVisitor overrides only visitDeviceMoved, the lookup for visitDeviceMoved is declared by
  /// MyVisitor and returns true. The lookup for visitDeviceAdded is declared by the base and
  /// returns false. An overload with a different parameter type does not match.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IProfilingChangeVisitor));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The wrapper is created with ownership false, so disposing or finalizing it never deletes the
  /// object the native side passed in.
  /// </summary>
  private void SwigDirectorvisitDeviceAdded(IntPtr change) {
    visitDeviceAdded(new DeviceAdded(change, false));
  }

  private void SwigDirectorvisitDeviceRemoved(IntPtr change) {
    visitDeviceRemoved(new DeviceRemoved(change, false));
  }

  private void SwigDirectorvisitDeviceChanged(IntPtr change) {
    visitDeviceChanged(new DeviceChanged(change, false));
  }

  private void SwigDirectorexitDeviceChanged(IntPtr change) {
    exitDeviceChanged(new DeviceChanged(change, false));
  }

  private void SwigDirectorvisitGenericDeviceChanged(IntPtr change) {
    visitGenericDeviceChanged(new GenericDeviceChanged(change, false));
  }

  private void SwigDirectorexitGenericDeviceChanged(IntPtr change) {
    exitGenericDeviceChanged(new GenericDeviceChanged(change, false));
  }

  private void SwigDirectorvisitDeviceMoved(IntPtr change) {
    visitDeviceMoved(new DeviceMoved(change, false));
  }

  private void SwigDirectorvisitGenericDeviceAdded(IntPtr change) {
    visitGenericDeviceAdded(new GenericDeviceAdded(change, false));
  }

  private void SwigDirectorvisitGenericDeviceRemoved(IntPtr change) {
    visitGenericDeviceRemoved(new GenericDeviceRemoved(change, false));
  }

  private void SwigDirectorvisitPropertyChanged(IntPtr change) {
    visitPropertyChanged(new PropertyChanged(change, false));
  }

  /// <summary>
  /// These are the exact parameter-type arrays for the reflection lookups, one per method. Arrays 2
  /// and 3, and arrays 4 and 5, are identical because visit and exit share a parameter type.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(DeviceAdded) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(DeviceRemoved) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(DeviceChanged) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(DeviceChanged) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(GenericDeviceChanged) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(GenericDeviceChanged) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(DeviceMoved) };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(GenericDeviceAdded) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(GenericDeviceRemoved) };
  private static Type[] swigMethodTypes9 = new Type[] { typeof(PropertyChanged) };

  /// <summary>
  /// Each delegate receives only the raw native pointer to the change. The SwigDirector methods
  /// turn that pointer into the typed wrapper.
  /// </summary>
  public delegate void SwigDelegateIProfilingChangeVisitor_0(IntPtr change);
  public delegate void SwigDelegateIProfilingChangeVisitor_1(IntPtr change);
  public delegate void SwigDelegateIProfilingChangeVisitor_2(IntPtr change);
  public delegate void SwigDelegateIProfilingChangeVisitor_3(IntPtr change);
  public delegate void SwigDelegateIProfilingChangeVisitor_4(IntPtr change);
  public delegate void SwigDelegateIProfilingChangeVisitor_5(IntPtr change);
  public delegate void SwigDelegateIProfilingChangeVisitor_6(IntPtr change);
  public delegate void SwigDelegateIProfilingChangeVisitor_7(IntPtr change);
  public delegate void SwigDelegateIProfilingChangeVisitor_8(IntPtr change);
  public delegate void SwigDelegateIProfilingChangeVisitor_9(IntPtr change);
}

}
