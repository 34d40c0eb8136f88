using System;

namespace meldanix.controllers
{
    /// <summary>
    /// What the program adapts to the machine it runs on.
    /// </summary>
    public class CustomizationManager
    {
        public bool IsWindows
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        /// <summary>Windows XP (NT 5.x), which has no service mode.</summary>
        public bool IsXP
        {
            get { return IsWindows && Environment.OSVersion.Version.Major == 5; }
        }
    }
}
