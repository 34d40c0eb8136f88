/*
 * Wraps a native script observer so that managed subclasses can receive its callbacks. A public
 * constructor creates and owns a native object, then connects delegates for only those handler
 * methods that the runtime type overrides. The native side calls those delegates, which wrap the
 * raw pointers and invoke the managed override. Handlers that are not overridden get no delegate,
 * so native code keeps its defaults for them. A direct managed call to a handler goes into native
 * code, and any exception left pending there is rethrown afterward. Dispose releases an owned
 * native object once, and the finalizer also runs it.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class ScriptObserver : IDisposable {
  /// <summary>
  /// Handle passed to every native call; set to zero by Dispose, which makes later Dispose calls do
  /// nothing.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper created the native object and must delete it; cleared before the
  /// delete so a second Dispose cannot delete twice.
  /// </summary>
  private bool swigCMemOwnBase;
  /// <summary>
  /// Delegates handed to native code in SwigDirectorConnect, one per handler in index order (0 is
  /// handleScriptStart, 13 is handleScriptCompleted). They are kept in fields so the garbage
  /// collector does not reclaim them while native code can still call them; a field stays null when
  /// the subclass does not override that handler.
  /// </summary>
  private SwigDelegateScriptObserver_0 swigDelegate0;
  private SwigDelegateScriptObserver_1 swigDelegate1;
  private SwigDelegateScriptObserver_2 swigDelegate2;
  private SwigDelegateScriptObserver_3 swigDelegate3;
  private SwigDelegateScriptObserver_4 swigDelegate4;
  private SwigDelegateScriptObserver_5 swigDelegate5;
  private SwigDelegateScriptObserver_6 swigDelegate6;
  private SwigDelegateScriptObserver_7 swigDelegate7;
  private SwigDelegateScriptObserver_8 swigDelegate8;
  private SwigDelegateScriptObserver_9 swigDelegate9;
  private SwigDelegateScriptObserver_10 swigDelegate10;
  private SwigDelegateScriptObserver_11 swigDelegate11;
  private SwigDelegateScriptObserver_12 swigDelegate12;
  private SwigDelegateScriptObserver_13 swigDelegate13;

  /// <summary>
  /// Wraps an existing native pointer without connecting any delegates; cMemoryOwn decides whether
  /// Dispose deletes the native object.
  /// </summary>
  internal ScriptObserver(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the handle for native calls; a null observer becomes a zero handle instead of
  /// throwing.
  /// </summary>
  internal static HandleRef getCPtr(ScriptObserver obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Covers wrappers that were never disposed; the SuppressFinalize call in Dispose stops this from
  /// running after an explicit Dispose.
  /// </summary>
  ~ScriptObserver() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock stops two concurrent Dispose calls from both seeing a nonzero handle and both
    // deleting the native object.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          asapicsharpPINVOKE.delete_ScriptObserver(swigCPtr);
        }
        // The handle is cleared even when it is not owned, so later handler calls pass a zero
        // pointer and not one to an object owned elsewhere.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Each handler picks its native entry point by asking whether the runtime type overrides it. If
  /// the type overrides it, this body only runs as base.handleScriptStart from that override, so
  /// the Explicit entry is used to reach the native default; otherwise the plain entry is used.
  /// </summary>
  public virtual void handleScriptStart(Script script) {
    if (SwigDerivedClassHasMethod("handleScriptStart", swigMethodTypes0)) asapicsharpPINVOKE.ScriptObserver_handleScriptStartSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script)); else asapicsharpPINVOKE.ScriptObserver_handleScriptStart(swigCPtr, Script.getCPtr(script));
    // An exception left pending during the native call is rethrown here in managed code; the same
    // check follows every native call in this class.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handlePassStart(Script script) {
    if (SwigDerivedClassHasMethod("handlePassStart", swigMethodTypes1)) asapicsharpPINVOKE.ScriptObserver_handlePassStartSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script)); else asapicsharpPINVOKE.ScriptObserver_handlePassStart(swigCPtr, Script.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handlePassFinished(Script script) {
    if (SwigDerivedClassHasMethod("handlePassFinished", swigMethodTypes2)) asapicsharpPINVOKE.ScriptObserver_handlePassFinishedSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script)); else asapicsharpPINVOKE.ScriptObserver_handlePassFinished(swigCPtr, Script.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleScriptAborting(Script script) {
    if (SwigDerivedClassHasMethod("handleScriptAborting", swigMethodTypes3)) asapicsharpPINVOKE.ScriptObserver_handleScriptAbortingSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script)); else asapicsharpPINVOKE.ScriptObserver_handleScriptAborting(swigCPtr, Script.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleScriptAborted(Script script) {
    if (SwigDerivedClassHasMethod("handleScriptAborted", swigMethodTypes4)) asapicsharpPINVOKE.ScriptObserver_handleScriptAbortedSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script)); else asapicsharpPINVOKE.ScriptObserver_handleScriptAborted(swigCPtr, Script.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleScriptMaxTimeExceeded(Script script) {
    if (SwigDerivedClassHasMethod("handleScriptMaxTimeExceeded", swigMethodTypes5)) asapicsharpPINVOKE.ScriptObserver_handleScriptMaxTimeExceededSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script)); else asapicsharpPINVOKE.ScriptObserver_handleScriptMaxTimeExceeded(swigCPtr, Script.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleScriptFinished(Script script) {
    if (SwigDerivedClassHasMethod("handleScriptFinished", swigMethodTypes6)) asapicsharpPINVOKE.ScriptObserver_handleScriptFinishedSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script)); else asapicsharpPINVOKE.ScriptObserver_handleScriptFinished(swigCPtr, Script.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleScriptEvent(Script script) {
    if (SwigDerivedClassHasMethod("handleScriptEvent", swigMethodTypes7)) asapicsharpPINVOKE.ScriptObserver_handleScriptEventSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script)); else asapicsharpPINVOKE.ScriptObserver_handleScriptEvent(swigCPtr, Script.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleTestProgressMessage(Script script) {
    if (SwigDerivedClassHasMethod("handleTestProgressMessage", swigMethodTypes8)) asapicsharpPINVOKE.ScriptObserver_handleTestProgressMessageSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script)); else asapicsharpPINVOKE.ScriptObserver_handleTestProgressMessage(swigCPtr, Script.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleEngineShutDown(Script script) {
    if (SwigDerivedClassHasMethod("handleEngineShutDown", swigMethodTypes9)) asapicsharpPINVOKE.ScriptObserver_handleEngineShutDownSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script)); else asapicsharpPINVOKE.ScriptObserver_handleEngineShutDown(swigCPtr, Script.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleScriptFinalSummary(Script script) {
    if (SwigDerivedClassHasMethod("handleScriptFinalSummary", swigMethodTypes10)) asapicsharpPINVOKE.ScriptObserver_handleScriptFinalSummarySwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script)); else asapicsharpPINVOKE.ScriptObserver_handleScriptFinalSummary(swigCPtr, Script.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same dispatch as the other handlers; itemDescription is passed to native code as a managed
  /// string.
  /// </summary>
  public virtual void handleMissingItemForTestRun(Script script, string itemDescription) {
    if (SwigDerivedClassHasMethod("handleMissingItemForTestRun", swigMethodTypes11)) asapicsharpPINVOKE.ScriptObserver_handleMissingItemForTestRunSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script), itemDescription); else asapicsharpPINVOKE.ScriptObserver_handleMissingItemForTestRun(swigCPtr, Script.getCPtr(script), itemDescription);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleMissingRequiredDevices(Script script, string itemDescription) {
    if (SwigDerivedClassHasMethod("handleMissingRequiredDevices", swigMethodTypes12)) asapicsharpPINVOKE.ScriptObserver_handleMissingRequiredDevicesSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script), itemDescription); else asapicsharpPINVOKE.ScriptObserver_handleMissingRequiredDevices(swigCPtr, Script.getCPtr(script), itemDescription);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleScriptCompleted(Script script) {
    if (SwigDerivedClassHasMethod("handleScriptCompleted", swigMethodTypes13)) asapicsharpPINVOKE.ScriptObserver_handleScriptCompletedSwigExplicitScriptObserver(swigCPtr, Script.getCPtr(script)); else asapicsharpPINVOKE.ScriptObserver_handleScriptCompleted(swigCPtr, Script.getCPtr(script));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates and owns a new native observer, then connects the overridden handlers. The chained
  /// constructor runs first, so swigCPtr is already set when SwigDirectorConnect uses it.
  /// </summary>
  public ScriptObserver() : this(asapicsharpPINVOKE.new_ScriptObserver__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Creates an owned native observer from other; a null other becomes a zero handle through
  /// getCPtr. Delegates are chosen from this instance's runtime type, not from other's.
  /// </summary>
  public ScriptObserver(ScriptObserver other) : this(asapicsharpPINVOKE.new_ScriptObserver__SWIG_1(ScriptObserver.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

	
  /// <summary>
  /// Registers one callback per handler with the native object. Only handlers that the runtime type
  /// overrides get a delegate; the rest are passed as null, and the native defaults stay in place
  /// for those events.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("handleScriptStart", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateScriptObserver_0(SwigDirectorhandleScriptStart);
    if (SwigDerivedClassHasMethod("handlePassStart", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateScriptObserver_1(SwigDirectorhandlePassStart);
    if (SwigDerivedClassHasMethod("handlePassFinished", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateScriptObserver_2(SwigDirectorhandlePassFinished);
    if (SwigDerivedClassHasMethod("handleScriptAborting", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateScriptObserver_3(SwigDirectorhandleScriptAborting);
    if (SwigDerivedClassHasMethod("handleScriptAborted", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateScriptObserver_4(SwigDirectorhandleScriptAborted);
    if (SwigDerivedClassHasMethod("handleScriptMaxTimeExceeded", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateScriptObserver_5(SwigDirectorhandleScriptMaxTimeExceeded);
    if (SwigDerivedClassHasMethod("handleScriptFinished", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateScriptObserver_6(SwigDirectorhandleScriptFinished);
    if (SwigDerivedClassHasMethod("handleScriptEvent", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateScriptObserver_7(SwigDirectorhandleScriptEvent);
    if (SwigDerivedClassHasMethod("handleTestProgressMessage", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateScriptObserver_8(SwigDirectorhandleTestProgressMessage);
    if (SwigDerivedClassHasMethod("handleEngineShutDown", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateScriptObserver_9(SwigDirectorhandleEngineShutDown);
    if (SwigDerivedClassHasMethod("handleScriptFinalSummary", swigMethodTypes10))
      swigDelegate10 = new SwigDelegateScriptObserver_10(SwigDirectorhandleScriptFinalSummary);
    if (SwigDerivedClassHasMethod("handleMissingItemForTestRun", swigMethodTypes11))
      swigDelegate11 = new SwigDelegateScriptObserver_11(SwigDirectorhandleMissingItemForTestRun);
    if (SwigDerivedClassHasMethod("handleMissingRequiredDevices", swigMethodTypes12))
      swigDelegate12 = new SwigDelegateScriptObserver_12(SwigDirectorhandleMissingRequiredDevices);
    if (SwigDerivedClassHasMethod("handleScriptCompleted", swigMethodTypes13))
      swigDelegate13 = new SwigDelegateScriptObserver_13(SwigDirectorhandleScriptCompleted);
    // The argument order must follow the delegate index; swapping two arguments would send one
    // event to another handler.
    asapicsharpPINVOKE.ScriptObserver_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12, swigDelegate13);
  }

  /// <summary>
  /// Reports whether the runtime type overrides the named handler. GetMethod finds the most derived
  /// declaration with exactly these parameter types; for a plain ScriptObserver that declaration is
  /// in ScriptObserver itself, and IsSubclassOf returns false for the same type. Example: for class
  /// MyObserver : ScriptObserver overriding handleScriptFinished, DeclaringType is MyObserver and
  /// the result is true.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // methodTypes must match the handler's parameters exactly; otherwise GetMethod returns null
    // and this line throws.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ScriptObserver));
    return hasDerivedMethod;
  }

	
  /// <summary>
  /// Native code calls this through swigDelegate0. Each call builds a new Script wrapper around the
  /// raw pointer, passing false in the same position as cMemoryOwn in this class's internal
  /// constructor.
  /// </summary>
  private void SwigDirectorhandleScriptStart(IntPtr script) {
    handleScriptStart(new Script(script, false));
  }

  private void SwigDirectorhandlePassStart(IntPtr script) {
    handlePassStart(new Script(script, false));
  }

  private void SwigDirectorhandlePassFinished(IntPtr script) {
    handlePassFinished(new Script(script, false));
  }

  private void SwigDirectorhandleScriptAborting(IntPtr script) {
    handleScriptAborting(new Script(script, false));
  }

  private void SwigDirectorhandleScriptAborted(IntPtr script) {
    handleScriptAborted(new Script(script, false));
  }

  private void SwigDirectorhandleScriptMaxTimeExceeded(IntPtr script) {
    handleScriptMaxTimeExceeded(new Script(script, false));
  }

  private void SwigDirectorhandleScriptFinished(IntPtr script) {
    handleScriptFinished(new Script(script, false));
  }

  private void SwigDirectorhandleScriptEvent(IntPtr script) {
    handleScriptEvent(new Script(script, false));
  }

  private void SwigDirectorhandleTestProgressMessage(IntPtr script) {
    handleTestProgressMessage(new Script(script, false));
  }

  private void SwigDirectorhandleEngineShutDown(IntPtr script) {
    handleEngineShutDown(new Script(script, false));
  }

  private void SwigDirectorhandleScriptFinalSummary(IntPtr script) {
    handleScriptFinalSummary(new Script(script, false));
  }

  /// <summary>
  /// The native description pointer is turned into a managed string through MeldanixStringHelper before
  /// the override runs, so the override only ever sees a string.
  /// </summary>
  private void SwigDirectorhandleMissingItemForTestRun(IntPtr script, IntPtr itemDescription) {
    handleMissingItemForTestRun(new Script(script, false), meldanix.MeldanixStringHelper.newMeldanixStringHelper(itemDescription, true).ToString());
  }

  private void SwigDirectorhandleMissingRequiredDevices(IntPtr script, IntPtr itemDescription) {
    handleMissingRequiredDevices(new Script(script, false), meldanix.MeldanixStringHelper.newMeldanixStringHelper(itemDescription, true).ToString());
  }

  /// <summary>
  /// Last callback in index order, reached through swigDelegate13.
  /// </summary>
  private void SwigDirectorhandleScriptCompleted(IntPtr script) {
    handleScriptCompleted(new Script(script, false));
  }

  /// <summary>
  /// Parameter lists used to find each handler by reflection; each index matches the delegate and
  /// handler numbering, and only 11 and 12 include the description string.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(Script) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(Script) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(Script) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(Script) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(Script) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(Script) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(Script) };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(Script) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(Script) };
  private static Type[] swigMethodTypes9 = new Type[] { typeof(Script) };
  private static Type[] swigMethodTypes10 = new Type[] { typeof(Script) };
  private static Type[] swigMethodTypes11 = new Type[] { typeof(Script), typeof(string) };
  private static Type[] swigMethodTypes12 = new Type[] { typeof(Script), typeof(string) };
  private static Type[] swigMethodTypes13 = new Type[] { typeof(Script) };
  /// <summary>
  /// Signatures that native code calls with raw pointers; the SwigDirector methods wrap those
  /// pointers before they call the public handlers.
  /// </summary>
  public delegate void SwigDelegateScriptObserver_0(IntPtr script);
  public delegate void SwigDelegateScriptObserver_1(IntPtr script);
  public delegate void SwigDelegateScriptObserver_2(IntPtr script);
  public delegate void SwigDelegateScriptObserver_3(IntPtr script);
  public delegate void SwigDelegateScriptObserver_4(IntPtr script);
  public delegate void SwigDelegateScriptObserver_5(IntPtr script);
  public delegate void SwigDelegateScriptObserver_6(IntPtr script);
  public delegate void SwigDelegateScriptObserver_7(IntPtr script);
  public delegate void SwigDelegateScriptObserver_8(IntPtr script);
  public delegate void SwigDelegateScriptObserver_9(IntPtr script);
  public delegate void SwigDelegateScriptObserver_10(IntPtr script);
  /// <summary>
  /// The second pointer is the item description, which the matching SwigDirector method turns into
  /// a managed string.
  /// </summary>
  public delegate void SwigDelegateScriptObserver_11(IntPtr script, IntPtr itemDescription);
  public delegate void SwigDelegateScriptObserver_12(IntPtr script, IntPtr itemDescription);
  public delegate void SwigDelegateScriptObserver_13(IntPtr script);
}

}
