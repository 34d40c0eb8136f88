/*
 * Builds repair-advice XML text natively from a test result, always passing filterDir through
 * unchanged. Three overloads identify the test and device either by guid strings or by wrapped
 * objects, in different mixes. Each one hands native pointers across and converts the returned
 * native string into a managed string. A native exception raised during the build is rethrown as a
 * managed one after the conversion.
 */
namespace tonopahclient {

using System;
using System.Runtime.InteropServices;

public class RMAUtility : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RMAUtility(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RMAUtility obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RMAUtility() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when owned; later calls find a zero handle and do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_RMAUtility(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public RMAUtility() : this(tonopahclientcsharpPINVOKE.new_RMAUtility(), true) {
  }

  /// <summary>
  /// Test and device are both identified by guid strings; only the result is passed as a native
  /// object.
  /// </summary>
  public string getRMATipXml(string testGuid, zalnono.TestResult result, string deviceGuid, string filterDir) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.RMAUtility_getRMATipXml__SWIG_0(swigCPtr, testGuid, zalnono.TestResult.getCPtr(result), deviceGuid, filterDir), true).ToString();
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Test, result and device are all wrapped objects, and any null one is passed as a zero pointer.
  /// </summary>
  public string getRMATipXml(zalnono.Test test, zalnono.TestResult result, zalnono.Device device, string filterDir) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.RMAUtility_getRMATipXml__SWIG_1(swigCPtr, zalnono.Test.getCPtr(test), zalnono.TestResult.getCPtr(result), zalnono.Device.getCPtr(device), filterDir), true).ToString();
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A mixed form: the test is given by guid, but the device is a wrapped object.
  /// </summary>
  public string getRMATipXml(string testGuid, zalnono.TestResult result, zalnono.Device device, string filterDir) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.RMAUtility_getRMATipXml__SWIG_2(swigCPtr, testGuid, zalnono.TestResult.getCPtr(result), zalnono.Device.getCPtr(device), filterDir), true).ToString();
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
