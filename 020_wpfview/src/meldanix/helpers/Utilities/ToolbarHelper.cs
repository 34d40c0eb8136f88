using meldanix.models.properties;

namespace meldanix.helpers.Utilities
{
    /// <summary>
    /// Whether the program's toolbar is shown: the user's choice from the settings, kept in the registry.
    /// </summary>
    public static class ToolbarHelper
    {
        public static bool IsToolbarVisible()
        {
            return RegistrySetting.TOOLBAR_VISIBLE.BoolValue;
        }

        public static void SetToolbarVisible(bool visible)
        {
            RegistrySetting.TOOLBAR_VISIBLE.BoolValue = visible;
        }
    }
}
