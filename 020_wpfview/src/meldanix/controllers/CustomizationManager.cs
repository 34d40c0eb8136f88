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

        /// <summary>The engine's customer is Torritix.</summary>
        public bool IsTorritix
        {
            get { return zalnono.asapicsharp.locale().customer() == "torritix"; }
        }

        /// <summary>The engine's customer is HP.</summary>
        public bool IsHP
        {
            get { return zalnono.asapicsharp.locale().customer() == "hp"; }
        }

        /// <summary>Windows XP (NT 5.x), which has no service mode.</summary>
        public bool IsWindows7
        {
            get { return IsWindows && Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 1; }
        }

        public bool IsWindows8
        {
            get { return IsWindows && Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 2; }
        }

        public bool IsWindows8Dot1
        {
            get { return IsWindows && Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 3; }
        }

        public bool IsWindows10
        {
            get { return IsWindows && Environment.OSVersion.Version.Major == 10; }
        }

        public bool IsXP
        {
            get { return IsWindows && Environment.OSVersion.Version.Major == 5; }
        }
    }
}
