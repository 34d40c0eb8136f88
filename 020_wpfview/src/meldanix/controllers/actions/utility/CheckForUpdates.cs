using meldanix.models.properties;
using PelviMex;

namespace meldanix.controllers.actions.utility
{
    /// <summary>
    /// Checks whether an update of the program is available and tells the user. The check downloads, so the privacy
    /// handler asks the user's consent first; without it, the cancel delegate runs instead.
    /// </summary>
    public class CheckForUpdates : CreateBRDAndLaunchAction
    {
        public CheckForUpdates(ILaunchWebpagePrivacyConsentHandler privacyHandler)
            : this(privacyHandler, null)
        {
        }

        public CheckForUpdates(ILaunchWebpagePrivacyConsentHandler privacyHandler, ExecuteOperationDelegate onUpdateCancelled)
            : base(privacyHandler, onUpdateCancelled, ReportUpdate, "download")
        {
        }

        private static void ReportUpdate()
        {
            string message = MeldanixLocalization.GetString(Core.Instance.Application.IsUpdateAvailable ? "update.available" : "update.none");
            MainController.Instance.ViewController.ShowMessageBox(message, MeldanixLocalization.GetString("title"));
        }
    }
}
