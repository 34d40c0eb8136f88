/*
 * Lists removable storage volumes in a sorted summary and a sorted table, each with an explore
 * action. It keeps no cached state: every call to GetMiniSummary or SetTemplateDataForInformation
 * re-enumerates the RemovableStorage devices through Accumulate. The item never proposes a status
 * or attention content, so it only adds information. FindStorageInfoListInsertionIndex is a shared
 * binary search that HardDriveStatusAddOn also uses to order its rows.
 */
using System.Collections.Generic;
using System.Linq;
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
    public class RemovableDrivesAddOn : SingletonMiniActionItemBase
    {
        private static string Capability = "RemovableStorage";
        private static readonly string[] Properties = new[] { "DriveLetter", "VolumeCapacity", "VolumeName", "VolumeFreeSpace" };

        public RemovableDrivesAddOn()
        {
            // The same target as the hard drive item. Priority 12 against its 10 is what separates
            // the two.
            Target = MissingInterfaceHandler2.Get<IProcessUniqueIdentification>(typeof(StorageAddOn));
            Priority = 12;
        }

        #region RegisterForUpdates
        protected override void RegisterForUpdates(ExecuteOperationDelegate redrawTemplateDelegate)
        {
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties(Capability, Properties, redrawTemplateDelegate, GetType().ToString());
        }

        public override void Dispose()
        {
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates(Capability, GetType().ToString());
            base.Dispose();
        }
        #endregion

        /// <summary>
        /// Has no state to prepare, because the view methods read device data directly.
        /// </summary>
        protected override void ValidateContent()
        {
            IsContentReady = true;
        }

        /// <summary>
        /// Lines are ordered by drive letter through the SortedDictionary key. Devices without a
        /// letter are skipped, and no devices gives an empty string.
        /// </summary>
        protected override string GetMiniSummary()
        {
            var partitionInfo = new SortedDictionary<string, string>();

            var hasAtLeastOneDrive = false;

            DeviceAccumulatorCallback func =
                properties =>
                {
                    SetDescription(properties, partitionInfo);
                };
            Core.Instance.SystemInformation.Devices.Accumulate(Capability, EmptyProperties, func, Properties);

            if (partitionInfo.Count > 0)
            {
                hasAtLeastOneDrive = true;
            }

            if (!hasAtLeastOneDrive)
            {
                return "";
            }

            var miniSummary = "";
            foreach (var driveInfo in partitionInfo.Values)
            {
                if (!string.IsNullOrEmpty(miniSummary))
                {
                    miniSummary += System.Environment.NewLine;
                }

                miniSummary += driveInfo.Trim();
            }

            return miniSummary;
        }

        /// <summary>
        /// Unlike the hard drive listing, an unnamed volume is shown as just the letter plus ": "
        /// instead of a localized title. A letter repeated within one enumeration would make Add
        /// throw.
        /// </summary>
        private void SetDescription(IProperties properties, SortedDictionary<string, string> partitionInfo)
        {
            var partitionLetter = properties.GetStringValue("DriveLetter");
            if (string.IsNullOrEmpty(partitionLetter))
            {
                return;
            }

            var partitionName = properties.GetStringValue("VolumeName");
            var totalSpace = properties.GetStringValue("VolumeCapacity");
            var freeSpace = properties.GetStringValue("VolumeFreeSpace");

            var descriptionHasSpaceDetails = !IsNullOrEmptyOrNaN(totalSpace) && !IsNullOrEmptyOrNaN(freeSpace);

            // A fraction for "P" formatting. It is read live from the drive, while the free and
            // total text come from the device properties.
            var percentFreeSpace = (PelviMex.Utilities.SystemInformation.SystemDrive.PercentFreeSpace(new System.IO.DriveInfo(partitionLetter)))/100;

            var description = (string.IsNullOrEmpty(partitionName))
                                ? partitionLetter + ": "
                                : GetLocalizedString("HardDriveStatus.drive.letter.colon.label")
                                        .Replace("{driveLetter}", partitionLetter)
                                        .Replace("{label}", partitionName) + " ";

            description += (!descriptionHasSpaceDetails)
                               ? string.Empty
                               : GetLocalizedString("HardDriveStatus.free.of.total.with.percent.free")
                                        .Replace("{free}", freeSpace)
                                        .Replace("{total}", totalSpace)
                                        .Replace("{percent}", percentFreeSpace.ToString("P")) + " ";

            partitionInfo.Add(partitionLetter, description);
        }


        /// <summary>
        /// Always None, so SetTemplateDataForAttention has nothing to add.
        /// </summary>
        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.None, "None");
        }

        protected override void SetTemplateDataForAttention(ActionItemStatus proposedStatus, ViewTemplateData templateData)
        {
            // nothing to do
        }

        protected override void SetTemplateDataForInformation(ActionItemStatus propopsedStatus, ViewTemplateData templateData)
        {
            var rows = new List<IUIElement[]>();
             
            var hasAtLeastOneDrive = false;

            DeviceAccumulatorCallback func =
                properties =>
                {
                    // Once a drive has been added, later devices without a letter can't clear the
                    // flag.
                    hasAtLeastOneDrive = AddDriveRow(properties, rows) || hasAtLeastOneDrive;
                };
            Core.Instance.SystemInformation.Devices.Accumulate(Capability, EmptyProperties, func, Properties);

            rows.Insert(0, new[] { new Text.SimpleParagraph(GetLocalizedString("RemovableDrives.removable.drives.header"), PelviMex.AddOn.Text.FontStyle.Bold) });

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

        /// <summary>
        /// Returns false and adds nothing when the device has no drive letter. Otherwise it inserts
        /// a label, space and explore row at its sorted position.
        /// </summary>
        private bool AddDriveRow(IProperties properties, List<IUIElement[]> rows)
        {
            var hasAtLeastOneDrive = false;
            var partitionLetter = properties.GetStringValue("DriveLetter");
            if (string.IsNullOrEmpty(partitionLetter))
            {
                return hasAtLeastOneDrive;
            }
            hasAtLeastOneDrive = true;

            var partitionName = properties.GetStringValue("VolumeName");
            var totalSpace = properties.GetStringValue("VolumeCapacity");
            var freeSpace = properties.GetStringValue("VolumeFreeSpace");

            var descriptionHasSpaceDetails = !IsNullOrEmptyOrNaN(totalSpace) && !IsNullOrEmptyOrNaN(freeSpace);

            var percentFreeSpace = (PelviMex.Utilities.SystemInformation.SystemDrive.PercentFreeSpace(new System.IO.DriveInfo(partitionLetter))) / 100;
            var add = new[]
            {
                new Text.SimpleParagraph((string.IsNullOrEmpty(partitionName))
                                ? partitionLetter + ": "
                                : GetLocalizedString("HardDriveStatus.drive.letter.colon.label")
                                    .Replace("{driveLetter}", partitionLetter)
                                    .Replace("{label}", partitionName)),
                new Text.SimpleParagraph(!descriptionHasSpaceDetails
                            ? string.Empty
                            : GetLocalizedString("HardDriveStatus.free.of.total.with.percent.free")
                                .Replace("{free}", freeSpace)
                                .Replace("{total}", totalSpace)
                                .Replace("{percent}", percentFreeSpace.ToString("P"))),
                new Text.SimpleParagraph(GetLocalizedString("CDDVDDrives.explore"),
                    Core.Instance.ActionFactory.CreateRunExternalToolAction("explorer.exe", properties.GetStringValue("DriveLetter") + ":"), "Explore")
            };

            rows.Insert(FindStorageInfoListInsertionIndex(partitionLetter, 0, rows.Count - 1, rows), add);

            return hasAtLeastOneDrive;
        }

        /// <summary>
        /// Binary search over rows[min..max] by the text of each row's first span, using
        /// culture-sensitive CompareTo. It returns the index where letter keeps rows ascending, and
        /// an empty list gives 0. For example, with "C: ..." and "E: ..." present, inserting "D"
        /// checks mid 0 (Math.Round(0.5) is 0), moves right, then finds "D" below "E: ..." at mid 1
        /// and returns 1.
        /// </summary>
        public static int FindStorageInfoListInsertionIndex(string letter, int min, int max, List<IUIElement[]> rows)
        {
            if (max < min)
            {
                return min;
            }

            var mid = (int)System.Math.Round(min + ((max - min) / 2.0));
            var testLetter = ((PelviMex.Utilities.AddOn.Text.SimpleParagraph)rows[mid][0]).Spans.First().Text;
            var compare = letter.CompareTo(testLetter);

            if (compare > 0)
            {
                // When the range ends at mid and letter sorts after it, insertion goes just past
                // mid.
                if (max - mid == 0)
                {
                    return mid + 1;
                }
                return FindStorageInfoListInsertionIndex(letter, mid + 1, max, rows);
            }
            if (compare < 0)
            {
                // When the range starts at mid and letter sorts before it, insertion goes at mid
                // and shifts mid's row down.
                if (mid - min == 0)
                {
                    return mid;
                }
                return FindStorageInfoListInsertionIndex(letter, min, mid - 1, rows);
            }
            return mid;
        }
    }
}
