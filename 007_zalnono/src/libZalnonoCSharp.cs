/*
 * Wraps a native message box object behind a handle and exposes its display, wait, poll, cancel
 * and accessor operations. Every public method forwards to a native entry point and then rethrows
 * any exception the native side left pending. The constructors create the native object and then
 * connect callbacks, so that native code calling cancel, doDisplay or doDisplayThread reaches a C#
 * subclass's overrides. Dispose deletes the native object only when this wrapper owns it, and it
 * runs at most once, whether it is called directly or from the finalizer.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <p> Class to display an message box on the console </p>
/// @type Messaging <p> one-line class description (default: empty) </p>
/// <p>NX_DESCRIPTION_START</p>
/// <p>multi-line class description (default: empty)</p>
/// <p>NX_DESCRIPTION_END</p>
/// @requirements NXTEST0012849; Add a formatted message display function
/// @limitations unknown
/// @packaging All asynchronous functions result in the execution of <anchor target="doDisplayThread" /> method by a detached thread.  At most one asynchronous message box can be outstanding at any given time.<p></p>
/// @performance Nothing beyond what is explicit in the functions themselves
/// @see <reference target="zalnono.Test::displayMessageBox()" /><br />
/// <reference target="zalnono.Test::displayMessageBoxAsync( uint )" />
/// @related <reference target="zalnono.member.MessageBox2::doDisplay()" /><br />
/// <reference target="zalnono.member.MessageBox2::doDisplayThread()" /><br />
/// <reference target="zalnono.member.MessageBox2::wait()" /><br />
/// <reference target="zalnono.member.MessageBox2::wait( uint ,uint &amp; )" /><br />
/// <reference target="zalnono.member.MessageBox2::testCancel()" /><br />
/// <reference target="zalnono.member.MessageBox2::cancel()" /><p>
public class MessageBox2 : IDisposable {
  /// <summary>
  /// Handle to the native object, passed to every native call. HandleRef keeps this wrapper
  /// reachable for the length of each call. Dispose resets it to a zero handle, so any later call
  /// sends a null pointer to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before deleting, so a
  /// second Dispose, for example from the finalizer after an explicit call, never deletes the
  /// object twice.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// These delegates are kept in fields so the garbage collector cannot reclaim them while the
  /// native side holds them as callbacks. Each stays null when the subclass does not override the
  /// matching method.
  /// </summary>
  private SwigDelegateMessageBox2_0 swigDelegate0;
  private SwigDelegateMessageBox2_1 swigDelegate1;
  private SwigDelegateMessageBox2_2 swigDelegate2;

  /// <summary>
  /// Wraps an existing native pointer. cMemoryOwn decides whether Dispose deletes it. Both public
  /// constructors pass true, so the wrappers they create own their new native objects.
  /// </summary>
  internal MessageBox2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null wrapper to a zero handle, so the native side receives a null pointer instead of a
  /// NullReferenceException being raised here.
  /// </summary>
  internal static HandleRef getCPtr(MessageBox2 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Routes finalization through Dispose. Because Dispose is virtual, a subclass override also runs
  /// from here.
  /// </summary>
  ~MessageBox2() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locks on this instance so an explicit Dispose and the finalizer cannot both pass the
    // zero-handle check and delete the same object.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Reached only for an owned, not yet released object, so the native delete happens at
          // most once per wrapper.
          asapicsharpPINVOKE.delete_MessageBox2(swigCPtr);
        }
        // The handle is cleared even when the wrapper does not own the object, so a disposed
        // wrapper never passes the old pointer again.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called on every Dispose, so the finalizer does not run again for an object that has
      // already been released.
      GC.SuppressFinalize(this);
    }
  }

/// <summary>
/// <p> Constructor with explicit testRunGuid to be associated with the output of this object</p>
/// <p></p>
/// </summary>
/// <param name="request">--- {name=request; units=N/A; default=N/A; range=N/A; type=reference}</param>
/// <param name="testRunGuid">--- {name=testRunGuid; units=N/A; default=N/A; range=NA; type=object}</param>
/// <param name="uniqueId">--- {name=uniqueId; units=N/A; default=N/A; range=NA; type=basic}</param>
/// <param name="block_on_display">--- {name=block_on_display; units=N/A; default=true; range=N/A; type=basic}</param>
/// <returns>---</returns>
/// <exceptions>
/// <exception type="GeneralException">--- Thrown if unable to launch a thread</exception>
/// </exceptions>
  public MessageBox2(MessageBox2Request request, System.String testRunGuid, uint uniqueId, bool block_on_display) : this(asapicsharpPINVOKE.new_MessageBox2__SWIG_0(MessageBox2Request.getCPtr(request), testRunGuid, uniqueId, block_on_display), true) {
    // The native constructor records a failure as a pending exception instead of throwing across
    // the boundary. It is rethrown here, before the callbacks are connected.
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    // Callbacks are connected only after the native object exists, because the connection is made
    // through swigCPtr.
    SwigDirectorConnect();
  }

/// <summary>
/// <p> Constructor with explicit testRunGuid, using the default blocking behaviour</p>
/// <p></p>
/// </summary>
/// <param name="request">--- {name=request; units=N/A; default=N/A; range=N/A; type=reference}</param>
/// <param name="testRunGuid">--- {name=testRunGuid; units=N/A; default=N/A; range=NA; type=object}</param>
/// <param name="uniqueId">--- {name=uniqueId; units=N/A; default=N/A; range=NA; type=basic}</param>
/// <returns>---</returns>
/// <exceptions>
/// <exception type="GeneralException">--- Thrown if unable to launch a thread</exception>
/// </exceptions>
  public MessageBox2(MessageBox2Request request, System.String testRunGuid, uint uniqueId) : this(asapicsharpPINVOKE.new_MessageBox2__SWIG_1(MessageBox2Request.getCPtr(request), testRunGuid, uniqueId), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

/// <summary>
/// <p> Displays the message box (without the detached thread)</p>
/// <p> The result is <b>undefined</b> if the object is already displaying</p>
/// <p></p>
/// <p>Thread Safety: <b>MT-Safe</b></p>
/// </summary>
/// <param name="">--- this</param>
/// <returns>--- true on success; false otherwise</returns>
/// <exceptions>
/// <exception type="GeneralException">--- Thrown if unable to launch a thread</exception>
/// </exceptions>
  public bool display() {
    // Forwards without checking for a derived method. Per its contract, the native display reaches
    // doDisplay, and through the connected callback it reaches an override if one exists.
    bool ret = asapicsharpPINVOKE.MessageBox2_display(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// <p> Cancels the modeless (asynchronous) display </p>
/// <p> The result is <b>undefined</b> if this function is called for a non-modele (synchronous) display </p>
/// <p> Derived classes should override doDisplayThread(), doCancelThread(), and doCleanup()</p>
/// <p> (or any combination of those methods) instead of this method.</p>
/// <p></p>
/// </summary>
/// <param name="">--- this</param>
/// <returns>--- true on success; false if no thread is outstanding.</returns>
/// <exceptions>
/// <exception type="GeneralException">--- Thrown if unable to cancel the thread</exception>
/// </exceptions>
  public virtual bool cancel() {
    // When a subclass overrides cancel, the Explicit entry runs only the native base
    // implementation. This lets an override call base.cancel() without the native virtual call
    // bouncing back through the callback into the same override and recursing.
    bool ret = (SwigDerivedClassHasMethod("cancel", swigMethodTypes0) ? asapicsharpPINVOKE.MessageBox2_cancelSwigExplicitMessageBox2(swigCPtr) : asapicsharpPINVOKE.MessageBox2_cancel(swigCPtr));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// <p> Wait for the message box to be displayed or cancelled</p>
/// <p></p>
/// </summary>
/// <param name="timeout_ms">--- {name=timeout_ms; units=N/A; default=N/A; range=N/A; type=basic}</param>
/// <returns>--- true if display has completed 'naturally'; false u timeout or cancel</returns>
/// <exceptions>
/// <exception type="GeneralException">--- Thrown if display thread is not running</exception>
/// </exceptions>
  public bool wait(uint timeout_ms) {
    // Blocks for at most timeout_ms. Per its contract, it returns false on timeout or cancel, and
    // true only when the display finished on its own.
    bool ret = asapicsharpPINVOKE.MessageBox2_wait__SWIG_0(swigCPtr, timeout_ms);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// <p> Wait for the message box to be displayed or cancelled</p>
/// </summary>
/// <param name="">--- this</param>
/// <returns>--- true if display has completed 'naturally'; false u timeout or cancel</returns>
/// <exceptions>
/// <exception type="GeneralException">--- Thrown if display thread is not running</exception>
/// </exceptions>
  public bool wait() {
    // Same as wait(uint) but without a time limit, so it returns only once the display ends or is
    // cancelled.
    bool ret = asapicsharpPINVOKE.MessageBox2_wait__SWIG_1(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// <p> Checks to see if the modeless display has completed</p>
/// <p></p>
/// </summary>
/// <param name="">--- this</param>
/// <returns>--- true if display has completed; false otherwise</returns>
/// <exceptions>
/// <exception type="GeneralException">--- Thrown if not in modeless (asynchronous) mode</exception>
/// </exceptions>
  public bool tryWait() {
    // Polls without blocking. Callers can loop on this with their own delay instead of blocking in
    // wait.
    bool ret = asapicsharpPINVOKE.MessageBox2_tryWait(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// <p> print a summary of the message box state to arg0</p>
/// </summary>
/// <param name="">--- this</param>
/// <param name="arg0">--- s</param>
  public void toString(meldanix.MeldanixStringReference arg0) {
    // The native side writes its summary into the string object the caller supplies. Nothing is
    // returned.
    asapicsharpPINVOKE.MessageBox2_toString(swigCPtr, meldanix.MeldanixStringReference.getNativePtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// <p> Accessor method for unique id</p>
/// </summary>
/// <param name="">--- this</param>
/// <returns>--- the unique id of the message box</returns>
  public uint getUniqueId() {
    // Reports the id given to the constructor, as the native object holds it.
    uint ret = asapicsharpPINVOKE.MessageBox2_getUniqueId(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// <p> Overridden method that does the actual displaying.</p>
/// <p> Called from display(), Nothing special need be checked.</p>
/// <p>IMPLEMENTATION NOTE:  This function has a default implementation which produces the earlier default behavior, to wit:</p>
/// <p> This function cleans up any pollution from the previous message box</p>
/// <p> (including calling message box cleanup callback that were set at both</p>
/// <p> the environment level and the object level), prints the message</p>
/// <p> box request and calls any object level message box display callbacks</p>
/// <p> that have been added.</p>
/// </summary>
/// <param name="">--- this</param>
/// <returns>--- true on success; false otherwise</returns>
  public virtual bool doDisplay() {
    // Same selection as in cancel: the Explicit entry when a subclass overrides doDisplay, so
    // base.doDisplay() from the override runs the native default behaviour and does not call the
    // override again.
    bool ret = (SwigDerivedClassHasMethod("doDisplay", swigMethodTypes1) ? asapicsharpPINVOKE.MessageBox2_doDisplaySwigExplicitMessageBox2(swigCPtr) : asapicsharpPINVOKE.MessageBox2_doDisplay(swigCPtr));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// <p> Overridden method that does the actual displaying in an autonomus thread</p>
/// <p> Called from detached thread, all code must be thread safe</p>
/// <p></p>
/// <p>NOTE:  This function needs no default implementation as the default behavior from the user's</p>
/// <p> perspective is identical to doDisplay(), which contains the actual default behavior.</p>
/// </summary>
/// <param name="">--- this</param>
/// <returns>--- true on success; false otherwise</returns>
  public virtual bool doDisplayThread() {
    // Same explicit-versus-virtual selection, for the method that the detached display thread
    // runs.
    bool ret = (SwigDerivedClassHasMethod("doDisplayThread", swigMethodTypes2) ? asapicsharpPINVOKE.MessageBox2_doDisplayThreadSwigExplicitMessageBox2(swigCPtr) : asapicsharpPINVOKE.MessageBox2_doDisplayThread(swigCPtr));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// <p> Accessor method for request data</p>
/// </summary>
/// <param name="">--- this</param>
/// <returns>--- the message box request data object</returns>
  public MessageBox2Request getRequestData() {
    // The wrapper is created with ownership false, so disposing or finalizing it never deletes the
    // request, which remains the native message box's to manage.
    MessageBox2Request ret = new MessageBox2Request(asapicsharpPINVOKE.MessageBox2_getRequestData(swigCPtr), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// <p> Mutator function, needs to be called by message box implementations to update the "returned user response" field.</p>
/// <p></p>
/// </summary>
/// <param name="">--- {name=; units=N/A; default=N/A; range=N/A; type=basic}</param>
  public void setResultData(MessageBox2Result arg0) {
    // Passes arg0's native pointer. A null arg0 becomes a null pointer through getCPtr.
    asapicsharpPINVOKE.MessageBox2_setResultData(swigCPtr, MessageBox2Result.getCPtr(arg0));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// <p> Test for cancelled thread, may invoke detached thread hook function</p>
/// <p></p>
/// </summary>
/// <returns>--- true if no detached thread, or thread has been cancelled; false otherwise</returns>
  public bool testCancel() {
    // Checks for cancellation without a timeout argument.
    bool ret = asapicsharpPINVOKE.MessageBox2_testCancel__SWIG_0(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// <p> Test for cancelled thread, may invoke detached thread hook function</p>
/// <p>(timeout specifies how many milliseconds to wait before considering operation timed out.</p>
/// </summary>
/// <param name="timeout_ms">--- {name=timeout_ms; units=N/A; default=0; range=N/A; type=basic}</param>
/// <returns>--- true if no detached thread, or thread has been cancelled; false otherwise</returns>
  public bool testCancel(uint timeout_ms) {
    // Like testCancel(), but it waits up to timeout_ms before the check counts as timed out.
    bool ret = asapicsharpPINVOKE.MessageBox2_testCancel__SWIG_1(swigCPtr, timeout_ms);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// <p> Legacy method.  Do not insert new code!  Do not call!</p>
/// <p> Obsoleted in 3.4 - This method is no longer called internal to Adapter</p>
/// <p> and calls to it do not result in the destructor being run</p>
/// <p> since the objects are no longer dynamically allocated.</p>
/// </summary>
/// <param name="">--- this</param>
/// If parameter <reference target="unavailable.globals::noArg" /> is passed:
/// <exception type="PreDestructException">--- If parameter <reference target="unavailable.globals::noArg" /> is passed</exception>
/// <p>---</p>
  public void _predestruct() {
    // Forwards to the native call. Any pending native exception is rethrown here, as in every
    // other method.
    asapicsharpPINVOKE.MessageBox2__predestruct(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Registers one callback for each overridable method. A delegate is created only for the methods
  /// the runtime type actually overrides, and null is passed for the rest.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("cancel", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateMessageBox2_0(SwigDirectorcancel);
    if (SwigDerivedClassHasMethod("doDisplay", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateMessageBox2_1(SwigDirectordoDisplay);
    if (SwigDerivedClassHasMethod("doDisplayThread", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateMessageBox2_2(SwigDirectordoDisplayThread);
    asapicsharpPINVOKE.MessageBox2_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Looks up the parameterless instance method with the given name on the runtime type. For a
    // subclass that overrides doDisplay, DeclaringType is that subclass, so the result is true.
    // For a plain MessageBox2 instance, DeclaringType is MessageBox2 itself, and IsSubclassOf
    // returns false for the type itself.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(MessageBox2));
    return hasDerivedMethod;
  }

  /// <summary>
  /// An empty type array makes GetMethod select the parameterless overload. The same empty array
  /// serves the lookups for cancel, doDisplay and doDisplayThread.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  public delegate bool SwigDelegateMessageBox2_0();
  /// <summary>
  /// Invoked by the native side through swigDelegate0. The virtual call dispatches to the
  /// subclass's cancel.
  /// </summary>
  private bool SwigDirectorcancel() {
    return cancel();
  }

  private static Type[] swigMethodTypes1 = new Type[] {  };
  public delegate bool SwigDelegateMessageBox2_1();
  /// <summary>
  /// Invoked by the native side through swigDelegate1. It dispatches to the overriding doDisplay.
  /// </summary>
  private bool SwigDirectordoDisplay() {
    return doDisplay();
  }

  private static Type[] swigMethodTypes2 = new Type[] {  };
  public delegate bool SwigDelegateMessageBox2_2();
  /// <summary>
  /// Invoked by the native side through swigDelegate2, from the detached display thread. The
  /// override it reaches must therefore tolerate running off the caller's thread.
  /// </summary>
  private bool SwigDirectordoDisplayThread() {
    return doDisplayThread();
  }

}

}
