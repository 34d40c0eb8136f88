/*
 * Lets managed code act as the native add-on helper. A subclass overrides any of the five virtual
 * methods, and native code calls back into those overrides through delegates registered at
 * construction. SwigDirectorConnect uses reflection to find the overridden methods and passes one
 * delegate for each, null for the rest. A public method called from managed code picks one of two
 * native entries depending on whether it is overridden. Callback arguments arrive as raw pointers
 * and are wrapped without ownership, or converted to strings, before the override runs.
 */
namespace tonopahclient {
using System;
using System.Runtime.InteropServices;

public class IAddOnAssistant : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// The delegates are kept in fields so the garbage collector cannot collect them while native
  /// code still holds their function pointers.
  /// </summary>
  private SwigDelegateIAddOnAssistant_0 swigDelegate0;
  private SwigDelegateIAddOnAssistant_1 swigDelegate1;
  private SwigDelegateIAddOnAssistant_2 swigDelegate2;
  private SwigDelegateIAddOnAssistant_3 swigDelegate3;
  private SwigDelegateIAddOnAssistant_4 swigDelegate4;
  /// <summary>
  /// Parameter types used to find each method by reflection. Each array must match its method's
  /// signature exactly, or GetMethod returns null and SwigDerivedClassHasMethod throws on
  /// DeclaringType.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(string), typeof(AddOnPayload) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(AddOnPayload) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(AddOnPayload) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(AddOnPayload), typeof(string), typeof(DownloadManager) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(string), typeof(string) };
  
