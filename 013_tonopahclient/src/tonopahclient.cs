/*
 * Wraps native objects in managed classes that each hold a HandleRef to a native instance. The
 * opaque pointer types only carry an address. SysHelper, TargetingEvaluator, TimeStamp and
 * TonopahClient create their native object in a public constructor and forward every method to
 * tonopahclientcsharpPINVOKE. They delete that object on Dispose or finalization when they own it.
 * After most native calls the wrappers check SWIGPendingException and rethrow what the native side
 * recorded, so native failures reach callers as managed exceptions.
 */
namespace tonopahclient {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque handle to a native string array with no public members; only code in this assembly can
/// build one from a raw address or read it back through getCPtr.
/// </summary>
public class SWIGTYPE_p_meldanix__ArrayT_meldanix__CString_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// The second parameter is ignored. HandleRef ties the address to this wrapper, so the garbage
  /// collector cannot reclaim the wrapper while a platform call that received its handle is still
  /// running.
  /// </summary>
  internal SWIGTYPE_p_meldanix__ArrayT_meldanix__CString_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets derived classes exist without a native object; getCPtr then hands native code the zero
  /// handle set here.
  /// </summary>
  protected SWIGTYPE_p_meldanix__ArrayT_meldanix__CString_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null wrapper maps to a zero address instead of throwing, so the native function receives a
  /// null pointer and decides how to treat it.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__ArrayT_meldanix__CString_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace tonopahclient {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Same opaque-handle pattern, here for a native byte buffer; there is no ownership flag or
/// Dispose, so nothing in this class frees the native memory.
/// </summary>
public class SWIGTYPE_p_meldanix__ByteBuffer {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__ByteBuffer(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__ByteBuffer() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__ByteBuffer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace tonopahclient {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque native date-time handle; TimeStamp accepts one in a constructor, where a null argument
/// becomes a zero address through getCPtr.
/// </summary>
public class SWIGTYPE_p_meldanix__DateTime {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__DateTime(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__DateTime() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__DateTime obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace tonopahclient {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque handle to a native unsigned integer; like the other opaque types it never frees what it
/// points to.
/// </summary>
public class SWIGTYPE_p_meldanix__Uint32 {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__Uint32(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__Uint32() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__Uint32 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace tonopahclient {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque handle to a native XML document, following the same address-only pattern.
/// </summary>
public class SWIGTYPE_p_meldanix__XmlDocument {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__XmlDocument(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__XmlDocument() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__XmlDocument obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace tonopahclient {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque handle to a native XML element, following the same address-only pattern.
/// </summary>
public class SWIGTYPE_p_meldanix__XmlElement {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_meldanix__XmlElement(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_meldanix__XmlElement() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_meldanix__XmlElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace tonopahclient {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque handle to a native byte pointer, following the same address-only pattern.
/// </summary>
public class SWIGTYPE_p_unsigned_char {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_unsigned_char(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_unsigned_char() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_unsigned_char obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
namespace tonopahclient {
using System;
using System.Runtime.InteropServices;

public class SysHelper : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper owns the native object; Dispose deletes the native object only in
  /// that case.
  /// </summary>
  protected bool swigCMemOwn;

  internal SysHelper(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SysHelper obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Calls Dispose if the caller never did, so an owned native object is still freed; Dispose
  /// suppresses this finalizer once it has run.
  /// </summary>
  ~SysHelper() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps concurrent Dispose calls from both reaching the delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a repeated Dispose can never delete the same
          // native object twice.
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_SysHelper(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls no-ops; methods called after this pass a
        // zero address to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The public constructor always takes ownership, so Dispose or the finalizer deletes the native
  /// object it creates.
  /// </summary>
  public SysHelper() : this(tonopahclientcsharpPINVOKE.new_SysHelper(), true) {
  }

  public string getSystemXml(string filterFileName, uint fromTime, uint toTime) {
    // The native string result is wrapped by MeldanixStringHelper and turned into a managed string by
    // ToString. That happens before the pending-exception check, so a recorded native exception is
    // thrown only after the conversion.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.SysHelper_getSystemXml__SWIG_0(swigCPtr, filterFileName, fromTime, toTime), true).ToString();
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each overload calls its own native entry point, so the time range used when an argument is
  /// omitted is chosen natively.
  /// </summary>
  public string getSystemXml(string filterFileName, uint fromTime) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.SysHelper_getSystemXml__SWIG_1(swigCPtr, filterFileName, fromTime), true).ToString();
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getSystemXml(string filterFileName) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.SysHelper_getSystemXml__SWIG_2(swigCPtr, filterFileName), true).ToString();
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
namespace tonopahclient {
using System;
using System.Runtime.InteropServices;

public class TargetingEvaluator : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TargetingEvaluator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TargetingEvaluator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TargetingEvaluator() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_TargetingEvaluator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A null provider reaches native code as a zero address through ICustomPropertyProvider.getCPtr;
  /// the other constructor omits the provider argument entirely.
  /// </summary>
  public TargetingEvaluator(bool waitForEnumerationIfNeeded, ICustomPropertyProvider pProvider) : this(tonopahclientcsharpPINVOKE.new_TargetingEvaluator__SWIG_0(waitForEnumerationIfNeeded, ICustomPropertyProvider.getCPtr(pProvider)), true) {
  }

  public TargetingEvaluator(bool waitForEnumerationIfNeeded) : this(tonopahclientcsharpPINVOKE.new_TargetingEvaluator__SWIG_1(waitForEnumerationIfNeeded), true) {
  }

  public TargetingState evaluateXML(string targetingXMLSnippet) {
    // The native integer result is cast straight to TargetingState, so a value with no matching
    // member still comes back as that number.
    TargetingState ret = (TargetingState)tonopahclientcsharpPINVOKE.TargetingEvaluator_evaluateXML__SWIG_0(swigCPtr, targetingXMLSnippet);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TargetingState evaluateXML(string targetingXMLSnippet, meldanix.MeldanixStringReference resultLog) {
    // Differs from the one-argument overload only in also passing resultLog's native pointer,
    // obtained through getNativePtr; the result is cast the same way.
    TargetingState ret = (TargetingState)tonopahclientcsharpPINVOKE.TargetingEvaluator_evaluateXML__SWIG_1(swigCPtr, targetingXMLSnippet, meldanix.MeldanixStringReference.getNativePtr(resultLog));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A false result is returned as is; only a pending native exception becomes a managed exception.
  /// </summary>
  public bool loadSmbiosTable(string smbiosBinPath) {
    bool ret = tonopahclientcsharpPINVOKE.TargetingEvaluator_loadSmbiosTable(swigCPtr, smbiosBinPath);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
namespace tonopahclient {
using System;
using System.Runtime.InteropServices;

public class TimeStamp : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TimeStamp(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TimeStamp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TimeStamp() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_TimeStamp(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Every public constructor chains to the internal one with ownership true, so each TimeStamp
  /// created this way deletes its native object when disposed.
  /// </summary>
  public TimeStamp() : this(tonopahclientcsharpPINVOKE.new_TimeStamp__SWIG_0(), true) {
  }

  public TimeStamp(long unixTimeStamp) : this(tonopahclientcsharpPINVOKE.new_TimeStamp__SWIG_1(unixTimeStamp), true) {
  }

  /// <summary>
  /// The native object is created and wrapped first; the pending-exception check runs afterwards,
  /// in the constructor body.
  /// </summary>
  public TimeStamp(SWIGTYPE_p_meldanix__DateTime dateTime) : this(tonopahclientcsharpPINVOKE.new_TimeStamp__SWIG_2(SWIGTYPE_p_meldanix__DateTime.getCPtr(dateTime)), true) {
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This method, getUnixTimeStamp, toLocalTime and the static factories skip the pending-exception
  /// check, so they never rethrow a native exception.
  /// </summary>
  public bool isInitialized() {
    bool ret = tonopahclientcsharpPINVOKE.TimeStamp_isInitialized(swigCPtr);
    return ret;
  }

  public bool operatorEquals(TimeStamp rhs) {
    // rhs goes through getCPtr, so a null rhs reaches native code as a zero address; the
    // comparison is made natively, not on the managed references.
    bool ret = tonopahclientcsharpPINVOKE.TimeStamp_operatorEquals(swigCPtr, TimeStamp.getCPtr(rhs));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool operatorNotEquals(TimeStamp rhs) {
    bool ret = tonopahclientcsharpPINVOKE.TimeStamp_operatorNotEquals(swigCPtr, TimeStamp.getCPtr(rhs));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TimeStamp getCurrentTimeStamp() {
    // The native call returns a new object, and wrapping it with ownership true makes the caller
    // responsible for disposing it.
    TimeStamp ret = new TimeStamp(tonopahclientcsharpPINVOKE.TimeStamp_getCurrentTimeStamp(), true);
    return ret;
  }

  public static TimeStamp getCurrentUTCTimeStamp() {
    TimeStamp ret = new TimeStamp(tonopahclientcsharpPINVOKE.TimeStamp_getCurrentUTCTimeStamp(), true);
    return ret;
  }

  public TimeStamp toLocalTime() {
    // The result is a separate owned wrapper; disposing it does not dispose this one.
    TimeStamp ret = new TimeStamp(tonopahclientcsharpPINVOKE.TimeStamp_toLocalTime(swigCPtr), true);
    return ret;
  }

  public long getUnixTimeStamp() {
    long ret = tonopahclientcsharpPINVOKE.TimeStamp_getUnixTimeStamp(swigCPtr);
    return ret;
  }

  public static TimeStamp fromUnixTimeStamp(long unixTimeStamp) {
    // Unlike the long constructor, this goes through a static native factory, but the returned
    // wrapper is owned in the same way.
    TimeStamp ret = new TimeStamp(tonopahclientcsharpPINVOKE.TimeStamp_fromUnixTimeStamp(unixTimeStamp), true);
    return ret;
  }

  /// <summary>
  /// Builds a new native object from other's pointer; the new wrapper owns and deletes that object
  /// without affecting other's ownership.
  /// </summary>
  public TimeStamp(TimeStamp other) : this(tonopahclientcsharpPINVOKE.new_TimeStamp__SWIG_3(TimeStamp.getCPtr(other)), true) {
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
namespace tonopahclient {
using System;
using System.Runtime.InteropServices;

public class TonopahClient : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TonopahClient(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TonopahClient obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TonopahClient() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_TonopahClient(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Always owns its native client, so it must be disposed or left to the finalizer to free it.
  /// </summary>
  public TonopahClient() : this(tonopahclientcsharpPINVOKE.new_TonopahClient(), true) {
  }

  /// <summary>
  /// The boolean is the native outcome for the key. value is passed as its native pointer through
  /// getNativePtr rather than as a managed string.
  /// </summary>
  public bool getSetting(string key, meldanix.MeldanixStringReference value) {
    bool ret = tonopahclientcsharpPINVOKE.TonopahClient_getSetting(swigCPtr, key, meldanix.MeldanixStringReference.getNativePtr(value));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
namespace tonopahclient {

/// <summary>
/// Declares no members, so it holds no native state and has only its implicit default constructor.
/// </summary>
public class tonopahclientcsharp {
}

}
