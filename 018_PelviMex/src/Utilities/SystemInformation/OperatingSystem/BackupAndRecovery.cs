/*
 * Answers questions about Windows Backup from the WindowsBackup device properties: whether it is
 * configured and scheduled, its last and next dates, where it stores data and how much space is
 * free there. Missing or unreadable dates come back as the minimum UTC date from DateTimeUtility,
 * which the other methods treat as no date. Location questions go through BackupProvider. Its
 * default builds a DefaultStorageLocationInfoProvider that classifies a path as a ready drive, an
 * existing non-drive directory treated as network, or unavailable. Several answers are
 * localization keys or strings from the scriptlets table.
 */
using System;
using PelviMex.Utilities.Numeric;

namespace PelviMex.Utilities.SystemInformation.OperatingSystem
{
    public static class BackupAndRecovery
    {
        private const string BackupCaps = "WindowsBackup";
        private const string EnabledProp = "WindowsBackupEnabled";
        private const string LocationProp = "WindowsBackupLocation";
        private const string ScheduleProp = "WindowsBackupSchedule";
        private const string NextTimeProp = "NextWindowsBackupTime";
        private const string LastTimeProp = "LastWindowsBackupTime";
        /// <summary>
        /// Created when the class is first used, through Core.Instance, so that instance must be
        /// available by then.
        /// </summary>
        private static readonly ILog Log = Core.Instance.GetLogger(typeof(BackupAndRecovery));
        /// <summary>
        /// Replaceable through the internal BackupProvider setter; every drive lookup below goes
        /// through it.
        /// </summary>
        private static IBackupProvider _backupProvider = new DefaultBackupProvider();

        internal static IBackupProvider BackupProvider
        {
            private get { return _backupProvider; }
            set { _backupProvider = value; }
        }

