/*
 * Carries progress reports from the native engine to managed code. Overriding ReceiveData in a
 * subclass makes the constructor hand native code a delegate that delivers ProgressObserverData to
 * that override.
 */
namespace libDiskScanner {

using System;
using System.Runtime.InteropServices;

public class NamedProgresssObserver : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal NamedProgresssObserver(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(NamedProgresssObserver obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~NamedProgresssObserver() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DiskScannerCSharpPINVOKE.delete_NamedProgresssObserver(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public NamedProgresssObserver() : this(DiskScannerCSharpPINVOKE.new_NamedProgresssObserver(), true) {
    SwigDirectorConnect();
  }

  public virtual void ReceiveData(ProgressObserverData data) {
    DiskScannerCSharpPINVOKE.NamedProgresssObserver_ReceiveData(swigCPtr, ProgressObserverData.getCPtr(data));
  }

  public delegate void SwigDelegateNamedProgresssObserver_0(IntPtr data);
  /// <summary>
  /// A field keeps this delegate alive for the observer's lifetime, because native code holds only
  /// a raw function pointer to it.
  /// </summary>
  private SwigDelegateNamedProgresssObserver_0 swigDelegate0;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("ReceiveData", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateNamedProgresssObserver_0(SwigDirectorReceiveData);
    // Without an override, swigDelegate0 stays null, and null is what native code receives.
    DiskScannerCSharpPINVOKE.NamedProgresssObserver_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Reflection finds ReceiveData(ProgressObserverData) on the runtime type; a result declared by
    // the base class itself gives false.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(NamedProgresssObserver));
    return hasDerivedMethod;
  }

  private void SwigDirectorReceiveData(IntPtr data) {
    // A zero pointer becomes null. Any other pointer is wrapped with ownership false, so the
    // wrapper never deletes the report.
    ReceiveData((data == IntPtr.Zero) ? null : new ProgressObserverData(data, false));
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(ProgressObserverData) };
}

}
