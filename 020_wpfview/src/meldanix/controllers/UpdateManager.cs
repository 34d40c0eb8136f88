using meldanix.models.properties;

namespace meldanix.controllers
{
    /// <summary>
    /// The program's own updates: whether the user allows them (the same registry choice as the application-updates pane).
    /// </summary>
    public class UpdateManager
    {
        public bool UserAllowsUpdates
        {
            get { return RegistrySetting.USER_ALLOWS_AUTOMATIC_APPLICATION_UPDATES.BoolValue; }
            set { RegistrySetting.USER_ALLOWS_AUTOMATIC_APPLICATION_UPDATES.BoolValue = value; }
        }

        /// <summary>The help menu's text for checking for updates.</summary>
        public string DisplayUpdateText
        {
            get { return MeldanixLocalization.GetString("helpMenu.checkForUpdates"); }
        }

        /// <summary>Set while an update runs in the background; the help menu's update item is disabled then.</summary>
        public bool IsBackgroundUpdateInProgress { get; set; }
    }
}
