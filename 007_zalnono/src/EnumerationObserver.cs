/*
 * Wraps a native enumeration observer so that a managed subclass can receive its callbacks. Each
 * public virtual handler forwards to native code. When a subclass overrides a handler, the
 * constructor detects this by reflection and creates a delegate for the matching private
 * trampoline, then hands all sixteen delegate slots to native code in one connect call. Native
 * code later calls a trampoline, which turns raw pointers into managed strings or wrapper objects
 * and invokes the overriding handler through virtual dispatch. Every call shares the native
 * pointer and ownership flag, and Dispose clears both.
 */
using System;
using System.Runtime.InteropServices;

namespace zalnono {

/// <summary>
/// Subclass it and override only the handlers you need; a handler left alone gets a null delegate
/// slot, so native code has no managed target for it.
/// </summary>
public class EnumerationObserver : IDisposable {
  /// <summary>
  /// Native object pointer; the HandleRef keeps this wrapper reachable for the length of each
  /// native call. It becomes zero after Dispose, and any later handler call passes that zero
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on Dispose; both public constructors pass
  /// true, while the internal constructor takes the caller's value.
  /// </summary>
  private bool swigCMemOwnBase;
  /// <summary>
  /// Delegates handed to native code are held in fields so they stay reachable for as long as this
  /// wrapper is; a field stays null when its handler is not overridden.
  /// </summary>
  private SwigDelegateEnumerationObserver_0 swigDelegate0;
  private SwigDelegateEnumerationObserver_1 swigDelegate1;
  private SwigDelegateEnumerationObserver_2 swigDelegate2;
  private SwigDelegateEnumerationObserver_3 swigDelegate3;
  private SwigDelegateEnumerationObserver_4 swigDelegate4;
  private SwigDelegateEnumerationObserver_5 swigDelegate5;
  private SwigDelegateEnumerationObserver_6 swigDelegate6;
  private SwigDelegateEnumerationObserver_7 swigDelegate7;
  private SwigDelegateEnumerationObserver_8 swigDelegate8;
  private SwigDelegateEnumerationObserver_9 swigDelegate9;
  private SwigDelegateEnumerationObserver_10 swigDelegate10;
  private SwigDelegateEnumerationObserver_11 swigDelegate11;
  private SwigDelegateEnumerationObserver_12 swigDelegate12;
  private SwigDelegateEnumerationObserver_13 swigDelegate13;
  private SwigDelegateEnumerationObserver_14 swigDelegate14;
  private SwigDelegateEnumerationObserver_15 swigDelegate15;

