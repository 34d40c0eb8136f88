/*
 * Wraps a native set of key-value log entries so managed code can count, index, append, look up
 * and update entries by key name. Each call passes the held handle to datastorecsharpPINVOKE and
 * then rethrows any native error left pending, so a failure appears as a managed exception right
 * after that call. Objects returned by get and operatorAssign never own native memory.
 */
namespace Meldanix.DataStore {
  using System;
  using System.Runtime.InteropServices;
  
  public class LogKeyValueSet : IDisposable {
    /// <summary>
    /// HandleRef keeps this wrapper reachable during each native call, so the finalizer cannot free
    /// the set while a call is still using it.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// When true, Dispose deletes the native set. The flag is cleared before the delete so that a
    /// second Dispose never deletes twice.
    /// </summary>
    protected bool swigCMemOwn;

    internal LogKeyValueSet(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null set becomes a zero handle, so native code receives a null pointer instead of a
    /// NullReferenceException being raised here.
    /// </summary>
    internal static HandleRef getCPtr(LogKeyValueSet obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~LogKeyValueSet() {
      Dispose();
    }

    public virtual void Dispose() {
      // The lock keeps an explicit Dispose and the finalizer from running together. Once the
      // handle is zeroed, later calls only suppress finalization.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            datastorecsharpPINVOKE.delete_LogKeyValueSet(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public LogKeyValueSet() : this(datastorecsharpPINVOKE.new_LogKeyValueSet__SWIG_0(), true) {
      if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Builds a new native set from rhs, owned by this wrapper. A null rhs is passed on as a zero
    /// handle.
    /// </summary>
    public LogKeyValueSet(LogKeyValueSet rhs) : this(datastorecsharpPINVOKE.new_LogKeyValueSet__SWIG_1(LogKeyValueSet.getCPtr(rhs)), true) {
      if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public LogKeyValueSet operatorAssign(LogKeyValueSet rhs) {
      // The result is marked non-owning, so disposing it frees nothing.
      LogKeyValueSet ret = new LogKeyValueSet(datastorecsharpPINVOKE.LogKeyValueSet_operatorAssign(swigCPtr, LogKeyValueSet.getCPtr(rhs)), false);
      if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint size() {
      uint ret = datastorecsharpPINVOKE.LogKeyValueSet_size(swigCPtr);
      if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public LogKeyValue get(uint index) {
      LogKeyValue ret = new LogKeyValue(datastorecsharpPINVOKE.LogKeyValueSet_get__SWIG_0(swigCPtr, index), false);
      if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool append(LogKeyValue keyValuePair) {
      bool ret = datastorecsharpPINVOKE.LogKeyValueSet_append(swigCPtr, LogKeyValue.getCPtr(keyValuePair));
      if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The looked-up value is written into the supplied string reference, and the bool result is
    /// returned as is.
    /// </summary>
    public bool getKeyValue(string keyName, meldanix.MeldanixStringReference value) {
      bool ret = datastorecsharpPINVOKE.LogKeyValueSet_getKeyValue(swigCPtr, keyName, meldanix.MeldanixStringReference.getNativePtr(value));
      if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool updateKeyValue(string keyName, string value) {
      bool ret = datastorecsharpPINVOKE.LogKeyValueSet_updateKeyValue(swigCPtr, keyName, value);
      if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
