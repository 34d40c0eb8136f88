/*
 * Holds the parameters of an Amazon S3 upload in a native object: target URL, object key, ACL,
 * content type, bucket, access key id, policy and signature. They can be set one at a time or
 * filled from policy XML with importPolicyXml, and each getter converts the stored native string
 * into a new managed string. Equality and the text form are computed natively.
 */
namespace tonopahclient {

using System;
using System.Runtime.InteropServices;

public class S3Settings : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal S3Settings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(S3Settings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~S3Settings() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when owned, then zeroes the handle so a second call does
  /// nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_S3Settings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public S3Settings() : this(tonopahclientcsharpPINVOKE.new_S3Settings(), true) {
  }

  /// <summary>
  /// Returns the native result flag. If native code raised an exception, it is rethrown instead, so
  /// no value is returned.
  /// </summary>
  public bool importPolicyXml(string xml) {
    bool ret = tonopahclientcsharpPINVOKE.S3Settings_importPolicyXml(swigCPtr, xml);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every setter checks for a pending native exception after the call, so a native failure to
  /// store a value surfaces as a managed exception.
  /// </summary>
  public void setUrl(string arg0) {
    tonopahclientcsharpPINVOKE.S3Settings_setUrl(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setKey(string arg0) {
    tonopahclientcsharpPINVOKE.S3Settings_setKey(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setAcl(string arg0) {
    tonopahclientcsharpPINVOKE.S3Settings_setAcl(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setContentType(string arg0) {
    tonopahclientcsharpPINVOKE.S3Settings_setContentType(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setBucket(string arg0) {
    tonopahclientcsharpPINVOKE.S3Settings_setBucket(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Stored natively like the other fields; the managed wrapper keeps no copy of its own.
  /// </summary>
  public void setAWSAccessKeyId(string arg0) {
    tonopahclientcsharpPINVOKE.S3Settings_setAWSAccessKeyId(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setPolicy(string arg0) {
    tonopahclientcsharpPINVOKE.S3Settings_setPolicy(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setSignature(string arg0) {
    tonopahclientcsharpPINVOKE.S3Settings_setSignature(swigCPtr, arg0);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The getters, unlike the setters, do not check for pending native exceptions.
  /// </summary>
  public string url() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.S3Settings_url(swigCPtr), true).ToString();
    return ret;
  }

  public string key() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.S3Settings_key(swigCPtr), true).ToString();
    return ret;
  }

  public string acl() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.S3Settings_acl(swigCPtr), true).ToString();
    return ret;
  }

  public string contentType() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.S3Settings_contentType(swigCPtr), true).ToString();
    return ret;
  }

  public string bucket() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.S3Settings_bucket(swigCPtr), true).ToString();
    return ret;
  }

  public string AWSAccessKeyId() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.S3Settings_AWSAccessKeyId(swigCPtr), true).ToString();
    return ret;
  }

  public string policy() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.S3Settings_policy(swigCPtr), true).ToString();
    return ret;
  }

  public string signature() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.S3Settings_signature(swigCPtr), true).ToString();
    return ret;
  }

  /// <summary>
  /// Compares the stored native values, not references. This is not an Equals override, so ==
  /// between two S3Settings still compares references.
  /// </summary>
  public bool operatorEquals(S3Settings rhs) {
    bool ret = tonopahclientcsharpPINVOKE.S3Settings_operatorEquals(swigCPtr, S3Settings.getCPtr(rhs));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A separate native call, not the negation of operatorEquals.
  /// </summary>
  public bool operatorNotEquals(S3Settings rhs) {
    bool ret = tonopahclientcsharpPINVOKE.S3Settings_operatorNotEquals(swigCPtr, S3Settings.getCPtr(rhs));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lowercase toString does not override object.ToString, so interpolating an S3Settings gives the
  /// type name rather than this text.
  /// </summary>
  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.S3Settings_toString(swigCPtr), true).ToString();
    return ret;
  }

}

}
