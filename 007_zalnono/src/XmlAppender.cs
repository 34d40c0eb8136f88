/*
 * Wraps a native XmlAppender object behind a HandleRef and forwards every call through
 * asapicsharpPINVOKE. Each public constructor creates the native object and hands its pointer to
 * the internal constructor with ownership set, so Dispose or the finalizer later deletes it. After
 * each native call, an exception that the native side recorded as pending is rethrown in managed
 * code before any result is returned. String results arrive as native string handles that
 * MeldanixStringHelper takes with ownership and turns into managed strings with ToString. Calls
 * made after Dispose pass a zero handle to the native side.
 */
namespace zalnono {

using System;
using System.Runtime.InteropServices;

public class XmlAppender : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call, so the finalizer
  /// cannot delete the native object while a call is running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; operatorAssign builds its results
  /// with false.
  /// </summary>
  protected bool swigCMemOwn;

  internal XmlAppender(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls get a null pointer instead of a
  /// NullReferenceException being thrown here.
  /// </summary>
  internal static HandleRef getCPtr(XmlAppender obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~XmlAppender() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object at most once: ownership is cleared before the delete and the handle
  /// is zeroed afterwards, so a second Dispose or the finalizer skips both steps; the lock
  /// serializes concurrent Dispose calls.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          asapicsharpPINVOKE.delete_XmlAppender(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so the finalizer never calls Dispose after an
      // explicit Dispose.
      GC.SuppressFinalize(this);
    }
  }

  public XmlAppender(string filterBase, string fileName, uint flushInterval) : this(asapicsharpPINVOKE.new_XmlAppender__SWIG_0(filterBase, fileName, flushInterval), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each shorter overload calls its own native constructor, so the omitted fileName and
  /// flushInterval values are chosen on the native side.
  /// </summary>
  public XmlAppender(string filterBase, string fileName) : this(asapicsharpPINVOKE.new_XmlAppender__SWIG_1(filterBase, fileName), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public XmlAppender(string filterBase) : this(asapicsharpPINVOKE.new_XmlAppender__SWIG_2(filterBase), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public XmlAppender() : this(asapicsharpPINVOKE.new_XmlAppender__SWIG_3(), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the stream's native pointer is passed; nothing here keeps the managed stream wrapper
  /// reachable once the constructor returns.
  /// </summary>
  public XmlAppender(SWIGTYPE_p_meldanix__OStream stream, string filterBase, uint flushInterval) : this(asapicsharpPINVOKE.new_XmlAppender__SWIG_4(SWIGTYPE_p_meldanix__OStream.getCPtr(stream), filterBase, flushInterval), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public XmlAppender(SWIGTYPE_p_meldanix__OStream stream, string filterBase) : this(asapicsharpPINVOKE.new_XmlAppender__SWIG_5(SWIGTYPE_p_meldanix__OStream.getCPtr(stream), filterBase), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public XmlAppender(SWIGTYPE_p_meldanix__OStream stream) : this(asapicsharpPINVOKE.new_XmlAppender__SWIG_6(SWIGTYPE_p_meldanix__OStream.getCPtr(stream)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a new, owned native object from rhs; a null rhs reaches the native side as a zero
  /// pointer through getCPtr.
  /// </summary>
  public XmlAppender(XmlAppender rhs) : this(asapicsharpPINVOKE.new_XmlAppender__SWIG_7(XmlAppender.getCPtr(rhs)), true) {
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Assigns rhs into this native object and wraps the returned pointer without ownership, so
  /// disposing the returned wrapper never deletes anything.
  /// </summary>
  public XmlAppender operatorAssign(XmlAppender rhs) {
    XmlAppender ret = new XmlAppender(asapicsharpPINVOKE.XmlAppender_operatorAssign(swigCPtr, XmlAppender.getCPtr(rhs)), false);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getContent() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.XmlAppender_getContent(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads and empties the collected content in one native call instead of calling getContent and
  /// then clear.
  /// </summary>
  public string getContentAndClear() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.XmlAppender_getContentAndClear(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void flush() {
    asapicsharpPINVOKE.XmlAppender_flush__SWIG_0(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void flush(SWIGTYPE_p_meldanix__OStream oStream) {
    asapicsharpPINVOKE.XmlAppender_flush__SWIG_1(swigCPtr, SWIGTYPE_p_meldanix__OStream.getCPtr(oStream));
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void clear() {
    asapicsharpPINVOKE.XmlAppender_clear(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getFilterBase() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(asapicsharpPINVOKE.XmlAppender_getFilterBase(swigCPtr), true).ToString();
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The interval comes back as an opaque native value rather than a uint, wrapped with the
  /// ownership flag set.
  /// </summary>
  public SWIGTYPE_p_meldanix__Uint32 getFlushInterval() {
    SWIGTYPE_p_meldanix__Uint32 ret = new SWIGTYPE_p_meldanix__Uint32(asapicsharpPINVOKE.XmlAppender_getFlushInterval(swigCPtr), true);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isEnabled(string name) {
    bool ret = asapicsharpPINVOKE.XmlAppender_isEnabled(swigCPtr, name);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void enable(string name, bool bEnabled) {
    asapicsharpPINVOKE.XmlAppender_enable__SWIG_0(swigCPtr, name, bEnabled);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Calls a separate native function, so the enabled state this overload applies is decided on the
  /// native side.
  /// </summary>
  public void enable(string name) {
    asapicsharpPINVOKE.XmlAppender_enable__SWIG_1(swigCPtr, name);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native result unchanged; a false result raises no exception here unless the native
  /// side also recorded one.
  /// </summary>
  public bool setSysinfoFilter(string path) {
    bool ret = asapicsharpPINVOKE.XmlAppender_setSysinfoFilter(swigCPtr, path);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void includeInternalProperties() {
    asapicsharpPINVOKE.XmlAppender_includeInternalProperties(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void clearInternalPropertyOverride() {
    asapicsharpPINVOKE.XmlAppender_clearInternalPropertyOverride(swigCPtr);
    if (asapicsharpPINVOKE.SWIGPendingException.Pending) throw asapicsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