  /// <summary>
  /// Adopts a native pointer without connecting callbacks. Only the public constructors call
  /// SwigDirectorConnect.
  /// </summary>
  internal IAddOnAssistant(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(IAddOnAssistant obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~IAddOnAssistant() {
    Dispose();
  }
  
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_IAddOnAssistant(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  
  /// <summary>
  /// Creates an owned native object, then registers the callbacks. Connecting must come second
  /// because it uses swigCPtr.
  /// </summary>
  public IAddOnAssistant() : this(tonopahclientcsharpPINVOKE.new_IAddOnAssistant__SWIG_0(), true) {
    SwigDirectorConnect();
  }

  public virtual bool isUrlAcceptable(string masterUrl, AddOnPayload payload) {
    // If a subclass overrides this method, the explicit native entry is used, so a base call from
    // the override runs native logic instead of looping back into the override. Otherwise the
    // normal entry is used.
    bool ret = SwigDerivedClassHasMethod("isUrlAcceptable", swigMethodTypes0) ? tonopahclientcsharpPINVOKE.IAddOnAssistant_isUrlAcceptableSwigExplicitIAddOnAssistant(swigCPtr, masterUrl, AddOnPayload.getCPtr(payload)) : tonopahclientcsharpPINVOKE.IAddOnAssistant_isUrlAcceptable(swigCPtr, masterUrl, AddOnPayload.getCPtr(payload));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isApiCompatible(AddOnPayload payload) {
    bool ret = SwigDerivedClassHasMethod("isApiCompatible", swigMethodTypes1) ? tonopahclientcsharpPINVOKE.IAddOnAssistant_isApiCompatibleSwigExplicitIAddOnAssistant(swigCPtr, AddOnPayload.getCPtr(payload)) : tonopahclientcsharpPINVOKE.IAddOnAssistant_isApiCompatible(swigCPtr, AddOnPayload.getCPtr(payload));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isAlreadyDownloaded(AddOnPayload payload) {
    bool ret = SwigDerivedClassHasMethod("isAlreadyDownloaded", swigMethodTypes2) ? tonopahclientcsharpPINVOKE.IAddOnAssistant_isAlreadyDownloadedSwigExplicitIAddOnAssistant(swigCPtr, AddOnPayload.getCPtr(payload)) : tonopahclientcsharpPINVOKE.IAddOnAssistant_isAlreadyDownloaded(swigCPtr, AddOnPayload.getCPtr(payload));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool downloadPayload(AddOnPayload payload, string zipDownloadFilename, DownloadManager manager) {
    // manager is passed as its native pointer, and null becomes a null pointer.
    bool ret = SwigDerivedClassHasMethod("downloadPayload", swigMethodTypes3) ? tonopahclientcsharpPINVOKE.IAddOnAssistant_downloadPayloadSwigExplicitIAddOnAssistant(swigCPtr, AddOnPayload.getCPtr(payload), zipDownloadFilename, DownloadManager.getCPtr(manager)) : tonopahclientcsharpPINVOKE.IAddOnAssistant_downloadPayload(swigCPtr, AddOnPayload.getCPtr(payload), zipDownloadFilename, DownloadManager.getCPtr(manager));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool unzip(string filename, string destinationDirectory) {
    bool ret = SwigDerivedClassHasMethod("unzip", swigMethodTypes4) ? tonopahclientcsharpPINVOKE.IAddOnAssistant_unzipSwigExplicitIAddOnAssistant(swigCPtr, filename, destinationDirectory) : tonopahclientcsharpPINVOKE.IAddOnAssistant_unzip(swigCPtr, filename, destinationDirectory);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Built from other's native object. A null other passes a null pointer, and any pending native
  /// exception is rethrown before callbacks are connected.
  /// </summary>
  public IAddOnAssistant(IAddOnAssistant other) : this(tonopahclientcsharpPINVOKE.new_IAddOnAssistant__SWIG_1(IAddOnAssistant.getCPtr(other)), true) {
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Callback signatures as native code invokes them: every argument is a raw pointer, strings
  /// included.
  /// </summary>
  public delegate bool SwigDelegateIAddOnAssistant_0(IntPtr masterUrl, IntPtr payload);
  public delegate bool SwigDelegateIAddOnAssistant_1(IntPtr payload);
  public delegate bool SwigDelegateIAddOnAssistant_2(IntPtr payload);
  public delegate bool SwigDelegateIAddOnAssistant_3(IntPtr payload, IntPtr zipDownloadFilename, IntPtr manager);
  public delegate bool SwigDelegateIAddOnAssistant_4(IntPtr filename, IntPtr destinationDirectory);

  /// <summary>
  /// Only overridden methods get a delegate. The rest are passed as null.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("isUrlAcceptable", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIAddOnAssistant_0(SwigDirectorisUrlAcceptable);
    if (SwigDerivedClassHasMethod("isApiCompatible", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIAddOnAssistant_1(SwigDirectorisApiCompatible);
    if (SwigDerivedClassHasMethod("isAlreadyDownloaded", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIAddOnAssistant_2(SwigDirectorisAlreadyDownloaded);
    if (SwigDerivedClassHasMethod("downloadPayload", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateIAddOnAssistant_3(SwigDirectordownloadPayload);
    if (SwigDerivedClassHasMethod("unzip", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateIAddOnAssistant_4(SwigDirectorunzip);
    // Passes all five delegates, null or not, in a fixed order that must match the native connect
    // entry.
    tonopahclientcsharpPINVOKE.IAddOnAssistant_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Finds the most derived public or non-public instance method with exactly these parameter
    // types.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // Example: if MyAssistant overrides unzip, the method found is declared on MyAssistant, a
    // subclass, so the result is true. If it does not, the method is declared on IAddOnAssistant
    // itself, which is not a subclass of itself, so the result is false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(IAddOnAssistant));
    return hasDerivedMethod;
  }

  private bool SwigDirectorisUrlAcceptable(IntPtr masterUrl, IntPtr payload) {
    // The payload is wrapped with ownership false, so disposing or finalizing that wrapper never
    // deletes the native payload. The URL helper takes ownership before conversion.
    return isUrlAcceptable(meldanix.MeldanixStringHelper.newMeldanixStringHelper(masterUrl, true).ToString(), new AddOnPayload(payload, false));
  }

  private bool SwigDirectorisApiCompatible(IntPtr payload) {
    return isApiCompatible(new AddOnPayload(payload, false));
  }

  private bool SwigDirectorisAlreadyDownloaded(IntPtr payload) {
    return isAlreadyDownloaded(new AddOnPayload(payload, false));
  }

  private bool SwigDirectordownloadPayload(IntPtr payload, IntPtr zipDownloadFilename, IntPtr manager) {
    // The native manager is wrapped without ownership, so disposing it inside the override leaves
    // the native object alive.
    return downloadPayload(new AddOnPayload(payload, false), meldanix.MeldanixStringHelper.newMeldanixStringHelper(zipDownloadFilename, true).ToString(), new DownloadManager(manager, false));
  }

  private bool SwigDirectorunzip(IntPtr filename, IntPtr destinationDirectory) {
    // Both strings are converted to managed text before the override sees them.
    return unzip(meldanix.MeldanixStringHelper.newMeldanixStringHelper(filename, true).ToString(), meldanix.MeldanixStringHelper.newMeldanixStringHelper(destinationDirectory, true).ToString());
  }

}

}
