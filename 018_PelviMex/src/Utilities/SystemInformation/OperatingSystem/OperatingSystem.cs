namespace PelviMex.Utilities.SystemInformation.OperatingSystem
{
    /// <summary>
    /// Settings of Windows itself as the engine reports them.
    /// </summary>
    public static class OperatingSystem
    {
        /// <summary>The user's Windows account has a password ("WindowsPassword" device).</summary>
        public static bool PasswordExists()
        {
            return Core.Instance.SystemInformation.Devices.GetFirstProperty("WindowsPassword", "PasswordExists") == "true";
        }
    }
}
