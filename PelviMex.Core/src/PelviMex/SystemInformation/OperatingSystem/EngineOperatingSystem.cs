/*
 * Answers operating-system questions from the runtime's Environment.OSVersion. Property reads and
 * refresh requests go to the system information object given at construction. Each Windows check
 * compares the reported major and minor version against a fixed pair.
 */
using System;
using System.Collections.Generic;

namespace PelviMex.SystemInformation.OperatingSystem
{
    /// <summary>The running operating system: its version from the runtime, its properties from the system information.</summary>
    public class EngineOperatingSystem : IOperatingSystem
    {
        private readonly ISystemInformation _systemInformation;

        public EngineOperatingSystem(ISystemInformation systemInformation)
        {
            _systemInformation = systemInformation;
        }

        private static Version Version { get { return Environment.OSVersion.Version; } }
        private static bool IsWindows(int major, int minor)
        {
            // Example: Windows 7 reports 6.1, so IsWindows(6, 1) is true and the other checks are
            // false. On Windows 8.1 and later, the reported version stays at 6.2 unless the
            // application manifest declares the newer version.
            return Environment.OSVersion.Platform == PlatformID.Win32NT && Version.Major == major && Version.Minor == minor;
        }

        /// <summary>
        /// Matches any minor version of major 5 on an NT platform, such as 5.1 or 5.2.
        /// </summary>
        public bool IsWindowsXP { get { return Environment.OSVersion.Platform == PlatformID.Win32NT && Version.Major == 5; } }
        public bool IsWindowsVista { get { return IsWindows(6, 0); } }
        public bool IsWindows7 { get { return IsWindows(6, 1); } }
        public bool IsWindows8 { get { return IsWindows(6, 2); } }
        public bool IsWindows81 { get { return IsWindows(6, 3); } }
        public bool IsWindows10 { get { return IsWindows(10, 0); } }
        /// <summary>
        /// True on a 64-bit system even when this process runs as 32-bit.
        /// </summary>
        public bool Is64BitOS { get { return Environment.Is64BitOperatingSystem; } }

        public IStartMenu StartMenu { get; set; }
        public IRegistry Registry { get; set; }
        /// <summary>
        /// Always a new empty list. The event below discards its handlers, so it never fires.
        /// </summary>
        [Obsolete] public List<IDisabledDevice> DisabledDevices { get { return new List<IDisabledDevice>(); } }
        [Obsolete] public event ExecuteOperationDelegate DisabledDevicesChanged { add { } remove { } }
        public IAlertLog LastCrash { get { return null; } }

        public void RequestRefreshOfDevices(string executionUrl)
        {
            // The argument is passed on as a device capability name.
            _systemInformation.RequestRefreshOfDevices(executionUrl);
        }

        public string GetProperty(string property, PropertyUpdateDelegate onValueRetrieved, bool throwOnNotAvailable)
        {
#pragma warning disable 612
            return _systemInformation.GetProperty(property, onValueRetrieved, throwOnNotAvailable);
#pragma warning restore 612
        }

        public string GetCustomProperty(string property, ExecuteOperationDelegate onValueRetrieved, bool throwOnNotAvailable)
        {
            return _systemInformation.GetCustomProperty(property, onValueRetrieved, throwOnNotAvailable);
        }
    }
}
