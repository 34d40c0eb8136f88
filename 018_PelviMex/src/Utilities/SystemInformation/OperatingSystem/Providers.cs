using System;

namespace PelviMex.Utilities.SystemInformation.OperatingSystem
{
    /// <summary>
    /// What <see cref="BackupAndRecovery"/> reads about drives; tests hand in their own.
    /// </summary>
    public interface IBackupProvider
    {
        bool IsLocalDriveLocation(string location);
        IStorageLocationInfoProvider GetStorageLocationInfoProvider(string location);
    }

    public interface IStorageLocationInfoProvider
    {
        DriveLocation DriveLocation { get; }
        string FreeSpace { get; }
        System.IO.DriveType? DriveType { get; }
    }

    /// <summary>
    /// The clock <see cref="FileHistory"/> reads; tests hand in their own.
    /// </summary>
    public interface IFileHistoryProvider
    {
        DateTime GetDateTimeNow();
    }

    public enum DriveLocation
    {
        Unavailable,
        Physical,
        Network
    }

    /// <summary>
    /// The File History target's drive type, as Windows numbers it.
    /// </summary>
    public enum StorageType
    {
        Unknown = 0,
        Removable = 2,
        Fixed = 3,
        Remote = 4
    }

    /// <summary>
    /// The File History protection state, as Windows numbers it (the low byte of the reported value).
    /// </summary>
    public enum ProtectionState
    {
        NotTracked = 0,
        Off = 1,
        DisabledByGroupPolicy = 2,
        FatalConfigurationError = 3,
        Migrating = 4,
        Rehydrating = 5,
        BackupDriveFullRetentionMax = 6,
        BackupDriveAbsent = 7,
        BackupDriveFull = 8,
        BackupDriveAccessDenied = 9,
        BackupDriveHasErrors = 10,
        NoError = 0xFF
    }
}
