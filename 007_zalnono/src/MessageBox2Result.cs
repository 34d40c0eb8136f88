/*
 * Wraps a native message-box result whose return value and input text are set from managed code.
 * Each accessor forwards to asapicsharpPINVOKE and rethrows any pending native exception. Both
 * public constructors create and own a new native result, either empty or copied from another
 * result. Dispose and the finalizer delete that result at most once.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class MessageBox2Result : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MessageBox2Result(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MessageBox2Result obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MessageBox2Result() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_MessageBox2Result(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public MessageBox2Result() : this(asapicsharpPINVOKE.new_MessageBox2Result__SWIG_0(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null source is passed to the native copy as a zero handle.
  /// </summary>
  public MessageBox2Result(MessageBox2Result src) : this(asapicsharpPINVOKE.new_MessageBox2Result__SWIG_1(MessageBox2Result.getCPtr(src)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public MessageBox2_Returns returnValue {
    set {
      // Stored natively as an int. The getter casts it back without checking that the value names
      // a MessageBox2_Returns member.
      asapicsharpPINVOKE.MessageBox2Result_returnValue_set(swigCPtr, (int)value);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      MessageBox2_Returns ret = (MessageBox2_Returns)asapicsharpPINVOKE.MessageBox2Result_returnValue_get(swigCPtr);
      if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The managed string is passed unchanged to the native call.
  /// </summary>
  public void setInput(string input) {
    asapicsharpPINVOKE.MessageBox2Result_setInput(swigCPtr, input);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