  /// <summary>
  /// Wraps an existing native pointer without connecting callbacks; only the public constructors
  /// call SwigDirectorConnect.
  /// </summary>
  internal EnumerationObserver(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null observer maps to a zero handle, so a null argument such as the copy constructor's
  /// source reaches native code as a null pointer instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(EnumerationObserver obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose so that an owning wrapper nobody disposed still releases its native object.
  /// </summary>
  ~EnumerationObserver() {
    Dispose();
  }

  /// <summary>
  /// Can run more than once: the first call deletes the native object only if this wrapper owns it,
  /// and every call leaves the handle zeroed.
  /// </summary>
  public virtual void Dispose() {
    // The lock serializes concurrent Dispose calls on the same wrapper.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          // Cleared before the delete so that a repeat call cannot delete the same native object
          // twice.
          swigCMemOwnBase = false;
          asapicsharpPINVOKE.delete_EnumerationObserver(swigCPtr);
        }
        // The pointer is dropped whether or not this wrapper owned the native object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on both the explicit and the finalizer path; after the first call the finalizer is no
      // longer queued.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Native callback signatures: strings and objects arrive as raw pointers and are converted in
  /// the matching trampoline below, while numbers and bools pass through unchanged. The index in
  /// each name links a delegate type to its field, its reflection signature and its slot in the
  /// connect call.
  /// </summary>
  public delegate void SwigDelegateEnumerationObserver_0(IntPtr module, uint devicesEnumerated, double seconds);
  public delegate void SwigDelegateEnumerationObserver_1(IntPtr modulesToEnumerate, IntPtr modulesEnumerated);
  public delegate void SwigDelegateEnumerationObserver_2(IntPtr module, IntPtr details, double seconds);
  public delegate void SwigDelegateEnumerationObserver_3(IntPtr module, uint testsEnumerated, double seconds);
  public delegate void SwigDelegateEnumerationObserver_4(IntPtr module, IntPtr details, double seconds);
  public delegate void SwigDelegateEnumerationObserver_5(IntPtr alert);
  public delegate void SwigDelegateEnumerationObserver_6(IntPtr device);
  public delegate void SwigDelegateEnumerationObserver_7(IntPtr device);
  public delegate void SwigDelegateEnumerationObserver_8(IntPtr device);
  public delegate void SwigDelegateEnumerationObserver_9(IntPtr device, IntPtr property);
  public delegate void SwigDelegateEnumerationObserver_10(IntPtr device, IntPtr property);
  public delegate void SwigDelegateEnumerationObserver_11(IntPtr device, IntPtr oldProperty, IntPtr newProperty);
  public delegate void SwigDelegateEnumerationObserver_12(IntPtr device, IntPtr newProperty);
  public delegate void SwigDelegateEnumerationObserver_13(IntPtr alert);
  public delegate void SwigDelegateEnumerationObserver_14(IntPtr alert);
  /// <summary>
  /// Slot 15 carries a bool and is the only callback with no pointer to convert.
  /// </summary>
  public delegate void SwigDelegateEnumerationObserver_15(bool enumerationDataAvailable);

  /// <summary>
  /// Managed parameter types of each public handler, used by the reflection lookup; each array must
  /// list the same types, in the same order, as the handler with the matching index.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(string), typeof(uint), typeof(double) };
  /// <summary>
  /// The two uint32 counts are exposed as pointer wrapper objects, not as numbers.
  /// </summary>
  private static Type[] swigMethodTypes1 = new Type[] { typeof(SWIGTYPE_p_uint32_t), typeof(SWIGTYPE_p_uint32_t) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(string), typeof(string), typeof(double) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(string), typeof(uint), typeof(double) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(string), typeof(string), typeof(double) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(Alert) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(Device) };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(Device) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(Device) };
  private static Type[] swigMethodTypes9 = new Type[] { typeof(Device), typeof(DeviceProperty) };
  private static Type[] swigMethodTypes10 = new Type[] { typeof(Device), typeof(DeviceProperty) };
  private static Type[] swigMethodTypes11 = new Type[] { typeof(Device), typeof(DeviceProperty), typeof(DeviceProperty) };
  private static Type[] swigMethodTypes12 = new Type[] { typeof(Device), typeof(DeviceProperty) };
  private static Type[] swigMethodTypes13 = new Type[] { typeof(Alert) };
  private static Type[] swigMethodTypes14 = new Type[] { typeof(Alert) };
  private static Type[] swigMethodTypes15 = new Type[] { typeof(bool) };

