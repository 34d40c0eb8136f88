/*
 * Exposes module-level native calls: a help search launcher that rethrows native errors, and a
 * constant read once from the library.
 */
namespace meldanix {
public class oswindowscsharp {
  public static bool LaunchVistaHelp(string searchKey) {
    bool ret = oswindowscsharpPINVOKE.LaunchVistaHelp(searchKey);
    if (oswindowscsharpPINVOKE.SWIGPendingException.Pending) throw oswindowscsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public readonly static int MELDANIX_MAX_PRINTABLE_CHAR = oswindowscsharpPINVOKE.MELDANIX_MAX_PRINTABLE_CHAR_get();
}

}
