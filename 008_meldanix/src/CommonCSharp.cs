/*
 * Hands both date-time wrappers' native pointers to the native equality call and wraps the
 * returned pointer as the result.
 */
using System;

namespace meldanix {
    public class CommonCSharp {
      internal static SWIGTYPE_p_Boolean operatorEquals(DateTime x, DateTime y) {
        SWIGTYPE_p_Boolean ret = new SWIGTYPE_p_Boolean(CommonCSharpPINVOKE.operatorEquals(DateTime.getCPtr(x), DateTime.getCPtr(y)), true);
        // Checked right after the native call, so a pending native error is thrown here and the
        // wrapped result is never returned.
        if (CommonCSharpPINVOKE.SWIGPendingException.Pending) throw CommonCSharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }
}
