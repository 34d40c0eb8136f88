/*
 * Adds to the partial IOperatingSystem its parts: start menu, registry, last crash log and
 * obsolete disabled-device members. It also adds flags that tell which Windows release is running
 * and whether the system is 64-bit.
 */
using System;
using System.Collections.Generic;

namespace PelviMex.SystemInformation.OperatingSystem
{
    public partial interface IOperatingSystem
    {
        IStartMenu StartMenu { get; }
        IRegistry Registry { get; }
        [Obsolete]
        List<IDisabledDevice> DisabledDevices { get; }
        [Obsolete]
        event ExecuteOperationDelegate DisabledDevicesChanged;
        IAlertLog LastCrash { get; }
        bool IsWindowsVista { get; }
        bool IsWindowsXP { get; }
        bool IsWindows7 { get; }
        bool IsWindows8 { get; }
        bool IsWindows81 { get; }
        bool IsWindows10 { get; }
        bool Is64BitOS { get; }
    }
}
