/*
 * Holds settings for cutting upload data into packets: maximum packet size, an estimated
 * compression ratio, a compression retry factor, a maximum exception data size, and switches for
 * profiling and for saving packet files. Each setter writes straight into the native object and
 * each getter reads back from it, so nothing is cached on the managed side. Comparison and text
 * form are also computed natively.
 */
namespace tonopahclient {

using System;
using System.Runtime.InteropServices;

public class PacketizeSettings : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PacketizeSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PacketizeSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PacketizeSettings() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when owned, and zeroes the handle so repeated calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_PacketizeSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public PacketizeSettings() : this(tonopahclientcsharpPINVOKE.new_PacketizeSettings__SWIG_0(), true) {
  }

  /// <summary>
  /// record is an opaque wrapper whose pointer goes to native code unchanged; a null record is
  /// passed as a zero pointer.
  /// </summary>
  public PacketizeSettings(SWIGTYPE_p_meldanix__ArrayT_meldanix__CString_t record) : this(tonopahclientcsharpPINVOKE.new_PacketizeSettings__SWIG_1(SWIGTYPE_p_meldanix__ArrayT_meldanix__CString_t.getCPtr(record)), true) {
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unsigned, so a negative size cannot be expressed; the value goes to native code without a
  /// managed range check.
  /// </summary>
  public void setMaximumPacketSize(uint arg0) {
    tonopahclientcsharpPINVOKE.PacketizeSettings_setMaximumPacketSize(swigCPtr, arg0);
  }

  /// <summary>
  /// Passed to native code as given, with no managed check on the range.
  /// </summary>
  public void setCompressionRatioEstimate(double arg0) {
    tonopahclientcsharpPINVOKE.PacketizeSettings_setCompressionRatioEstimate(swigCPtr, arg0);
  }

  public void setCompressionRetryFactor(double arg0) {
    tonopahclientcsharpPINVOKE.PacketizeSettings_setCompressionRetryFactor(swigCPtr, arg0);
  }

  public void setMaxExceptionDataSize(uint arg0) {
    tonopahclientcsharpPINVOKE.PacketizeSettings_setMaxExceptionDataSize(swigCPtr, arg0);
  }

  public void setEnableProfiling(bool arg0) {
    tonopahclientcsharpPINVOKE.PacketizeSettings_setEnableProfiling(swigCPtr, arg0);
  }

  public void setSavePacketFile(bool arg0) {
    tonopahclientcsharpPINVOKE.PacketizeSettings_setSavePacketFile(swigCPtr, arg0);
  }

  /// <summary>
  /// Read from the native object on every call, so it reflects the latest setter.
  /// </summary>
  public uint maximumPacketSize() {
    uint ret = tonopahclientcsharpPINVOKE.PacketizeSettings_maximumPacketSize(swigCPtr);
    return ret;
  }

  public double compressionRatioEstimate() {
    double ret = tonopahclientcsharpPINVOKE.PacketizeSettings_compressionRatioEstimate(swigCPtr);
    return ret;
  }

  public double compressionRetryFactor() {
    double ret = tonopahclientcsharpPINVOKE.PacketizeSettings_compressionRetryFactor(swigCPtr);
    return ret;
  }

  public uint maxExceptionDataSize() {
    uint ret = tonopahclientcsharpPINVOKE.PacketizeSettings_maxExceptionDataSize(swigCPtr);
    return ret;
  }

  public bool enableProfiling() {
    bool ret = tonopahclientcsharpPINVOKE.PacketizeSettings_enableProfiling(swigCPtr);
    return ret;
  }

  public bool savePacketFile() {
    bool ret = tonopahclientcsharpPINVOKE.PacketizeSettings_savePacketFile(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Compares native field values, not references, and a null rhs becomes a zero pointer. It does
  /// not override Equals, so == on two wrappers still compares references.
  /// </summary>
  public bool operatorEquals(PacketizeSettings rhs) {
    bool ret = tonopahclientcsharpPINVOKE.PacketizeSettings_operatorEquals(swigCPtr, PacketizeSettings.getCPtr(rhs));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A separate native call rather than the negation of operatorEquals.
  /// </summary>
  public bool operatorNotEquals(PacketizeSettings rhs) {
    bool ret = tonopahclientcsharpPINVOKE.PacketizeSettings_operatorNotEquals(swigCPtr, PacketizeSettings.getCPtr(rhs));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Named toString, so it does not override object.ToString; string interpolation and Console
  /// output of a PacketizeSettings use the default type name instead of this text.
  /// </summary>
  public string toString() {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.PacketizeSettings_toString(swigCPtr), true).ToString();
    return ret;
  }

  /// <summary>
  /// Copy constructor: the native object is copied, and the new wrapper owns the copy.
  /// </summary>
  public PacketizeSettings(PacketizeSettings other) : this(tonopahclientcsharpPINVOKE.new_PacketizeSettings__SWIG_2(PacketizeSettings.getCPtr(other)), true) {
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
