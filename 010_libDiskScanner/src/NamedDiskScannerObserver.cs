/*
 * Lets managed code receive scan results from the native engine. A subclass overrides ReceiveData,
 * and the constructor registers a delegate that routes native calls to that override as
 * DiskScannerObserverData. Without an override, a null delegate is passed to native code.
 */
namespace libDiskScanner {

using System;
using System.Runtime.InteropServices;

public class NamedDiskScannerObserver : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal NamedDiskScannerObserver(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(NamedDiskScannerObserver obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~NamedDiskScannerObserver() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DiskScannerCSharpPINVOKE.delete_NamedDiskScannerObserver(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public NamedDiskScannerObserver() : this(DiskScannerCSharpPINVOKE.new_NamedDiskScannerObserver(), true) {
    SwigDirectorConnect();
  }

  public virtual void ReceiveData(DiskScannerObserverData data) {
    DiskScannerCSharpPINVOKE.NamedDiskScannerObserver_ReceiveData(swigCPtr, DiskScannerObserverData.getCPtr(data));
  }

  public delegate void SwigDelegateNamedDiskScannerObserver_0(IntPtr data);
  /// <summary>
  /// Kept in a field so the delegate stays reachable as long as this observer. Native code holds
  /// only a function pointer, which the garbage collector cannot see.
  /// </summary>
  private SwigDelegateNamedDiskScannerObserver_0 swigDelegate0;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("ReceiveData", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateNamedDiskScannerObserver_0(SwigDirectorReceiveData);
    DiskScannerCSharpPINVOKE.NamedDiskScannerObserver_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Looks up ReceiveData with the exact parameter types on the runtime type. It counts as
    // overridden only when a subclass declares it, so the base class alone returns false.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(NamedDiskScannerObserver));
    return hasDerivedMethod;
  }

  private void SwigDirectorReceiveData(IntPtr data) {
    // Incoming data is wrapped without ownership, so disposing or finalizing it never deletes the
    // record. A zero pointer arrives as null.
    ReceiveData((data == IntPtr.Zero) ? null : new DiskScannerObserverData(data, false));
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(DiskScannerObserverData) };
}

}
