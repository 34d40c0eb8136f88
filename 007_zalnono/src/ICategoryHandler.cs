/*
 * Lets managed code receive per-node callbacks from the native category tree. Constructing a
 * handler creates an owned native object and then wires it to the native side. For each handleX
 * method a subclass overrides, a delegate to a private SwigDirector method is stored and passed to
 * the native side; the delegates for methods that are not overridden are passed as null. When the
 * native side calls back, it passes a raw node pointer, which that method wraps in a non-owning
 * node object before calling the virtual handler. The public handleX methods call into native code
 * themselves and pick the explicit entry point when an override exists.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class ICategoryHandler : IDisposable {
  /// <summary>
  /// Native handle, set to zero by Dispose so that later disposal finds nothing to do. HandleRef
  /// also keeps this wrapper reachable for the duration of each P/Invoke call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper created the native object and must delete it. It is cleared before the
  /// delete, so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// The delegates live in fields because the native side holds function pointers to them. If they
  /// were only locals, the garbage collector could reclaim them while native code still calls back.
  /// Field n pairs with swigMethodTypesn and with the nth delegate argument of director_connect.
  /// </summary>
  private SwigDelegateICategoryHandler_0 swigDelegate0;
  private SwigDelegateICategoryHandler_1 swigDelegate1;
  private SwigDelegateICategoryHandler_2 swigDelegate2;
  private SwigDelegateICategoryHandler_3 swigDelegate3;
  private SwigDelegateICategoryHandler_4 swigDelegate4;
  private SwigDelegateICategoryHandler_5 swigDelegate5;
  private SwigDelegateICategoryHandler_6 swigDelegate6;
  private SwigDelegateICategoryHandler_7 swigDelegate7;
  private SwigDelegateICategoryHandler_8 swigDelegate8;
  
  internal ICategoryHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null handler maps to a zero handle, so passing null to native code sends a null pointer
  /// instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(ICategoryHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same Dispose, so an owned handler that was never disposed is still
  /// deleted, but on the finalizer thread.
  /// </summary>
  ~ICategoryHandler() {
    Dispose();
  }

  /// <summary>
  /// A second call, or the finalizer after an explicit Dispose, sees a zero handle and does
  /// nothing. A non-owning wrapper only forgets its pointer and never deletes.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_ICategoryHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual bool handleCategory(CategoryNode arg0) {
    // When a subclass overrides handleCategory, that override is also the native callback, so a
    // virtual native call here would come straight back into the override. The explicit entry
    // point runs the native base behaviour instead, and that is what base.handleCategory inside an
    // override gets. Without an override, the ordinary virtual entry is used. Native exceptions
    // are parked as pending and rethrown on the next line.
    bool ret =  (SwigDerivedClassHasMethod("handleCategory", swigMethodTypes0)) ? asapicsharpPINVOKE.ICategoryHandler_handleCategorySwigExplicitICategoryHandler(swigCPtr, CategoryNode.getCPtr(arg0)) : asapicsharpPINVOKE.ICategoryHandler_handleCategory(swigCPtr, CategoryNode.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool handleCategoryExit(CategoryNode arg0) {
    bool ret =  (SwigDerivedClassHasMethod("handleCategoryExit", swigMethodTypes1)) ? asapicsharpPINVOKE.ICategoryHandler_handleCategoryExitSwigExplicitICategoryHandler(swigCPtr, CategoryNode.getCPtr(arg0)) : asapicsharpPINVOKE.ICategoryHandler_handleCategoryExit(swigCPtr, CategoryNode.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool handleDevice(DeviceNode arg0) {
    // This makes the same choice as handleCategory, keyed on an override of
    // handleDevice(DeviceNode). The reflection check runs again on every call.
    bool ret =  (SwigDerivedClassHasMethod("handleDevice", swigMethodTypes2)) ? asapicsharpPINVOKE.ICategoryHandler_handleDeviceSwigExplicitICategoryHandler(swigCPtr, DeviceNode.getCPtr(arg0)) : asapicsharpPINVOKE.ICategoryHandler_handleDevice(swigCPtr, DeviceNode.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool handleDeviceExit(DeviceNode arg0) {
    bool ret =  (SwigDerivedClassHasMethod("handleDeviceExit", swigMethodTypes3)) ? asapicsharpPINVOKE.ICategoryHandler_handleDeviceExitSwigExplicitICategoryHandler(swigCPtr, DeviceNode.getCPtr(arg0)) : asapicsharpPINVOKE.ICategoryHandler_handleDeviceExit(swigCPtr, DeviceNode.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool handleProperty(PropertyNode arg0) {
    bool ret =  (SwigDerivedClassHasMethod("handleProperty", swigMethodTypes4)) ? asapicsharpPINVOKE.ICategoryHandler_handlePropertySwigExplicitICategoryHandler(swigCPtr, PropertyNode.getCPtr(arg0)) : asapicsharpPINVOKE.ICategoryHandler_handleProperty(swigCPtr, PropertyNode.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool handlePropertyExit(PropertyNode arg0) {
    bool ret =  (SwigDerivedClassHasMethod("handlePropertyExit", swigMethodTypes5)) ? asapicsharpPINVOKE.ICategoryHandler_handlePropertyExitSwigExplicitICategoryHandler(swigCPtr, PropertyNode.getCPtr(arg0)) : asapicsharpPINVOKE.ICategoryHandler_handlePropertyExit(swigCPtr, PropertyNode.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool handleTool(ToolNode arg0) {
    bool ret =  (SwigDerivedClassHasMethod("handleTool", swigMethodTypes6)) ? asapicsharpPINVOKE.ICategoryHandler_handleToolSwigExplicitICategoryHandler(swigCPtr, ToolNode.getCPtr(arg0)) : asapicsharpPINVOKE.ICategoryHandler_handleTool(swigCPtr, ToolNode.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool handleUIElement(UIElementNode arg0) {
    bool ret =  (SwigDerivedClassHasMethod("handleUIElement", swigMethodTypes7)) ? asapicsharpPINVOKE.ICategoryHandler_handleUIElementSwigExplicitICategoryHandler(swigCPtr, UIElementNode.getCPtr(arg0)) : asapicsharpPINVOKE.ICategoryHandler_handleUIElement(swigCPtr, UIElementNode.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool handleAlert(AlertNode arg0) {
    bool ret =  (SwigDerivedClassHasMethod("handleAlert", swigMethodTypes8)) ? asapicsharpPINVOKE.ICategoryHandler_handleAlertSwigExplicitICategoryHandler(swigCPtr, AlertNode.getCPtr(arg0)) : asapicsharpPINVOKE.ICategoryHandler_handleAlert(swigCPtr, AlertNode.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Order matters. The this(...) call first stores the new owned native pointer in swigCPtr. The
  /// pending-exception check then catches a failed construction, and only after that does
  /// SwigDirectorConnect hand the delegates to that pointer.
  /// </summary>
  public ICategoryHandler() : this(asapicsharpPINVOKE.new_ICategoryHandler__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Copy-constructs a new owned native handler from other, and a null other is passed as a zero
  /// handle. The copy is connected to this instance's overrides, not to those of other.
  /// </summary>
  public ICategoryHandler(ICategoryHandler other) : this(asapicsharpPINVOKE.new_ICategoryHandler__SWIG_1(ICategoryHandler.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Example: a subclass overriding only handleDevice and handleDeviceExit fills swigDelegate2 and
  /// swigDelegate3. The other seven delegate arguments to director_connect stay null.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("handleCategory", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateICategoryHandler_0(SwigDirectorhandleCategory);
    if (SwigDerivedClassHasMethod("handleCategoryExit", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateICategoryHandler_1(SwigDirectorhandleCategoryExit);
    if (SwigDerivedClassHasMethod("handleDevice", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateICategoryHandler_2(SwigDirectorhandleDevice);
    if (SwigDerivedClassHasMethod("handleDeviceExit", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateICategoryHandler_3(SwigDirectorhandleDeviceExit);
    if (SwigDerivedClassHasMethod("handleProperty", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateICategoryHandler_4(SwigDirectorhandleProperty);
    if (SwigDerivedClassHasMethod("handlePropertyExit", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateICategoryHandler_5(SwigDirectorhandlePropertyExit);
    if (SwigDerivedClassHasMethod("handleTool", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateICategoryHandler_6(SwigDirectorhandleTool);
    if (SwigDerivedClassHasMethod("handleUIElement", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateICategoryHandler_7(SwigDirectorhandleUIElement);
    if (SwigDerivedClassHasMethod("handleAlert", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateICategoryHandler_8(SwigDirectorhandleAlert);
    asapicsharpPINVOKE.ICategoryHandler_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8);
  }

  /// <summary>
  /// GetMethod on the runtime type with the exact parameter types returns the most-derived
  /// declaration of that signature. If no subclass overrides it, DeclaringType is ICategoryHandler
  /// itself, and IsSubclassOf returns false because a type is not its own subclass. An override in
  /// any subclass, direct or deeper, gives true.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ICategoryHandler));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Native callbacks arrive here. The raw pointer is wrapped with cMemoryOwn false, so disposing
  /// or finalizing the wrapper never deletes the node, and the call then dispatches virtually to
  /// the override.
  /// </summary>
  private bool SwigDirectorhandleCategory(IntPtr arg0) {
    return handleCategory(new CategoryNode(arg0, false));
  }

  private bool SwigDirectorhandleCategoryExit(IntPtr arg0) {
    return handleCategoryExit(new CategoryNode(arg0, false));
  }

  private bool SwigDirectorhandleDevice(IntPtr arg0) {
    return handleDevice(new DeviceNode(arg0, false));
  }

  private bool SwigDirectorhandleDeviceExit(IntPtr arg0) {
    return handleDeviceExit(new DeviceNode(arg0, false));
  }

  private bool SwigDirectorhandleProperty(IntPtr arg0) {
    return handleProperty(new PropertyNode(arg0, false));
  }

  private bool SwigDirectorhandlePropertyExit(IntPtr arg0) {
    return handlePropertyExit(new PropertyNode(arg0, false));
  }

  private bool SwigDirectorhandleTool(IntPtr arg0) {
    return handleTool(new ToolNode(arg0, false));
  }

  private bool SwigDirectorhandleUIElement(IntPtr arg0) {
    return handleUIElement(new UIElementNode(arg0, false));
  }

  private bool SwigDirectorhandleAlert(IntPtr arg0) {
    return handleAlert(new AlertNode(arg0, false));
  }

  /// <summary>
  /// These are the exact parameter lists for the reflection lookups, so overloads with other
  /// parameter types are not matched. Each enter and exit pair shares one type, so only the method
  /// name tells them apart.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(CategoryNode) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(CategoryNode) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(DeviceNode) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(DeviceNode) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(PropertyNode) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(PropertyNode) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(ToolNode) };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(UIElementNode) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(AlertNode) };
  /// <summary>
  /// These are the callback signatures seen by the native side: each receives the raw node pointer
  /// and returns the handler's bool result.
  /// </summary>
  public delegate bool SwigDelegateICategoryHandler_0(IntPtr arg0);
  public delegate bool SwigDelegateICategoryHandler_1(IntPtr arg0);
  public delegate bool SwigDelegateICategoryHandler_2(IntPtr arg0);
  public delegate bool SwigDelegateICategoryHandler_3(IntPtr arg0);
  public delegate bool SwigDelegateICategoryHandler_4(IntPtr arg0);
  public delegate bool SwigDelegateICategoryHandler_5(IntPtr arg0);
  public delegate bool SwigDelegateICategoryHandler_6(IntPtr arg0);
  public delegate bool SwigDelegateICategoryHandler_7(IntPtr arg0);
  public delegate bool SwigDelegateICategoryHandler_8(IntPtr arg0);
}

}
