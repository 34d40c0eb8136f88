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
    }
}
