/*
 * Lets managed code receive download callbacks from the native client: progress as total and
 * downloaded byte counts, the content type, and the effective URL. Construction creates a native
 * counterpart, and SwigDirectorConnect then hands native code a delegate for each handler a
 * subclass overrides, so native calls land in the managed override. A managed call to a handler
 * goes the other way: if a subclass overrides it, the call uses the explicit native entry point,
 * which runs the native base implementation directly instead of dispatching back through the
 * delegates.
 */
namespace tonopahclient {

using System;
using System.Runtime.InteropServices;

public class IDownloadObserver : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// The delegates are kept in fields so they stay reachable for this object's lifetime, because
  /// native code holds only function pointers to them and a collected delegate would leave those
  /// pointers dangling.
  /// </summary>
  private SwigDelegateIDownloadObserver_0 swigDelegate0;
  private SwigDelegateIDownloadObserver_1 swigDelegate1;
  private SwigDelegateIDownloadObserver_2 swigDelegate2;

  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose deletes the native object
  /// or leaves it to its other owner.
  /// </summary>
  internal IDownloadObserver(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
  /// throwing here.
  /// </summary>
  internal static HandleRef getCPtr(IDownloadObserver obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDownloadObserver() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object at most once, and only when owned; clearing the flag before the
  /// delete and zeroing the handle afterwards make a second Dispose, including the one from the
  /// finalizer, do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_IDownloadObserver(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Signatures native code calls through; strings arrive as raw native pointers and are turned
  /// into managed strings in the SwigDirector methods below.
  /// </summary>
  public delegate int SwigDelegateIDownloadObserver_0(double totalBytes, double downloadedBytes);
  public delegate void SwigDelegateIDownloadObserver_1(IntPtr contentType);
  public delegate void SwigDelegateIDownloadObserver_2(IntPtr effectiveUrl);

  /// <summary>
  /// The new native object is owned by this wrapper (true), and callbacks are wired only after it
  /// exists because SwigDirectorConnect needs its pointer.
  /// </summary>
  public IDownloadObserver() : this(tonopahclientcsharpPINVOKE.new_IDownloadObserver__SWIG_0(), true) {
    SwigDirectorConnect();
  }

  public virtual int handleProgress(double totalBytes, double downloadedBytes) {
    int ret = (SwigDerivedClassHasMethod("handleProgress", swigMethodTypes0)) ? tonopahclientcsharpPINVOKE.IDownloadObserver_handleProgressSwigExplicitIDownloadObserver(swigCPtr, totalBytes, downloadedBytes) : tonopahclientcsharpPINVOKE.IDownloadObserver_handleProgress(swigCPtr, totalBytes, downloadedBytes);
    return ret;
  }

  public virtual void handleContentType(string contentType) {
    if (SwigDerivedClassHasMethod("handleContentType", swigMethodTypes1)) tonopahclientcsharpPINVOKE.IDownloadObserver_handleContentTypeSwigExplicitIDownloadObserver(swigCPtr, contentType); else tonopahclientcsharpPINVOKE.IDownloadObserver_handleContentType(swigCPtr, contentType);
    // A native exception raised during the call is stored as pending and rethrown here as a
    // managed exception.
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleEffectiveUrl(string effectiveUrl) {
    if (SwigDerivedClassHasMethod("handleEffectiveUrl", swigMethodTypes2)) tonopahclientcsharpPINVOKE.IDownloadObserver_handleEffectiveUrlSwigExplicitIDownloadObserver(swigCPtr, effectiveUrl); else tonopahclientcsharpPINVOKE.IDownloadObserver_handleEffectiveUrl(swigCPtr, effectiveUrl);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies the native state of other, and a null other passes a zero pointer; this instance then
  /// gets its own delegate wiring, since the copy's native side would otherwise have no link to
  /// this managed object.
  /// </summary>
  public IDownloadObserver(IDownloadObserver other) : this(tonopahclientcsharpPINVOKE.new_IDownloadObserver__SWIG_1(IDownloadObserver.getCPtr(other)), true) {
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// A handler the subclass doesn't override leaves its field null, and that null is exactly what
  /// native code receives for it.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("handleProgress", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIDownloadObserver_0(SwigDirectorhandleProgress);
    if (SwigDerivedClassHasMethod("handleContentType", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIDownloadObserver_1(SwigDirectorhandleContentType);
    if (SwigDerivedClassHasMethod("handleEffectiveUrl", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIDownloadObserver_2(SwigDirectorhandleEffectiveUrl);
    tonopahclientcsharpPINVOKE.IDownloadObserver_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  /// <summary>
  /// Looks up the method by exact name and parameter types on the runtime type and counts it as
  /// overridden when its declaring type derives from IDownloadObserver. For example, a subclass
  /// overriding handleProgress(double, double) yields true, while a plain IDownloadObserver yields
  /// false because the declaring type is the class itself.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IDownloadObserver));
    return hasDerivedMethod;
  }

  private int SwigDirectorhandleProgress(double totalBytes, double downloadedBytes) {
    return handleProgress(totalBytes, downloadedBytes);
  }

  private void SwigDirectorhandleContentType(IntPtr contentType) {
    handleContentType(meldanix.MeldanixStringHelper.newMeldanixStringHelper(contentType, true).ToString());
  }

  private void SwigDirectorhandleEffectiveUrl(IntPtr effectiveUrl) {
    handleEffectiveUrl(meldanix.MeldanixStringHelper.newMeldanixStringHelper(effectiveUrl, true).ToString());
  }

  /// <summary>
  /// These type lists must match the handler signatures exactly, or the reflection lookup above
  /// finds no method.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(double), typeof(double) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(string) };
}

}