  /// <summary>
  /// Each handler follows one pattern: pick a native entry point, call it with this object's
  /// pointer, then rethrow any exception that native code recorded.
  /// </summary>
  public virtual void handleDeviceEnumerationCompleted(string module, uint devicesEnumerated, double seconds) {
    // When a subclass overrides this handler, the explicit entry point runs the native base
    // implementation directly. The other entry point would dispatch through the connected delegate
    // back into the override, so an override that calls base would recurse.
    if (SwigDerivedClassHasMethod("handleDeviceEnumerationCompleted", swigMethodTypes0))
      asapicsharpPINVOKE.EnumerationObserver_handleDeviceEnumerationCompletedSwigExplicitEnumerationObserver(swigCPtr, module, devicesEnumerated, seconds);
    else
      asapicsharpPINVOKE.EnumerationObserver_handleDeviceEnumerationCompleted(swigCPtr, module, devicesEnumerated, seconds);
    // Native code records an exception instead of letting it cross the boundary; this check
    // rethrows it in managed code once the call returns.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both counts are passed as native pointers taken from their wrappers, with the same routing as
  /// the other handlers.
  /// </summary>
  public virtual void handleModuleEnumerationStatus(SWIGTYPE_p_uint32_t modulesToEnumerate, SWIGTYPE_p_uint32_t modulesEnumerated) {
    if (SwigDerivedClassHasMethod("handleModuleEnumerationStatus", swigMethodTypes1))
      asapicsharpPINVOKE.EnumerationObserver_handleModuleEnumerationStatusSwigExplicitEnumerationObserver(swigCPtr, SWIGTYPE_p_uint32_t.getCPtr(modulesToEnumerate), SWIGTYPE_p_uint32_t.getCPtr(modulesEnumerated));
    else
      asapicsharpPINVOKE.EnumerationObserver_handleModuleEnumerationStatus(swigCPtr, SWIGTYPE_p_uint32_t.getCPtr(modulesToEnumerate), SWIGTYPE_p_uint32_t.getCPtr(modulesEnumerated));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same routing as the completed case, with a details string in place of a count.
  /// </summary>
  public virtual void handleDeviceEnumerationFailed(string module, string details, double seconds) {
    if (SwigDerivedClassHasMethod("handleDeviceEnumerationFailed", swigMethodTypes2))
      asapicsharpPINVOKE.EnumerationObserver_handleDeviceEnumerationFailedSwigExplicitEnumerationObserver(swigCPtr, module, details, seconds);
    else
      asapicsharpPINVOKE.EnumerationObserver_handleDeviceEnumerationFailed(swigCPtr, module, details, seconds);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleTestEnumerationCompleted(string module, uint testsEnumerated, double seconds) {
    if (SwigDerivedClassHasMethod("handleTestEnumerationCompleted", swigMethodTypes3))
      asapicsharpPINVOKE.EnumerationObserver_handleTestEnumerationCompletedSwigExplicitEnumerationObserver(swigCPtr, module, testsEnumerated, seconds);
    else
      asapicsharpPINVOKE.EnumerationObserver_handleTestEnumerationCompleted(swigCPtr, module, testsEnumerated, seconds);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleTestEnumerationFailed(string module, string details, double seconds) {
    if (SwigDerivedClassHasMethod("handleTestEnumerationFailed", swigMethodTypes4))
      asapicsharpPINVOKE.EnumerationObserver_handleTestEnumerationFailedSwigExplicitEnumerationObserver(swigCPtr, module, details, seconds);
    else
      asapicsharpPINVOKE.EnumerationObserver_handleTestEnumerationFailed(swigCPtr, module, details, seconds);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Alert, Device and DeviceProperty arguments are unwrapped to native pointers through each
  /// type's getCPtr before the call.
  /// </summary>
  public virtual void handleAlert(Alert alert) {
    if (SwigDerivedClassHasMethod("handleAlert", swigMethodTypes5))
      asapicsharpPINVOKE.EnumerationObserver_handleAlertSwigExplicitEnumerationObserver(swigCPtr, Alert.getCPtr(alert));
    else
      asapicsharpPINVOKE.EnumerationObserver_handleAlert(swigCPtr, Alert.getCPtr(alert));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleNewDevice(Device device) {
    if (SwigDerivedClassHasMethod("handleNewDevice", swigMethodTypes6))
      asapicsharpPINVOKE.EnumerationObserver_handleNewDeviceSwigExplicitEnumerationObserver(swigCPtr, Device.getCPtr(device));
    else
      asapicsharpPINVOKE.EnumerationObserver_handleNewDevice(swigCPtr, Device.getCPtr(device));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleDeviceAboutToBeRemoved(Device device) {
    if (SwigDerivedClassHasMethod("handleDeviceAboutToBeRemoved", swigMethodTypes7))
      asapicsharpPINVOKE.EnumerationObserver_handleDeviceAboutToBeRemovedSwigExplicitEnumerationObserver(swigCPtr, Device.getCPtr(device));
    else
      asapicsharpPINVOKE.EnumerationObserver_handleDeviceAboutToBeRemoved(swigCPtr, Device.getCPtr(device));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleDeviceRemoved(Device device) {
    if (SwigDerivedClassHasMethod("handleDeviceRemoved", swigMethodTypes8))
      asapicsharpPINVOKE.EnumerationObserver_handleDeviceRemovedSwigExplicitEnumerationObserver(swigCPtr, Device.getCPtr(device));
    else
      asapicsharpPINVOKE.EnumerationObserver_handleDeviceRemoved(swigCPtr, Device.getCPtr(device));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleNewProperty(Device device, DeviceProperty property) {
    if (SwigDerivedClassHasMethod("handleNewProperty", swigMethodTypes9))
      asapicsharpPINVOKE.EnumerationObserver_handleNewPropertySwigExplicitEnumerationObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
    else
      asapicsharpPINVOKE.EnumerationObserver_handleNewProperty(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handlePropertyAboutToBeRemoved(Device device, DeviceProperty property) {
    if (SwigDerivedClassHasMethod("handlePropertyAboutToBeRemoved", swigMethodTypes10))
      asapicsharpPINVOKE.EnumerationObserver_handlePropertyAboutToBeRemovedSwigExplicitEnumerationObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
    else
      asapicsharpPINVOKE.EnumerationObserver_handlePropertyAboutToBeRemoved(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(property));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both the old and the new property are passed, so an override sees both values in one call.
  /// </summary>
  public virtual void handlePropertyAboutToBeChanged(Device device, DeviceProperty oldProperty, DeviceProperty newProperty) {
    if (SwigDerivedClassHasMethod("handlePropertyAboutToBeChanged", swigMethodTypes11))
      asapicsharpPINVOKE.EnumerationObserver_handlePropertyAboutToBeChangedSwigExplicitEnumerationObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(oldProperty), DeviceProperty.getCPtr(newProperty));
    else
      asapicsharpPINVOKE.EnumerationObserver_handlePropertyAboutToBeChanged(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(oldProperty), DeviceProperty.getCPtr(newProperty));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handlePropertyChanged(Device device, DeviceProperty newProperty) {
    if (SwigDerivedClassHasMethod("handlePropertyChanged", swigMethodTypes12))
      asapicsharpPINVOKE.EnumerationObserver_handlePropertyChangedSwigExplicitEnumerationObserver(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(newProperty));
    else
      asapicsharpPINVOKE.EnumerationObserver_handlePropertyChanged(swigCPtr, Device.getCPtr(device), DeviceProperty.getCPtr(newProperty));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleAlertAboutToBeRemoved(Alert alert) {
    if (SwigDerivedClassHasMethod("handleAlertAboutToBeRemoved", swigMethodTypes13))
      asapicsharpPINVOKE.EnumerationObserver_handleAlertAboutToBeRemovedSwigExplicitEnumerationObserver(swigCPtr, Alert.getCPtr(alert));
    else
      asapicsharpPINVOKE.EnumerationObserver_handleAlertAboutToBeRemoved(swigCPtr, Alert.getCPtr(alert));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleAlertRemoved(Alert alert) {
    if (SwigDerivedClassHasMethod("handleAlertRemoved", swigMethodTypes14))
      asapicsharpPINVOKE.EnumerationObserver_handleAlertRemovedSwigExplicitEnumerationObserver(swigCPtr, Alert.getCPtr(alert));
    else
      asapicsharpPINVOKE.EnumerationObserver_handleAlertRemoved(swigCPtr, Alert.getCPtr(alert));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Last handler in slot order; its bool goes to native code unchanged.
  /// </summary>
  public virtual void handleEnumerationComplete(bool enumerationDataAvailable) {
    if (SwigDerivedClassHasMethod("handleEnumerationComplete", swigMethodTypes15))
      asapicsharpPINVOKE.EnumerationObserver_handleEnumerationCompleteSwigExplicitEnumerationObserver(swigCPtr, enumerationDataAvailable);
    else
      asapicsharpPINVOKE.EnumerationObserver_handleEnumerationComplete(swigCPtr, enumerationDataAvailable);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a new native object and takes ownership of it, checks for a native error, then
  /// connects callbacks. The connect step needs swigCPtr, which the chained constructor sets first.
  /// </summary>
  public EnumerationObserver() : this(asapicsharpPINVOKE.new_EnumerationObserver__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Copies other on the native side and owns the copy; a null other reaches native code as a zero
  /// pointer. Callbacks are connected according to this object's own overrides, not those of other.
  /// </summary>
  public EnumerationObserver(EnumerationObserver other) : this(asapicsharpPINVOKE.new_EnumerationObserver__SWIG_1(EnumerationObserver.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Builds a delegate only for the handlers the runtime type overrides, then passes all sixteen
  /// fields to native code, each delegate in the slot with its index.
  /// </summary>
  private void SwigDirectorConnect() {
    // Example: a subclass that overrides only handleAlert and handleNewDevice gets delegates 5 and
    // 6, and the other fourteen slots reach native code as null.
    if (SwigDerivedClassHasMethod("handleDeviceEnumerationCompleted", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateEnumerationObserver_0(SwigDirectorhandleDeviceEnumerationCompleted);
    if (SwigDerivedClassHasMethod("handleModuleEnumerationStatus", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateEnumerationObserver_1(SwigDirectorhandleModuleEnumerationStatus);
    if (SwigDerivedClassHasMethod("handleDeviceEnumerationFailed", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateEnumerationObserver_2(SwigDirectorhandleDeviceEnumerationFailed);
    if (SwigDerivedClassHasMethod("handleTestEnumerationCompleted", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateEnumerationObserver_3(SwigDirectorhandleTestEnumerationCompleted);
    if (SwigDerivedClassHasMethod("handleTestEnumerationFailed", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateEnumerationObserver_4(SwigDirectorhandleTestEnumerationFailed);
    if (SwigDerivedClassHasMethod("handleAlert", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateEnumerationObserver_5(SwigDirectorhandleAlert);
    if (SwigDerivedClassHasMethod("handleNewDevice", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateEnumerationObserver_6(SwigDirectorhandleNewDevice);
    if (SwigDerivedClassHasMethod("handleDeviceAboutToBeRemoved", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateEnumerationObserver_7(SwigDirectorhandleDeviceAboutToBeRemoved);
    if (SwigDerivedClassHasMethod("handleDeviceRemoved", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateEnumerationObserver_8(SwigDirectorhandleDeviceRemoved);
    if (SwigDerivedClassHasMethod("handleNewProperty", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateEnumerationObserver_9(SwigDirectorhandleNewProperty);
    if (SwigDerivedClassHasMethod("handlePropertyAboutToBeRemoved", swigMethodTypes10))
      swigDelegate10 = new SwigDelegateEnumerationObserver_10(SwigDirectorhandlePropertyAboutToBeRemoved);
    if (SwigDerivedClassHasMethod("handlePropertyAboutToBeChanged", swigMethodTypes11))
      swigDelegate11 = new SwigDelegateEnumerationObserver_11(SwigDirectorhandlePropertyAboutToBeChanged);
    if (SwigDerivedClassHasMethod("handlePropertyChanged", swigMethodTypes12))
      swigDelegate12 = new SwigDelegateEnumerationObserver_12(SwigDirectorhandlePropertyChanged);
    if (SwigDerivedClassHasMethod("handleAlertAboutToBeRemoved", swigMethodTypes13))
      swigDelegate13 = new SwigDelegateEnumerationObserver_13(SwigDirectorhandleAlertAboutToBeRemoved);
    if (SwigDerivedClassHasMethod("handleAlertRemoved", swigMethodTypes14))
      swigDelegate14 = new SwigDelegateEnumerationObserver_14(SwigDirectorhandleAlertRemoved);
    if (SwigDerivedClassHasMethod("handleEnumerationComplete", swigMethodTypes15))
      swigDelegate15 = new SwigDelegateEnumerationObserver_15(SwigDirectorhandleEnumerationComplete);
    // Called once per public constructor; native code later calls the delegates stored above.
    asapicsharpPINVOKE.EnumerationObserver_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12, swigDelegate13, swigDelegate14, swigDelegate15);
  }

  /// <summary>
  /// Decides whether the runtime type declares its own version of a handler by looking it up with
  /// the exact parameter types and checking which type declares it.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // IsSubclassOf is false for EnumerationObserver itself, so an inherited, unchanged handler
    // gives false. Example: A overrides handleAlert and B derives from A without overriding it; a
    // B instance finds A.handleAlert, A is a subclass, so the result is true.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(EnumerationObserver));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Trampoline called by native code: converts the native module string pointer to a managed
  /// string through the string helper, then calls the handler virtually so that the subclass
  /// override runs.
  /// </summary>
  private void SwigDirectorhandleDeviceEnumerationCompleted(IntPtr module, uint devicesEnumerated, double seconds) {
    handleDeviceEnumerationCompleted(meldanix.MeldanixStringHelper.newMeldanixStringHelper(module, true).ToString(), devicesEnumerated, seconds);
  }

  /// <summary>
  /// Each count pointer gets a fresh wrapper built with the flag set to true, as the string helpers
  /// above are.
  /// </summary>
  private void SwigDirectorhandleModuleEnumerationStatus(IntPtr modulesToEnumerate, IntPtr modulesEnumerated) {
    handleModuleEnumerationStatus(new SWIGTYPE_p_uint32_t(modulesToEnumerate, true), new SWIGTYPE_p_uint32_t(modulesEnumerated, true));
  }

  /// <summary>
  /// The two string pointers are converted separately before the handler runs.
  /// </summary>
  private void SwigDirectorhandleDeviceEnumerationFailed(IntPtr module, IntPtr details, double seconds) {
    handleDeviceEnumerationFailed(meldanix.MeldanixStringHelper.newMeldanixStringHelper(module, true).ToString(), meldanix.MeldanixStringHelper.newMeldanixStringHelper(details, true).ToString(), seconds);
  }

  private void SwigDirectorhandleTestEnumerationCompleted(IntPtr module, uint testsEnumerated, double seconds) {
    handleTestEnumerationCompleted(meldanix.MeldanixStringHelper.newMeldanixStringHelper(module, true).ToString(), testsEnumerated, seconds);
  }

  private void SwigDirectorhandleTestEnumerationFailed(IntPtr module, IntPtr details, double seconds) {
    handleTestEnumerationFailed(meldanix.MeldanixStringHelper.newMeldanixStringHelper(module, true).ToString(), meldanix.MeldanixStringHelper.newMeldanixStringHelper(details, true).ToString(), seconds);
  }

  /// <summary>
  /// Alert, Device and DeviceProperty wrappers are built with false, unlike the string and count
  /// wrappers above. A fresh wrapper is made on every callback, so two callbacks for the same
  /// native object give distinct managed instances.
  /// </summary>
  private void SwigDirectorhandleAlert(IntPtr alert) {
    handleAlert(new Alert(alert, false));
  }

  private void SwigDirectorhandleNewDevice(IntPtr device) {
    handleNewDevice(new Device(device, false));
  }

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
  /// Three pointers become three fresh wrappers, in the same order as the handler's parameters.
  /// </summary>
  private void SwigDirectorhandlePropertyAboutToBeChanged(IntPtr device, IntPtr oldProperty, IntPtr newProperty) {
    handlePropertyAboutToBeChanged(new Device(device, false), new DeviceProperty(oldProperty, false), new DeviceProperty(newProperty, false));
  }

  private void SwigDirectorhandlePropertyChanged(IntPtr device, IntPtr newProperty) {
    handlePropertyChanged(new Device(device, false), new DeviceProperty(newProperty, false));
  }

  private void SwigDirectorhandleAlertAboutToBeRemoved(IntPtr alert) {
    handleAlertAboutToBeRemoved(new Alert(alert, false));
  }

  private void SwigDirectorhandleAlertRemoved(IntPtr alert) {
    handleAlertRemoved(new Alert(alert, false));
  }

  /// <summary>
  /// No conversion is needed; the bool is passed through as received.
  /// </summary>
  private void SwigDirectorhandleEnumerationComplete(bool enumerationDataAvailable) {
    handleEnumerationComplete(enumerationDataAvailable);
  }
}

}
