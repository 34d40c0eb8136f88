/*
 * Wraps a native date equality check, returning its boolean pointer as an owned wrapper.
 */
using System;


namespace meldanix {
public class CSharpcommon {
  public static SWIGTYPE_p_Boolean operatorEquals(DateTime x, DateTime y) {
    SWIGTYPE_p_Boolean ret = new SWIGTYPE_p_Boolean(CSharpcommonPINVOKE.operatorEquals(DateTime.getCPtr(x), DateTime.getCPtr(y)), true);
    // Native-side errors are rethrown here, after the result has already been wrapped.
    if (CSharpcommonPINVOKE.SWIGPendingException.Pending) throw CSharpcommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
