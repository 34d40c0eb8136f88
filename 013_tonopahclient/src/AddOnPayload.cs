/*
 * Wraps one native add-on package record: string fields for uuid, type, state, content directory,
 * api, hash hex, url, targeting XML and targeting log, plus a TargetingState. Setters pass a
 * string into native code and rethrow any pending native exception. Getters convert the native
 * string result through meldanix.MeldanixStringHelper and skip that check. A payload either owns its native
 * record or, when created by AddOnPayloadList.get, wraps a pointer it does not own, and then
 * Dispose never deletes it.
 */
namespace tonopahclient {

using System;
using System.Runtime.InteropServices;

public class AddOnPayload : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// False for payloads that come from AddOnPayloadList.get, so their Dispose only drops the
  /// pointer.
  /// </summary>
  protected bool swigCMemOwn;

  internal AddOnPayload(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AddOnPayload obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AddOnPayload() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_AddOnPayload(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public AddOnPayload() : this(tonopahclientcsharpPINVOKE.new_AddOnPayload__SWIG_0(), true) {
  }

  public void clear() {
    // The native record is reset in place. This wrapper keeps the same pointer and the same
    // ownership.
    tonopahclientcsharpPINVOKE.AddOnPayload_clear(swigCPtr);
  }

  public void setUuid(string arg0) {
    tonopahclientcsharpPINVOKE.AddOnPayload_setUuid(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setType(string arg0) {
    tonopahclientcsharpPINVOKE.AddOnPayload_setType(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setState(string arg0) {
    tonopahclientcsharpPINVOKE.AddOnPayload_setState(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setContentDirectory(string arg0) {
    tonopahclientcsharpPINVOKE.AddOnPayload_setContentDirectory(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setApi(string arg0) {
    tonopahclientcsharpPINVOKE.AddOnPayload_setApi(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setHashHex(string arg0) {
    // The hash goes to native code as the hex string given, and C# does no format check on it.
    tonopahclientcsharpPINVOKE.AddOnPayload_setHashHex(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setUrl(string arg0) {
    tonopahclientcsharpPINVOKE.AddOnPayload_setUrl(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setTargetingXML(string arg0) {
    // Targeting XML and the targeting log travel as plain strings, and this wrapper does no
    // parsing or evaluation of them.
    tonopahclientcsharpPINVOKE.AddOnPayload_setTargetingXML(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setTargetingLog(string arg0) {
    tonopahclientcsharpPINVOKE.AddOnPayload_setTargetingLog(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public TargetingState setTargetingState(TargetingState arg0) {
    // The enum crosses as an int both ways. The returned int is cast back with no range check, so
    // any int from native code becomes a TargetingState, even one with no named member.
    TargetingState ret = (TargetingState)tonopahclientcsharpPINVOKE.AddOnPayload_setTargetingState(swigCPtr, (int)arg0);
    return ret;
  }

  public string uuid() {
    // Each getter hands the native string to meldanix.MeldanixStringHelper with true and converts it by
    // ToString, with no pending-exception check.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.AddOnPayload_uuid(swigCPtr), true).ToString();
    return ret;
  }

  public string type() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.AddOnPayload_type(swigCPtr), true).ToString();
    return ret;
  }

  public string state() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.AddOnPayload_state(swigCPtr), true).ToString();
    return ret;
  }

  public string contentDirectory() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.AddOnPayload_contentDirectory(swigCPtr), true).ToString();
    return ret;
  }

  public string api() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.AddOnPayload_api(swigCPtr), true).ToString();
    return ret;
  }

  public string hashHex() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.AddOnPayload_hashHex(swigCPtr), true).ToString();
    return ret;
  }

  public string url() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.AddOnPayload_url(swigCPtr), true).ToString();
    return ret;
  }

  public string targetingXML() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.AddOnPayload_targetingXML(swigCPtr), true).ToString();
    return ret;
  }

  public string targetingLog() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.AddOnPayload_targetingLog(swigCPtr), true).ToString();
    return ret;
  }

  public TargetingState targetingState() {
    // Cast from int with no range check, as in setTargetingState.
    TargetingState ret = (TargetingState)tonopahclientcsharpPINVOKE.AddOnPayload_targetingState(swigCPtr);
    return ret;
  }

  public string toString() {
    // This lower-case toString is a native call and does not override object.ToString, so string
    // concatenation still shows the type name.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.AddOnPayload_toString(swigCPtr), true).ToString();
    return ret;
  }

  /// <summary>
  /// Builds a native record from other's pointer, owned by this wrapper. A null other passes a zero
  /// pointer.
  /// </summary>
  public AddOnPayload(AddOnPayload other) : this(tonopahclientcsharpPINVOKE.new_AddOnPayload__SWIG_1(AddOnPayload.getCPtr(other)), true) {
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
