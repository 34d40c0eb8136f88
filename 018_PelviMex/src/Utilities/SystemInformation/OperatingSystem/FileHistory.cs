/*
 * Reads File History state from properties of the WindowsBackup device, parsing numeric properties
 * into ints, enums and dates. Each method reads its property fresh through GetFirstProperty; only
 * DaysSinceLastBackup depends on another method and on the replaceable Provider clock.
 */
using System;
using PelviMex.Utilities.Numeric;

namespace PelviMex.Utilities.SystemInformation.OperatingSystem
{
    public static class FileHistory
    {
        private const string FileHistoryCapability = "WindowsBackup";
        private const string BackupStatusProperty = "FileHistoryBackupStatus";
        private const string TargetPathProperty = "FileHistoryTargetPath";
        private const string TargetNameProperty = "FileHistoryTargetName";
        private const string ProtectedUntilTimeProperty = "FileHistoryProtectedUntilTime";
        private const string BackupIntervalProperty = "FileHistoryBackupInterval";
        private const string BackupStatusNumericProperty = "FileHistoryBackupStatusNumeric";
        private const string StorageTypeNumericProperty = "FileHistoryStorageTypeNumeric";
        private const string ProtectionStateNumericProperty = "FileHistoryProtectionStateNumeric";
        private const string BackupIntervalSecondsNumericProperty = "FileHistoryBackupIntervalSecondsNumeric";

        /// <summary>
        /// Assigning another IFileHistoryProvider changes the current time that DaysSinceLastBackup
        /// measures against; the default uses local DateTime.Now.
        /// </summary>
        internal static IFileHistoryProvider Provider = new DefaultFileHistoryProvider();

        public static bool IsEnabled()
        {
            int backupStatus;
            // A missing or unparseable value leaves backupStatus at 0, so IsEnabled returns false.
            int.TryParse(Core.Instance.SystemInformation.Devices.GetFirstProperty(FileHistoryCapability, BackupStatusNumericProperty), out backupStatus);

            //return false if Status is not Working 2
            if (backupStatus == 2)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the raw status text rather than the numeric check that IsEnabled uses.
        /// </summary>
        public static string IsEnabledString()
        {
            return Core.Instance.SystemInformation.Devices.GetFirstProperty(FileHistoryCapability, BackupStatusProperty);
        }
        public static string BackupTargetPath()
        {
            return Core.Instance.SystemInformation.Devices.GetFirstProperty(FileHistoryCapability, TargetPathProperty);
        }
        public static string BackupTargetName()
        {
            return Core.Instance.SystemInformation.Devices.GetFirstProperty(FileHistoryCapability, TargetNameProperty);
        }
        public static DateTime? LastBackupTime()
        {
            string isoTime = Core.Instance.SystemInformation.Devices.GetFirstProperty(FileHistoryCapability, ProtectedUntilTimeProperty);
            if (string.IsNullOrEmpty(isoTime))
                return null;

            DateTime dateTime;
            // Parsed with US culture; a value that fails to parse gives null, as an empty one
            // does.
            if (DateTimeParser.TryParseDateWithUSCulture(isoTime, out dateTime))
            {
                return dateTime;
            }
            return null;
        }
        public static int DaysSinceLastBackup()
        {
            DateTime? backupDate = LastBackupTime();

            // No usable backup time gives 0, the same result as a backup less than a day old.
            if (backupDate == null)
            {
                return 0;
            }
            else
            {
                DateTime convBackupDate = (DateTime)backupDate;

                // DateTime subtraction ignores Kind, so the parsed time is compared as-is with the
                // provider's now; for example, a backup 49 hours earlier gives 2.
                TimeSpan span = Provider.GetDateTimeNow() - convBackupDate;

                return span.Days;
            }
        }
        public static string BackupIntervalAsString()
        {
            return Core.Instance.SystemInformation.Devices.GetFirstProperty(FileHistoryCapability, BackupIntervalProperty);
        }
        public static int? BackupIntervalInSeconds()
        {
            int intervalInSeconds;
            // Null when the seconds value is missing or does not parse.
            if (!int.TryParse(Core.Instance.SystemInformation.Devices.GetFirstProperty(FileHistoryCapability, BackupIntervalSecondsNumericProperty), out intervalInSeconds))
                return null;
            return intervalInSeconds;
        }
        public static StorageType? StorageDeviceType()
        {
            int storageType;
            if (!int.TryParse(Core.Instance.SystemInformation.Devices.GetFirstProperty(FileHistoryCapability, StorageTypeNumericProperty), out storageType))
                return null;
            // Any parsed int is cast, including values with no named StorageType member.
            return (StorageType)storageType;
        }
        public static ProtectionState? BackupProtectionState()
        {
            int protectionState;
            if (!int.TryParse(Core.Instance.SystemInformation.Devices.GetFirstProperty(FileHistoryCapability, ProtectionStateNumericProperty), out protectionState))
                return null;

            // Only the low byte is kept before the cast; for example, 0x0103 becomes 3.
            protectionState = protectionState & 0xFF;

            return (ProtectionState)protectionState;
        }

        private sealed class DefaultFileHistoryProvider : IFileHistoryProvider
        {
            public DateTime GetDateTimeNow()
            {
                return DateTime.Now;
            }
        }
    }
}