        /// <summary>
        /// Configured means only that a backup location is reported; the enabled state and schedule
        /// are not checked here.
        /// </summary>
        public static bool IsWindowsBackupConfigured()
        {
            return !string.IsNullOrEmpty(Core.Instance.SystemInformation.Devices.GetFirstProperty(BackupCaps, LocationProp));
        }
        public static DateTime NextBackupDate()
        {
            if (!IsBackupScheduled())
                return DateTimeUtility.GetMinUtcDateTime();

            return GetNextBackupDate();
            
        }
        public static DateTime LastBackupDate()
        {
            // A null property becomes empty, and an empty value or the literal 0 after trimming is
            // read as never backed up.
            string lastDate = Core.Instance.SystemInformation.Devices.GetFirstProperty(BackupCaps, LastTimeProp) ?? "";
            Log.Debug("Last windows backup date: " + lastDate);
            lastDate = lastDate.Trim();
            if (string.IsNullOrEmpty(lastDate) || lastDate == "0")
                return DateTimeUtility.GetMinUtcDateTime();
            
            DateTime result;
            if (!DateTimeParser.TryParseDateWithUSCulture(lastDate, out result))
                return DateTimeUtility.GetMinUtcDateTime();
            
            return result;
        }
        /// <summary>
        /// The letter is the first character of the location, while the full location goes to the
        /// storage provider. A ready physical drive returns its drive type, and a location the
        /// provider calls Network returns DriveType.Network. Anything else, including a physical
        /// drive with no type, falls through to an empty letter and Unknown, overwriting the letter
        /// set earlier.
        /// </summary>
        public static void GetBackupLocation(out string driveLetter, out System.IO.DriveType driveType)
        {
            string location = Core.Instance.SystemInformation.Devices.GetFirstProperty(BackupCaps, LocationProp);
            Log.Debug("Windows backup location: " + location);
            if (!string.IsNullOrEmpty(location))
            {
                driveLetter = location.Substring(0, 1);
                IStorageLocationInfoProvider storage = BackupProvider.GetStorageLocationInfoProvider(location);
                switch (storage.DriveLocation)
                {
                    case DriveLocation.Physical:
                        if (storage.DriveType != null)
                        {
                            driveType = storage.DriveType.Value;
                            return;
                        }
                        break;
                    case DriveLocation.Network:
                        driveType = System.IO.DriveType.Network; 
                        return;
                }
            }

            Log.Debug("Backup location was not recognized.");
            driveLetter = "";
            driveType = System.IO.DriveType.Unknown;
        }
        public static string BackupLocation()
        {
            string driveLetter;
            System.IO.DriveType driveType;
            GetBackupLocation(out driveLetter, out driveType);
            // The local-drive check comes first, so a Fixed drive only reaches the 2ndhdd key when
            // it is not the local one.
            if (BackupProvider.IsLocalDriveLocation(driveLetter))
            {
                Log.Debug("Backup location is the local drive.");
                return "BackupRecovery.BackupLocation.localhdd";
            }
            switch (driveType)
            {
                case System.IO.DriveType.Network: 
                    Log.Debug("Backup location is a network drive.");
                    return "BackupRecovery.BackupLocation.network";
                case System.IO.DriveType.Removable: 
                case System.IO.DriveType.CDRom: 
                case System.IO.DriveType.Ram: 
                    Log.Debug("Backup location is a removable drive.");
                    return "BackupRecovery.BackupLocation.usbhdd";
                case System.IO.DriveType.Fixed: 
                    Log.Debug("Backup location is a secondary drive.");
                    return "BackupRecovery.BackupLocation.2ndhdd";
                // Unknown, which covers every unrecognized location from GetBackupLocation, and
                // NoRootDirectory give the unavailable key.
                default:
                    return "BackupRecovery.Error.Unavailable";
            }
        }
        public static string FullBackupLocation()
        {
            string backupPath = Core.Instance.SystemInformation.Devices.GetFirstProperty(BackupCaps, LocationProp);
            // BackupLocation returns a key, which is looked up here and its {Location} placeholder
            // replaced with the raw path; with a null path, string.Replace removes the
            // placeholder.
            return Core.Instance.Localization.GetAlternateString("scriptlets", BackupLocation()).Replace("{Location}", backupPath);
        }
        public static string BackupFreeSpace()
        {
            string location = Core.Instance.SystemInformation.Devices.GetFirstProperty(BackupCaps, LocationProp);
            Log.Debug("Windows backup location: " + location);
            if (string.IsNullOrEmpty(location))
                return Core.Instance.Localization.GetAlternateString("scriptlets", "SystemBackupAndRecovery.Error.Unavailable");
            string driveLetter = location.Substring(0, 1);
            // Only the first character is passed, unlike GetBackupLocation. A drive letter
            // therefore resolves through DriveInfo, while a path starting with a non-letter such
            // as a backslash is never Physical and gives the unavailable text.
            IStorageLocationInfoProvider storage = BackupProvider.GetStorageLocationInfoProvider(driveLetter);
            if (storage.DriveLocation != DriveLocation.Physical)
                return Core.Instance.Localization.GetAlternateString("scriptlets", "SystemBackupAndRecovery.Error.Unavailable");
            return storage.FreeSpace;
        }
        public static string BackupSchedule()
        {
            if (!IsBackupScheduled())
                return Core.Instance.Localization.GetAlternateString("scriptlets", "label.none");
            return Core.Instance.SystemInformation.Devices.GetFirstProperty(BackupCaps, ScheduleProp);
        }
        public static bool IsBackupScheduled()
        {
            bool isEnabled;
            // Needs the enabled flag to parse as a boolean and be true, and a next backup time
            // after today; a missing or non-boolean flag counts as not scheduled.
            if (!bool.TryParse(Core.Instance.SystemInformation.Devices.GetFirstProperty(BackupCaps, EnabledProp), out isEnabled) || !isEnabled)
                return false;
            return GetNextBackupDate() > DateTimeUtility.GetMinUtcDateTime();
        }
        public static int? DaysSinceLastBackup()
        {
            DateTime lastTime = LastBackupDate();
            if (lastTime != DateTimeUtility.GetMinUtcDateTime())
                return DateTime.UtcNow.Subtract(lastTime).Days;
            return null;
        }
        /// <summary>Reads a date written as milliseconds since 1 January 1970 (UTC).</summary>
        public static bool DateFromMS(string milliseconds, out DateTime date)
        {
            long ms;
            date = DateTimeUtility.GetMinUtcDateTime();
            // Unparseable, zero and negative inputs return false and leave date at the minimum UTC
            // value; values beyond long's range also fail to parse.
            if (!long.TryParse(milliseconds, out ms) || ms <= 0)
                return false;
            // For example, 86400000 gives 2 January 1970 00:00 UTC; a value too large for DateTime
            // makes AddMilliseconds throw ArgumentOutOfRangeException.
            date = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ms);
            return true;
        }
        public static void UnregisterForUpdates(string addon)
        {
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates(BackupCaps, addon);
        }
        /// <summary>
        /// The redraw delegate is tied to the five WindowsBackup properties read in this class,
        /// under the add-on name that UnregisterForUpdates later passes.
        /// </summary>
        public static void RegisterForUpdates(string addon, ExecuteOperationDelegate redrawTemplateDelegate)
        {
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties(BackupCaps,
                new[] { LocationProp, NextTimeProp, LastTimeProp, ScheduleProp, EnabledProp }, redrawTemplateDelegate, addon);
        }


