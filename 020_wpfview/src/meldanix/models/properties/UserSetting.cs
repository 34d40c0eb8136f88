namespace meldanix.models.properties
{
    /// <summary>
    /// A choice the user made in a dialog, kept like the other per-user settings in the registry.
    /// </summary>
    public class UserSetting : RegistrySetting
    {
        public static readonly UserSetting INTERNETACCESS_PROMPT_DO_NOT_SHOW_AGAIN = new UserSetting("InternetAccessPromptDoNotShowAgain", false);

        private UserSetting(string name, bool defaultValue) : base(name, defaultValue)
        {
        }
    }
}
