/*
 * Wraps a native key and value pair. Both accessors fetch a native string, convert it to a managed
 * string and check for a pending native error. The only public constructor copies another
 * KeyValue, so fresh pairs otherwise come from the native side through the internal constructor.
 */
namespace zalnono {
using System;
using System.Runtime.InteropServices;

public class KeyValue : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal KeyValue(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(KeyValue obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~KeyValue() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_KeyValue(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The native call returns a string object. MeldanixStringHelper is created over it with true, the
  /// ownership flag these wrappers use for objects they take over. The result is then converted
  /// with ToString, so the caller gets an independent managed string.
  /// </summary>
  public string key() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.KeyValue_key(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This accessor follows the same path as key(), so each call crosses into native code and
  /// allocates a new managed string.
  /// </summary>
  public string value() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.KeyValue_value(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The copy is a new native object owned by this wrapper, independent of other's lifetime.
  /// </summary>
  public KeyValue(KeyValue other) : this(asapicsharpPINVOKE.new_KeyValue(KeyValue.getCPtr(other)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
