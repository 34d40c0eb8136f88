/*
 * Tracks fixed-drive health and space and turns it into a status, a short summary and an
 * information table. ValidateContent fills the shared state: the hardware-test failure flag and
 * failing-drive details, the cached DrivePartitions list, and the system drive's free percentage.
 * GetProposedStatus, GetMiniSummary and the SetTemplateData methods only read that state. The
 * partition list is updated under a lock and read through copies, because a 30-second timer also
 * refreshes space from a thread-pool thread. Registration ties redraws to device property changes
 * and restarts the timer; Dispose undoes both.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Timers;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Categories.Home;
using PelviMex.AddOns.Inc.Common;
using PelviMex.SystemInformation;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.View;
using PelviMex.AddOn;
using Text = PelviMex.Utilities.AddOn.Text;

namespace PelviMex.AddOns.Inc.Categories.Storage
{
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<StorageCategoryType>))]
    [Dependencies(typeof(SystemInformationGathered))]
    public class HardDriveStatusAddOn : SingletonMiniActionItemBase
    {
        /// <summary>
        /// Members are ordered from worst to best, but status is chosen by the if/else chain in
        /// ValidateContent, not by these values.
        /// </summary>
        private enum HardDriveStatus
        {
            NotEnumerated,
            HardDriveFailedTest,
            VeryLowSpace,
            LowSpace,
            Pass
        }

        private HardDriveStatus status;

        private static readonly string[] HardDriveProperties = new[] { "{DeviceName}", "DriveLetters", "ModelNumber", "ATAModelNumber" };

        /// <summary>
        /// Fires every 30 seconds once RegisterForUpdates starts it; it is set to null in Dispose,
        /// which RegisterForUpdates checks before restarting it.
        /// </summary>
        private Timer updateSpaceTimer;

        private static readonly string[] PartitionProperties = new[] { "DriveLetter", "VolumeName", "VolumeCapacity", "VolumeFreeSpace" };

        private struct PartitionInfo
        {
            public string Letter;
            public string Name;
            public string TotalSpace;
            public string FreeSpace;
            public double PercentFree;
        }

        /// <summary>
        /// Holds at most one entry per drive letter, because AddDrivePartition removes the existing
        /// entry for a letter before adding the new one. It is also the lock object that
        /// GetDrivePartitionInfo and GetDrivePartitionsSnapshot use.
        /// </summary>
        private readonly List<PartitionInfo> DrivePartitions = new List<PartitionInfo>();

        /// <summary>
        /// The system drive's free space in percent units (0 to 100), which ValidateContent
        /// compares against 9.5 and 15.
        /// </summary>
        private double percentageFree;

        private bool HardwareScanFailed;
        private string HardwareScanFailedOnDiskName = "";
        private string HardwareScanFailedOnDiskModel = "";
        private string HardwareScanFailedOnDiskATAModel = "";
        private string HardwareScanFailedOnDriveLetters = "";
        /// <summary>
        /// True while a script-run callback is registered with the hardware results source, so
        /// SetDriveStatus registers only one callback until OnScriptRunObserved fires.
        /// </summary>
        private bool waitingForScriptRun;

        public HardDriveStatusAddOn()
        {
            Target = MissingInterfaceHandler2.Get<IProcessUniqueIdentification>(typeof(StorageAddOn));

            Priority = 10;

            updateSpaceTimer = new Timer(30000);
            updateSpaceTimer.Elapsed += (a, b) => { UpdateHardDriveSpace(); };
        }

        /// <summary>
        /// Runs on the timer thread. Because || short-circuits, the system-drive percentage is
        /// re-read only when no partition reported a changed free-space value.
        /// </summary>
        private void UpdateHardDriveSpace()
        {
            if (GetDrivePartitionInfo() || GetPercentageFreeSystemDrive())
            {
                OnUpdates();
            }
        }

        #region RegisterForUpdates
        protected override void RegisterForUpdates(ExecuteOperationDelegate redrawTemplateDelegate)
        {
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties("DrivePartition", PartitionProperties, redrawTemplateDelegate, GetType().ToString());
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties("HardDrive", HardDriveProperties, redrawTemplateDelegate, GetType().ToString());

            if (updateSpaceTimer == null)
            {
                return;
            }

            // Stop before Start resets the 30-second interval, so repeated registration does not
            // stack ticks.
            updateSpaceTimer.Stop();
            updateSpaceTimer.Start();
        }

        public override void Dispose()
        {
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates("DrivePartition", GetType().ToString());
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates("HardDrive", GetType().ToString());

            if (updateSpaceTimer != null)
            {
                updateSpaceTimer.Stop();
                updateSpaceTimer.Dispose();
                updateSpaceTimer = null;
            }

            base.Dispose();
        }
        #endregion

        /// <summary>
        /// The order matters: the test status is read first so that a hardware failure takes
        /// priority over the space checks. For example, 12.0 percent free with no failure gives
        /// LowSpace, and 9.4 gives VeryLowSpace.
        /// </summary>
        protected override void ValidateContent()
        {
            GetHardDriveTestStatus();
            GetDrivePartitionInfo();
            GetPercentageFreeSystemDrive();
            IsContentReady = true;

            if (HardwareScanFailed)
            {
                status = HardDriveStatus.HardDriveFailedTest;
            }
            else if (percentageFree < 9.5)
            {
                status = HardDriveStatus.VeryLowSpace;
            }
            else if (percentageFree < 15)
            {
                status = HardDriveStatus.LowSpace;
            }
            else
            {
                status = HardDriveStatus.Pass;
            }

            IsContentReady = true;
        }

        protected override bool ShouldShowMiniSummaryEvenWhenIgnored
        {
            get { return true; }
        }


        /// <summary>
        /// An ignored item skips the warning text and always falls through to the per-drive
        /// listing. An empty string is returned when no partitions are cached.
        /// </summary>
        protected override string GetMiniSummary()
        {
            if (!IsIgnored)
            {
                switch (status)
                {
                    case HardDriveStatus.HardDriveFailedTest:
                        return GetHardDriveTestFailedString();
                    case HardDriveStatus.VeryLowSpace:
                    case HardDriveStatus.LowSpace:
                        return GetLowString();
                }
            }

            bool isQuestionSummarySet = false;

            // The dictionary is keyed by drive letter, so lines come out in letter order. Add
            // would throw on a repeated letter, but the snapshot holds one entry per letter.
            var driveInfo = new SortedDictionary<string, string>();
            foreach (PartitionInfo partitionInfo in GetDrivePartitionsSnapshot())
            {
                bool descriptionHasSpaceDetails = !IsNullOrEmptyOrNaN(partitionInfo.TotalSpace) &&
                                                  !IsNullOrEmptyOrNaN(partitionInfo.FreeSpace);

                string description = GetLocalizedString("HardDriveStatus.drive.letter.colon.label")
                                         .Replace("{driveLetter}", partitionInfo.Letter)
                                         .Replace("{label}",
                                             String.IsNullOrEmpty(partitionInfo.Name)
                                                 ? Core.Instance.Localization.GetString(
                                                     "SystemInformation.localDiskTitle")
                                                 : partitionInfo.Name) + " ";

                // Space details are shown only when both total and free text are present and not
                // NaN. The trailing space is removed again by Trim when the lines are joined.
                description += (descriptionHasSpaceDetails)
                                   ? GetLocalizedString("HardDriveStatus.free.of.total.with.percent.free")
                                         .Replace("{free}", partitionInfo.FreeSpace)
                                         .Replace("{total}", partitionInfo.TotalSpace)
                                         .Replace("{percent}", partitionInfo.PercentFree.ToString("P")) + " "
                                   : String.Empty;

                driveInfo.Add(partitionInfo.Letter, description);
            }

            if (driveInfo.Count > 0)
            {
                isQuestionSummarySet = true;
            }

            if (!isQuestionSummarySet)
            {
                return "";
            }

            var miniSummary = "";
            foreach (var eachDriveInfo in driveInfo.Values)
            {
                if (!String.IsNullOrEmpty(miniSummary))
                {
                    miniSummary += Environment.NewLine;
                }

                miniSummary += eachDriveInfo.Trim();
            }
            return miniSummary;
        }

        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            switch (status)
            {
                case HardDriveStatus.HardDriveFailedTest:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Attention, "HardDriveFailedTest");
                case HardDriveStatus.VeryLowSpace:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Attention, "VeryLowSpace");
                case HardDriveStatus.LowSpace:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Suggestion, "LowSpace");
                case HardDriveStatus.Pass:
                default:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Information, "HardDriveGood");
            }
        }

        /// <summary>
        /// Pass and NotEnumerated add no attention line.
        /// </summary>
        protected override void SetTemplateDataForAttention(ActionItemStatus proposedStatus, ViewTemplateData templateData)
        {
            switch (status)
            {
                case HardDriveStatus.HardDriveFailedTest:
                    AddAttentionLine(templateData, proposedStatus, GetHardDriveTestFailedString(),
                        GetLocalizedString("Storage.harddrive.go-to-backup"),
                        Core.Instance.ActionFactory.CreateLaunchWindowsBackup(), "LaunchWindowsBackup");
                    break;
                case HardDriveStatus.VeryLowSpace:
                case HardDriveStatus.LowSpace:
                    AddAttentionLine(templateData, proposedStatus, GetLowString(),
                        GetLocalizedString("DriveSpaceManager.goto"),
                        Core.Instance.ActionFactory.CreateShowDiskUtilityAppPage(), "DriveSpaceManager");
                    break;
            }
        }

        protected override void SetTemplateDataForInformation(ActionItemStatus propopsedStatus, ViewTemplateData templateData)
        {
            // Each row is label, space text, action. It is inserted at the position found by the
            // binary search on the first cell's text, so rows stay sorted as they arrive.
            var rows = new List<IUIElement[]>();
            var hasAtLeastOneDrive = false;
            foreach (PartitionInfo eachDrive in GetDrivePartitionsSnapshot())
            {
                bool descriptionHasSpaceDetails = !IsNullOrEmptyOrNaN(eachDrive.TotalSpace) && !IsNullOrEmptyOrNaN(eachDrive.FreeSpace);

                var add = new[]
                {
                    new Text.SimpleParagraph(GetLocalizedString("HardDriveStatus.drive.letter.colon.label")
                        .Replace("{driveLetter}", eachDrive.Letter)
                        .Replace("{label}",
                            String.IsNullOrEmpty(eachDrive.Name)
                                ? Core.Instance.Localization.GetString("SystemInformation.localDiskTitle")
                                : eachDrive.Name)),
                                        
                    new Text.SimpleParagraph(descriptionHasSpaceDetails
                                            ? GetLocalizedString("HardDriveStatus.free.of.total.with.percent.free")
                                                    .Replace("{free}", eachDrive.FreeSpace)
                                                    .Replace("{total}", eachDrive.TotalSpace)
                                                    .Replace("{percent}", eachDrive.PercentFree.ToString("P"))
                                            : String.Empty),

                    new Text.SimpleParagraph(GetLocalizedString("DriveSpaceManager.goto"),
                                              Core.Instance.ActionFactory.CreateShowDiskUtilityAppPage(eachDrive.Letter), "DriveSpaceManager")
                };
                rows.Insert(RemovableDrivesAddOn.FindStorageInfoListInsertionIndex(eachDrive.Letter, 0, rows.Count - 1, rows), add);
            }

            // The header goes in only after the drive rows are sorted, so the search never
            // compares against it. This also means a count above one implies at least one drive.
            rows.Insert(0, new[] { new Text.SimpleParagraph(GetLocalizedString("HardDriveStatus.hard.disks.solid.state.drives.header"), PelviMex.AddOn.Text.FontStyle.Bold) });

            if (rows.Count > 1)
            {
                hasAtLeastOneDrive = true;
            }

            if (!hasAtLeastOneDrive)
            {
                rows.Add(new[]
                {
                    new Text.SimpleParagraph(GetLocalizedString("HardDriveStatus.no.drive.detected"))
                });
            }

            templateData.AddElement(new Text.UIElementTable
            {
                Margin = new Margin(10),
                Rows = rows
            });
        }

        #region Standard Info Actions
        /// <summary>
        /// Returns true if any partition's free-space text changed. Holding the lock for the whole
        /// Accumulate call keeps GetDrivePartitionsSnapshot from copying the list while
        /// AddDrivePartition edits it.
        /// </summary>
        private bool GetDrivePartitionInfo()
        {
            var update = false;

            DeviceAccumulatorCallback func = properties => { update = AddDrivePartition(properties) || update; };

            lock (DrivePartitions)
            {
                Core.Instance.SystemInformation.Devices.Accumulate("DrivePartition", new List<string>(), func, PartitionProperties);
            }
            return update;
        }

        /// <summary>
        /// Callers iterate this copy, so the timer thread can update the list without disturbing a
        /// view being built.
        /// </summary>
        private List<PartitionInfo> GetDrivePartitionsSnapshot()
        {
            lock (DrivePartitions)
            {
                return new List<PartitionInfo>(DrivePartitions);
            }
        }

        /// <summary>
        /// Must run under the DrivePartitions lock, because it edits the list directly.
        /// PartitionInfo is a struct, so the found entry is copied, changed and added back in place
        /// of the old one.
        /// </summary>
        private bool AddDrivePartition(IProperties properties)
        {
            bool updateUI = false;
            var partitionInfo = new PartitionInfo();

            var letter = properties.GetStringValue("DriveLetter");

            foreach (var partition in DrivePartitions)
            {
                if (partition.Letter != letter) continue;
                partitionInfo = partition;
                break;
            }

            if (DrivePartitions.Contains(partitionInfo))
            {
                DrivePartitions.Remove(partitionInfo);
            }

            partitionInfo.Letter = letter;
            partitionInfo.Name = properties.GetStringValue("VolumeName");

            // Live values read from DriveInfo take precedence. When the drive can't be read, the
            // device properties are used instead.
            var drive = new DriveInfo(partitionInfo.Letter);
            try
            {
                partitionInfo.TotalSpace = PelviMex.Utilities.SystemInformation.SystemDrive.MaxCapacity(drive);
                string free = PelviMex.Utilities.SystemInformation.SystemDrive.FreeSpace(drive);
                // Only a changed free-space string marks the UI for update, so the fallback path
                // in the catch block never reports a change.
                if (partitionInfo.FreeSpace != free)
                {
                    partitionInfo.FreeSpace = free;
                    updateUI = true;
                }
            }
            catch (Exception e)
            {
                //  this is designed to work on systems that can't access the drive, for example disabled bitlocker
                partitionInfo.TotalSpace = properties.GetStringValue("VolumeCapacity");
                partitionInfo.FreeSpace = properties.GetStringValue("VolumeFreeSpace");

                Core.Instance.GetLogger(typeof(HardDriveStatusAddOn)).Error("Could not access drive partition " + partitionInfo.Letter + ": " + e);
            }

            // Converts percent units to a fraction for the "P" format. For example, 42 becomes
            // 0.42 and displays as 42 percent. This runs outside the try, so it is applied on both
            // paths.
            partitionInfo.PercentFree = PelviMex.Utilities.SystemInformation.SystemDrive.PercentFreeSpace(drive) / 100;

            DrivePartitions.Add(partitionInfo);
            return updateUI;
        }

        /// <summary>
        /// Returns free divided by total, with both converted to GB. If total doesn't parse,
        /// SizeInGB gives 0 and the double division yields Infinity or NaN rather than throwing.
        /// </summary>
        public static double GetFreePercentage(string total, string free)
        {
            return (SizeInGB(free) / SizeInGB(total));
        }

        private static double SizeInGB(string size)
        {
            //    total/free informantion can either be in GB, MB or TB
            var space = new Regex(@"(?<number>(\d+,)*\d+(\.\d+)?) (?<suffix>TB|GB|MB)");

            // Needs a number, a space and an upper-case TB, GB or MB suffix. Anything else returns
            // 0.
            var match = space.Match(size);
            if (!match.Success)
            {
                return 0;
            }

            // Parsing with en-US treats commas as thousands separators. For example, "1,024.5 MB"
            // parses as 1024.5 and, divided by 1024, gives about 1.0005 GB, while "2 TB" gives
            // 2048.
            var numberFormat = new System.Globalization.CultureInfo("en-US", false);
            var number = Double.Parse(match.Groups["number"].Value, numberFormat);
            var suffix = match.Groups["suffix"].Value;

            if (suffix == "GB")
            {
                return number;
            }

            if (suffix == "MB")
            {
                return number / 1024;
            }

            if (suffix == "TB")
            {
                return number * 1024;
            }

            return 0;
        }

        /// <summary>
        /// Returns true only when the value differs exactly from the cached one. The first call
        /// after construction compares against the default 0.
        /// </summary>
        private bool GetPercentageFreeSystemDrive()
        {
            var freePercentage = PelviMex.Utilities.SystemInformation.SystemDrive.PercentFreeSpace();

            if (percentageFree == freePercentage)
            {
                return false;
            }

            percentageFree = freePercentage;

            return true;
        }
        #endregion

        #region Observed Actions
        private string GetLowString()
        {
            return GetLocalizedString("FreeSpace.low.run.slow");
        }

        /// <summary>
        /// The failure flag is cleared first so that a drive whose failures have gone away no
        /// longer reports one. SetDriveStatus then sets it again for each drive that still has
        /// failing results.
        /// </summary>
        private void GetHardDriveTestStatus()
        {
            HardwareScanFailed = false;
            DeviceAccumulatorCallback func = SetDriveStatus;

            Core.Instance.SystemInformation.Devices.Accumulate("HardDrive", new List<string> { "{GUID}" }, func, HardDriveProperties);
        }

        private void SetDriveStatus(IProperties properties)
        {
            // The callback is passed only when none is pending, and null otherwise. The flag is
            // set true right after, whether or not failures exist.
            var failures = Core.Instance.SystemInformation.Hardware.LastFailingResultsForDevice(properties.GetStringValue("{GUID}"), waitingForScriptRun ? null : (ExecuteOperationDelegate)OnScriptRunObserved);
            waitingForScriptRun = true;

            if (failures.Any())
            {
                //  this action can be called more than once on the same drive
                // the last action will have the latest feature information
                HardwareScanFailed = true;
                HardwareScanFailedOnDiskName = properties.GetStringValue("{DeviceName}");
                HardwareScanFailedOnDiskModel = properties.GetStringValue("ModelNumber");
                HardwareScanFailedOnDiskATAModel = properties.GetStringValue("ATAModelNumber");
                HardwareScanFailedOnDriveLetters = properties.GetStringValue("DriveLetters");
            }
        }

        /// <summary>
        /// Clears the pending flag so the next SetDriveStatus registers again, then asks the base
        /// class to refresh.
        /// </summary>
        private void OnScriptRunObserved()
        {
            waitingForScriptRun = false;
            OnUpdates();
        }

        /// <summary>
        /// Picks the first non-empty of ModelNumber, ATAModelNumber and DeviceName, falling back to
        /// the localized not-available text. The same fallback is used when no drive letters are
        /// known.
        /// </summary>
        private string GetHardDriveTestFailedString()
        {
            var notavailable = GetLocalizedString("label.not-available");

            var name = notavailable;
            if (!String.IsNullOrEmpty(HardwareScanFailedOnDiskModel))
            {
                name = HardwareScanFailedOnDiskModel;
            }
            else if (!String.IsNullOrEmpty(HardwareScanFailedOnDiskATAModel))
            {
                name = HardwareScanFailedOnDiskATAModel;
            }
            else if (!String.IsNullOrEmpty(HardwareScanFailedOnDiskName))
            {
                name = HardwareScanFailedOnDiskName;
            }

            return GetLocalizedString("Storage.harddrive.test-failed").Replace("{DriveModel}",
                name).Replace("{DriveLetters}",
                String.IsNullOrEmpty(HardwareScanFailedOnDriveLetters)
                    ? notavailable
                    : HardwareScanFailedOnDriveLetters);
        }
        #endregion
    }
}
