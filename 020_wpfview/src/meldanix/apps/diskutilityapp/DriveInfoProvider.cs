/*
 * Tracks the machine's drives and the results of scanning them for the drive space page.
 * Registering for drive updates lists the drives at once and then every two seconds on a timer
 * thread, reporting each drive that appears or disappears. Scan runs the scanner on a background
 * thread, fills a DriveInfoCategorizer and keeps it under the drive's name, and ChangeActiveDrive
 * replays a kept result. Scan callbacks run on the scan thread; drive callbacks run on the timer's
 * thread or on the caller that registers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using meldanix.controllers;
using meldanix.interfaces;
using PelviMex;

namespace meldanix.apps.diskutilityapp
{
    /// <summary>
    /// The drive space manager's drives and scans: tells when drives come and go (checked every two seconds), scans a
    /// drive on a thread of its own (start, the categorised result, end), and keeps the last result of each drive.
    /// </summary>
    public class DriveInfoProvider : IDisposable
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(DriveInfoProvider));

        /// <summary>
        /// Names of the drives already reported; locked because timer callbacks and the direct call
        /// in RegisterForDriveUpdates can overlap.
        /// </summary>
        private readonly List<string> drives = new List<string>();
        /// <summary>
        /// Last scan result for each drive name, dropped when that drive disappears.
        /// </summary>
        private readonly Dictionary<string, DriveInfoCategorizer> results = new Dictionary<string, DriveInfoCategorizer>();
        private Action<DriveInfo> driveAdded, driveRemoved;
        private ExecuteOperationDelegate scanStarted, scanEnded;
        private EventHandler scanProgress;
        private Timer driveTimer;
        private DriveInfo activeDrive;

        public bool IsScanning { get; private set; }

        public void RegisterForDriveUpdates(Action<DriveInfo> added, Action<DriveInfo> removed)
        {
            driveAdded += added;
            driveRemoved += removed;
            // The direct call reports only drives not yet known, so a later subscriber is not told
            // about drives already listed; the timer is created once and reused by later
            // registrations.
            UpdateDrives(null);
            if (driveTimer == null)
            {
                driveTimer = new Timer(UpdateDrives, null, 2000, 2000);
            }
        }

        public void UnregisterForDriveUpdates(Action<DriveInfo> added, Action<DriveInfo> removed)
        {
            driveAdded -= added;
            driveRemoved -= removed;
        }

        public void RegisterForScanUpdates(ExecuteOperationDelegate started, EventHandler progress, ExecuteOperationDelegate ended)
        {
            scanStarted += started;
            scanProgress += progress;
            scanEnded += ended;
        }

        private void UpdateDrives(object state)
        {
            lock (drives)
            {
                var present = DriveInfo.GetDrives();
                foreach (var drive in present.Where(drive => !drives.Contains(drive.Name)))
                {
                    drives.Add(drive.Name);
                    if (driveAdded != null) driveAdded(drive);
                }
                // ToList takes a snapshot so that names can be removed from drives during the
                // loop; a removed drive is reported as a new DriveInfo built from its name.
                foreach (var name in drives.Where(name => present.All(drive => drive.Name != name)).ToList())
                {
                    drives.Remove(name);
                    results.Remove(name);
                    if (driveRemoved != null) driveRemoved(new DriveInfo(name));
                }
            }
        }

        /// <summary>Scans the drive; while a scan runs, stops it instead.</summary>
        public void Scan(DriveInfo drive)
        {
            // A call while a scan runs asks the scanner to stop instead of starting another scan;
            // Run resets IsScanning once the scan returns.
            if (IsScanning)
            {
                MainController.Instance.DiskScannerManager.Stop();
                return;
            }
            IsScanning = true;
            activeDrive = drive;
            if (scanStarted != null) scanStarted();
            var info = MainController.Instance.Core.DataStore.Settings.DriveSpaceManagerInfo;
            // The categorizer is built from the categories in the current settings before the
            // thread starts.
            new Thread(() => Run(drive, new DriveInfoCategorizer(drive, info.Categories, info.GetLocalizedCategoryName))) { IsBackground = true }.Start();
        }

        private void Run(DriveInfo drive, DriveInfoCategorizer categorizer)
        {
            try
            {
                // The scanner gets the drive name without its trailing backslash, so "C:\" becomes
                // "C:".
                var data = MainController.Instance.DiskScannerManager.Scan(drive.Name.TrimEnd('\\'));
                if (data != null)
                {
                    // Used space is total minus free: a 500 GB drive with 120 GB free gives 380 GB
                    // used, and whatever of that the scan did not reach becomes the unscanned
                    // share.
                    categorizer.AddScan(data.m_Directory, drive.TotalSize - drive.TotalFreeSpace, drive.TotalFreeSpace);
                    results[drive.Name] = categorizer;
                    // Progress fires once, carrying the whole result; a null result from the
                    // scanner fires nothing and keeps any older result for the drive.
                    if (scanProgress != null) scanProgress(categorizer, EventArgs.Empty);
                }
            }
            catch (Exception e)
            {
                LOG.Warn("Scanning drive " + drive.Name + " failed: " + e);
            }
            finally
            {
                // Runs on success, on failure and on a stopped scan, so the next Scan call can
                // start a new scan and subscribers always get the end callback.
                IsScanning = false;
                if (scanEnded != null) scanEnded();
            }
        }

        /// <summary>Makes the drive the one the page shows, with its last result if it has one.</summary>
        public void ChangeActiveDrive(DriveInfo drive)
        {
            activeDrive = drive;
            DriveInfoCategorizer result;
            // Without a kept result nothing is raised, and the page keeps what it was showing.
            if (results.TryGetValue(drive.Name, out result) && scanProgress != null)
            {
                scanProgress(result, EventArgs.Empty);
            }
        }

        public long DriveFreeSpace()
        {
            return activeDrive.TotalFreeSpace;
        }

        public long DriveTotalSize()
        {
            return activeDrive.TotalSize;
        }

        public void Dispose()
        {
            // Stops the drive timer and drops every subscriber, so no further callbacks are made
            // from this provider.
            if (driveTimer != null)
            {
                driveTimer.Dispose();
                driveTimer = null;
            }
            driveAdded = driveRemoved = null;
            scanStarted = scanEnded = null;
            scanProgress = null;
        }
    }
}
