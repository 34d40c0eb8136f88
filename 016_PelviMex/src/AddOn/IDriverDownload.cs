/*
 * Describes the driver download model: an importance scale, a completion delegate that carries a
 * success flag, a controller that gathers, downloads and installs drivers and declares one
 * completion event per step, and read-only records for driver files and downloads. Everything here
 * except the delegate is marked Obsolete without the error flag, so uses still build, with a
 * warning. Importance defaults to Urgent, the value 0.
 */
using System;

namespace PelviMex.AddOn
{
    [Obsolete]
    public enum DriverImportance
    {
        Urgent,
        Recommended,
        Optional
    }
    
    public delegate void DriversAndDownloadsOperationCompleted(bool successful);

    [Obsolete]
    public interface IDriversAndDownloadsController
    {
        System.Collections.Generic.IEnumerable<IDriverDownload> AvailableDrivers { get; }
        void GatherAvailableUpdates();
        event DriversAndDownloadsOperationCompleted UpdatesAvailable;
        void DownloadAvailableDriver(IDriverDownload driverDownload);
        event DriversAndDownloadsOperationCompleted DriverDownloaded;
        void InstallAvailableDriver(IDriverDownload driverDownload);
        event DriversAndDownloadsOperationCompleted DriverInstalled;
    }

    [Obsolete]
    public interface IDriverFile
    {
        String DownloadUrl { get; }
        String FileName { get; }
        Int64 FileSize { get; }
        String FileType { get; }
    }


    [Obsolete]
    public interface IDriverDownload
    {
        IProductDevice Device { get; }
        IProductDriver Driver { get; }

        DriverImportance Importance { get; }
        Boolean IsDownloaded { get; }
        Boolean IsInstalled { get; }
        Boolean IsRebootRequired { get; }
        
    }
}