        private static DateTime GetNextBackupDate()
        {
            string date = Core.Instance.SystemInformation.Devices.GetFirstProperty(BackupCaps, NextTimeProp);
            Log.Debug("Next windows backup date: " + date);
            if (string.IsNullOrEmpty(date))
                return DateTimeUtility.GetMinUtcDateTime();
            
            DateTime result;
            if (!DateTimeParser.TryParseDateWithUSCulture(date, out result))
                return DateTimeUtility.GetMinUtcDateTime();
            
            // A next time at or before the UTC value of local midnight today is treated as no
            // upcoming backup, which in turn makes IsBackupScheduled false.
            if (result <= DateTime.Today.ToUniversalTime())
                return DateTimeUtility.GetMinUtcDateTime();
            return result;

        }


        private class DefaultBackupProvider : IBackupProvider
        {
            public bool IsLocalDriveLocation(string location)
            {
                return SystemDrive.IsLocalDrive(location);
            }
            public IStorageLocationInfoProvider GetStorageLocationInfoProvider(string location)
            {
               return new DefaultStorageLocationInfoProvider(location);
            }
        }

        private class DefaultStorageLocationInfoProvider : IStorageLocationInfoProvider
        {
             private static readonly ILog Log = Core.Instance.GetLogger(typeof(DefaultStorageLocationInfoProvider));
            public DriveLocation DriveLocation { get; private set; }
            public string FreeSpace { get; private set; }
            public System.IO.DriveType? DriveType { get; private set; }

            /// <summary>
            /// Starts as Unavailable and changes only on success, so an empty name, a drive that is
            /// not ready, a missing directory or an exception all leave it Unavailable.
            /// </summary>
            public DefaultStorageLocationInfoProvider(string driveName)
            {
                DriveLocation = DriveLocation.Unavailable;

                if (string.IsNullOrEmpty(driveName))
                    return;
               
                try
                {
                    // A leading letter is read as a drive letter, and only that letter is given to
                    // DriveInfo. Anything else is checked as a directory and, when it exists,
                    // recorded as Network with no drive type or free space.
                    if (char.IsLetter(driveName[0]))
                    {

                        var drive = new System.IO.DriveInfo(driveName.Substring(0, 1));
                        if (!drive.IsReady)
                            return;
                        DriveLocation = DriveLocation.Physical;
                        DriveType = drive.DriveType;
                        FreeSpace = SystemDrive.FreeSpace(drive);
                    }
                    else
                    {
                        var directory = new System.IO.DirectoryInfo(driveName);
                        if (!directory.Exists)
                            return;
                        DriveLocation = DriveLocation.Network;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the checks, even one after Physical was set, is logged and
                    // the location reset to Unavailable, though DriveType may already be filled
                    // in.
                    Log.Error("Backup location: " + driveName + " Swallowed exception: " + ex);
                    DriveLocation = DriveLocation.Unavailable;
                }
            }
        }
    }
}
