/*
 * Lets managed code receive test-run callbacks from the native library by subclassing and
 * overriding the handle methods. On construction the wrapper creates its native observer, then
 * finds by reflection which handlers the runtime type overrides and hands native code a delegate
 * for each. Native code calls those delegates, which wrap the raw test-run pointer in a
 * TestRunInfo and dispatch to the override. Calling a handler from managed code runs the native
 * behaviour, through the explicit entry point when the runtime type overrides it. The delegate
 * fields must live as long as native code may call them.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class TestRunObserver : IDisposable {
  /// <summary>
  /// Handle to the native observer; HandleRef keeps this object alive during each native call, and
  /// a zero handle marks it disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether Dispose must delete the native observer; both public constructors set it to true.
  /// </summary>
  private bool swigCMemOwnBase;

  internal TestRunObserver(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TestRunObserver obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TestRunObserver() {
    Dispose();
  }

  /// <summary>
  /// The lock and the zeroed handle make repeated or finalizer calls do nothing beyond suppressing
  /// finalization; the delegate fields are not cleared here.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          asapicsharpPINVOKE.delete_TestRunObserver(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// When the runtime type overrides this method, the call goes to the explicit native entry point,
  /// so base.handleTestInitializing from an override runs the native base behaviour instead of
  /// coming back through the connected delegate into the override; without an override the plain
  /// entry point is used.
  /// </summary>
  public virtual void handleTestInitializing(TestRunInfo testRun) {
    if (SwigDerivedClassHasMethod("handleTestInitializing", swigMethodTypes0)) asapicsharpPINVOKE.TestRunObserver_handleTestInitializingSwigExplicitTestRunObserver(swigCPtr, TestRunInfo.getCPtr(testRun)); else asapicsharpPINVOKE.TestRunObserver_handleTestInitializing(swigCPtr, TestRunInfo.getCPtr(testRun));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleTestStart(TestRunInfo testRun) {
    if (SwigDerivedClassHasMethod("handleTestStart", swigMethodTypes1)) asapicsharpPINVOKE.TestRunObserver_handleTestStartSwigExplicitTestRunObserver(swigCPtr, TestRunInfo.getCPtr(testRun)); else asapicsharpPINVOKE.TestRunObserver_handleTestStart(swigCPtr, TestRunInfo.getCPtr(testRun));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleTestAborting(TestRunInfo testRun) {
    if (SwigDerivedClassHasMethod("handleTestAborting", swigMethodTypes2)) asapicsharpPINVOKE.TestRunObserver_handleTestAbortingSwigExplicitTestRunObserver(swigCPtr, TestRunInfo.getCPtr(testRun)); else asapicsharpPINVOKE.TestRunObserver_handleTestAborting(swigCPtr, TestRunInfo.getCPtr(testRun));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleTestAborted(TestRunInfo testRun) {
    if (SwigDerivedClassHasMethod("handleTestAborted", swigMethodTypes3)) asapicsharpPINVOKE.TestRunObserver_handleTestAbortedSwigExplicitTestRunObserver(swigCPtr, TestRunInfo.getCPtr(testRun)); else asapicsharpPINVOKE.TestRunObserver_handleTestAborted(swigCPtr, TestRunInfo.getCPtr(testRun));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleTestFinished(TestRunInfo testRun) {
    if (SwigDerivedClassHasMethod("handleTestFinished", swigMethodTypes4)) asapicsharpPINVOKE.TestRunObserver_handleTestFinishedSwigExplicitTestRunObserver(swigCPtr, TestRunInfo.getCPtr(testRun)); else asapicsharpPINVOKE.TestRunObserver_handleTestFinished(swigCPtr, TestRunInfo.getCPtr(testRun));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleTestNotStarted(TestRunInfo testRun) {
    if (SwigDerivedClassHasMethod("handleTestNotStarted", swigMethodTypes5)) asapicsharpPINVOKE.TestRunObserver_handleTestNotStartedSwigExplicitTestRunObserver(swigCPtr, TestRunInfo.getCPtr(testRun)); else asapicsharpPINVOKE.TestRunObserver_handleTestNotStarted(swigCPtr, TestRunInfo.getCPtr(testRun));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The event, percent-complete and progress-message callbacks receive only the TestRunInfo, so
  /// any detail about the event must be read from it.
  /// </summary>
  public virtual void handleTestEvent(TestRunInfo testRun) {
    if (SwigDerivedClassHasMethod("handleTestEvent", swigMethodTypes6)) asapicsharpPINVOKE.TestRunObserver_handleTestEventSwigExplicitTestRunObserver(swigCPtr, TestRunInfo.getCPtr(testRun)); else asapicsharpPINVOKE.TestRunObserver_handleTestEvent(swigCPtr, TestRunInfo.getCPtr(testRun));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleTestPercentComplete(TestRunInfo testRun) {
    if (SwigDerivedClassHasMethod("handleTestPercentComplete", swigMethodTypes7)) asapicsharpPINVOKE.TestRunObserver_handleTestPercentCompleteSwigExplicitTestRunObserver(swigCPtr, TestRunInfo.getCPtr(testRun)); else asapicsharpPINVOKE.TestRunObserver_handleTestPercentComplete(swigCPtr, TestRunInfo.getCPtr(testRun));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleTestProgressMessage(TestRunInfo testRun) {
    if (SwigDerivedClassHasMethod("handleTestProgressMessage", swigMethodTypes8)) asapicsharpPINVOKE.TestRunObserver_handleTestProgressMessageSwigExplicitTestRunObserver(swigCPtr, TestRunInfo.getCPtr(testRun)); else asapicsharpPINVOKE.TestRunObserver_handleTestProgressMessage(swigCPtr, TestRunInfo.getCPtr(testRun));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// One delegate type per callback, each taking the raw native pointer to the test-run info and
  /// matching one slot of the native connect call.
  /// </summary>
  public delegate void SwigDelegateTestRunObserver_0(IntPtr testRun);
  public delegate void SwigDelegateTestRunObserver_1(IntPtr testRun);
  public delegate void SwigDelegateTestRunObserver_2(IntPtr testRun);
  public delegate void SwigDelegateTestRunObserver_3(IntPtr testRun);
  public delegate void SwigDelegateTestRunObserver_4(IntPtr testRun);
  public delegate void SwigDelegateTestRunObserver_5(IntPtr testRun);
  public delegate void SwigDelegateTestRunObserver_6(IntPtr testRun);
  public delegate void SwigDelegateTestRunObserver_7(IntPtr testRun);
  public delegate void SwigDelegateTestRunObserver_8(IntPtr testRun);

  /// <summary>
  /// Held in fields so the garbage collector cannot reclaim a delegate while native code still
  /// holds its function pointer; a handler that is not overridden leaves its field null.
  /// </summary>
  private SwigDelegateTestRunObserver_0 swigDelegate0;
  private SwigDelegateTestRunObserver_1 swigDelegate1;
  private SwigDelegateTestRunObserver_2 swigDelegate2;
  private SwigDelegateTestRunObserver_3 swigDelegate3;
  private SwigDelegateTestRunObserver_4 swigDelegate4;
  private SwigDelegateTestRunObserver_5 swigDelegate5;
  private SwigDelegateTestRunObserver_6 swigDelegate6;
  private SwigDelegateTestRunObserver_7 swigDelegate7;
  private SwigDelegateTestRunObserver_8 swigDelegate8;

  /// <summary>
  /// Only overridden handlers get a delegate, so native code receives null for the rest; this needs
  /// the handle already set, which the constructors ensure by calling it last.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("handleTestInitializing", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateTestRunObserver_0(SwigDirectorhandleTestInitializing);
    if (SwigDerivedClassHasMethod("handleTestStart", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateTestRunObserver_1(SwigDirectorhandleTestStart);
    if (SwigDerivedClassHasMethod("handleTestAborting", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateTestRunObserver_2(SwigDirectorhandleTestAborting);
    if (SwigDerivedClassHasMethod("handleTestAborted", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateTestRunObserver_3(SwigDirectorhandleTestAborted);
    if (SwigDerivedClassHasMethod("handleTestFinished", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateTestRunObserver_4(SwigDirectorhandleTestFinished);
    if (SwigDerivedClassHasMethod("handleTestNotStarted", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateTestRunObserver_5(SwigDirectorhandleTestNotStarted);
    if (SwigDerivedClassHasMethod("handleTestEvent", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateTestRunObserver_6(SwigDirectorhandleTestEvent);
    if (SwigDerivedClassHasMethod("handleTestPercentComplete", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateTestRunObserver_7(SwigDirectorhandleTestPercentComplete);
    if (SwigDerivedClassHasMethod("handleTestProgressMessage", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateTestRunObserver_8(SwigDirectorhandleTestProgressMessage);
    // The nine slots are passed in fixed order 0 to 8, matching the handler order above; swapping
    // two would route callbacks to the wrong override.
    asapicsharpPINVOKE.TestRunObserver_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8);
  }

  /// <summary>
  /// Looks up the one-parameter method of that name on the runtime type and reports whether its
  /// declaring type is a strict subclass. Example: for a subclass overriding only
  /// handleTestFinished, that name resolves to the subclass and gives true, while handleTestStart
  /// resolves to TestRunObserver itself, and IsSubclassOf returns false for a type compared with
  /// itself.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(TestRunObserver));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Reached by native code via swigDelegate0; the raw pointer is wrapped in a new TestRunInfo
  /// marked as owned before the virtual handler runs, so the override gets a managed object.
  /// </summary>
  private void SwigDirectorhandleTestInitializing(IntPtr testRun) {
    handleTestInitializing(new TestRunInfo(testRun, true));
  }

  private void SwigDirectorhandleTestStart(IntPtr testRun) {
    handleTestStart(new TestRunInfo(testRun, true));
  }

  private void SwigDirectorhandleTestAborting(IntPtr testRun) {
    handleTestAborting(new TestRunInfo(testRun, true));
  }

  private void SwigDirectorhandleTestAborted(IntPtr testRun) {
    handleTestAborted(new TestRunInfo(testRun, true));
  }

  private void SwigDirectorhandleTestFinished(IntPtr testRun) {
    handleTestFinished(new TestRunInfo(testRun, true));
  }

  private void SwigDirectorhandleTestNotStarted(IntPtr testRun) {
    handleTestNotStarted(new TestRunInfo(testRun, true));
  }

  private void SwigDirectorhandleTestEvent(IntPtr testRun) {
    handleTestEvent(new TestRunInfo(testRun, true));
  }

  private void SwigDirectorhandleTestPercentComplete(IntPtr testRun) {
    handleTestPercentComplete(new TestRunInfo(testRun, true));
  }

  private void SwigDirectorhandleTestProgressMessage(IntPtr testRun) {
    handleTestProgressMessage(new TestRunInfo(testRun, true));
  }

  /// <summary>
  /// Exact parameter lists for the GetMethod lookups, so only the overload taking a single
  /// TestRunInfo is matched; static and shared by all instances.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(TestRunInfo) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(TestRunInfo) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(TestRunInfo) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(TestRunInfo) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(TestRunInfo) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(TestRunInfo) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(TestRunInfo) };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(TestRunInfo) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(TestRunInfo) };
  /// <summary>
  /// The native observer is created and any pending exception thrown before SwigDirectorConnect, so
  /// a failed construction never connects delegates.
  /// </summary>
  public TestRunObserver() : this(asapicsharpPINVOKE.new_TestRunObserver__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Builds a native copy of other but connects this object's own overrides, since the lookup uses
  /// this object's runtime type; a null other goes as a zero handle.
  /// </summary>
  public TestRunObserver(TestRunObserver other) : this(asapicsharpPINVOKE.new_TestRunObserver__SWIG_1(TestRunObserver.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

}

}
