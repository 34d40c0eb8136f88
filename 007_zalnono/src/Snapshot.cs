/*
 * Wraps a native snapshot that exposes a list of devices, a timestamp and a locale, and that
 * native calls can save or remove. Both public constructors create a native object that this
 * wrapper owns: one starts empty and the other copies another snapshot. Every method forwards the
 * handle and then rethrows any pending native error. The objects returned by deviceAtIndex,
 * timeStamp and locale are built with true, the flag that Snapshot's own constructors use to mark
 * ownership.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class Snapshot : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Snapshot(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Snapshot obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Snapshot() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_Snapshot(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Passes the new native object and true to the internal constructor, so Dispose on this wrapper
  /// deletes it.
  /// </summary>
  public Snapshot() : this(asapicsharpPINVOKE.new_Snapshot__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint deviceCount() {
    uint ret = asapicsharpPINVOKE.Snapshot_deviceCount(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Here a zero pointer yields null. The pending-error check runs before wrapping, so no Device is
  /// built when the native call failed.
  /// </summary>
  public Device deviceAtIndex(uint index) {
    IntPtr cPtr = asapicsharpPINVOKE.Snapshot_deviceAtIndex(swigCPtr, index);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Device(cPtr, true);
  }

  public DateTime timeStamp() {
    // Because DateTime is built from a native pointer, it resolves to a type in this namespace
    // rather than to System.DateTime; C# searches the enclosing namespace before types imported by
    // using.
    DateTime ret = new DateTime(asapicsharpPINVOKE.Snapshot_timeStamp(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ZalnonoLocale locale() {
    ZalnonoLocale ret = new ZalnonoLocale(asapicsharpPINVOKE.Snapshot_locale(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void save() {
    asapicsharpPINVOKE.Snapshot_save(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void remove() {
    asapicsharpPINVOKE.Snapshot_remove(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.Snapshot_toString(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null other sends a zero pointer to the native copy constructor.
  /// </summary>
  public Snapshot(Snapshot other) : this(asapicsharpPINVOKE.new_Snapshot__SWIG_1(Snapshot.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
