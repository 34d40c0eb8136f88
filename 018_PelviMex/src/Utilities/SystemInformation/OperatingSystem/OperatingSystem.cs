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

        /// <summary>A screen saver is set ("ScreenSaver" device).</summary>
        public static bool ScreenSaverEnabled()
        {
            return Core.Instance.SystemInformation.Devices.GetFirstProperty("ScreenSaver", "ScreenSaver_Enabled") == "true";
        }

        /// <summary>The screen saver asks for the password on resume.</summary>
        public static bool ScreenSaverPasswordRequired()
        {
            return Core.Instance.SystemInformation.Devices.GetFirstProperty("ScreenSaver", "ScreenSaver_PasswordRequired") == "true";
        }

        /// <summary>The name of the default web browser ("WebBrowser" devices), or null.</summary>
        public static string GetDefaultBrowser()
        {
            WebBrowser browser = new WebBrowserInfo(false).GetDefaultWebBrowser();
            return browser == null ? null : browser.Name;
        }

        /// <summary>The name of the default e-mail program ("OperatingSystem" device), or null.</summary>
        public static string GetDefaultMailClient()
        {
            return Core.Instance.SystemInformation.Devices.GetFirstProperty("OperatingSystem", "DefaultMailClient");
        }
    }
}
