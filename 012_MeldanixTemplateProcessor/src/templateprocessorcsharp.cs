/*
 * Merges template text with a context through native calls and turns the native result into a
 * managed string.
 */
namespace Meldanix.TemplateProcessor {
public class templateprocessorcsharp {
  public static string buildOutput(string input, ContextBase context) {
    // The helper wraps the native result with its flag set to true, and a pending native error is
    // rethrown only after ToString has run.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(templateprocessorcsharpPINVOKE.buildOutput__SWIG_0(input, ContextBase.getCPtr(context)), true).ToString();
    if (templateprocessorcsharpPINVOKE.SWIGPendingException.Pending) throw templateprocessorcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string buildOutput(string input, ContextBase context, meldanix.MeldanixStringReference errorOutput) {
    // errorOutput reaches native code through its native pointer rather than a HandleRef.
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(templateprocessorcsharpPINVOKE.buildOutput__SWIG_1(input, ContextBase.getCPtr(context), meldanix.MeldanixStringReference.getNativePtr(errorOutput)), true).ToString();
    if (templateprocessorcsharpPINVOKE.SWIGPendingException.Pending) throw templateprocessorcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
