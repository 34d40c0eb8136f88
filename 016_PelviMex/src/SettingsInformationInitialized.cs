namespace PelviMex
{
    /// <summary>The program's settings have been read, so the settings dialog can be opened.</summary>
    public class SettingsInformationInitialized : GoalBase<SettingsInformationInitialized>
    {
    }
}
