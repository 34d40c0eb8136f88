/*
 * Summarises the machine's CD/DVD drives from the gathered system information. Two views are built
 * from the same data: a short text summary with one line per drive, and an information table with
 * one row per drive that includes an Explore link. Each view calls Devices.Accumulate with the
 * same "CDROM" device class and property names. Each view passes a callback that receives a
 * drive's properties and folds them into a captured local. The proposed status is a constant, so
 * this item only ever informs and never raises attention.
 */
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Categories.Home;
using PelviMex.AddOns.Inc.Common;
using PelviMex.AddOns.Inc.Common.UIElements;
using PelviMex.SystemInformation;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Text;
using System;
using System.Collections.Generic;

namespace PelviMex.AddOns.Inc.Categories.Storage
{
    [Singleton]
    [LogicalCategories(typeof (LogicalCategory<StorageCategoryType>))]
    [Dependencies(typeof (SystemInformationGathered))]
    public class CDDVDDrivesInfoAddOn : SingletonMiniActionItemBase
    {
        public CDDVDDrivesInfoAddOn()
        {
            // The item is attached to the StorageAddOn target; a Priority of 11 orders it among
            // that target's items.
            Target = MissingInterfaceHandler2.Get<IProcessUniqueIdentification>(typeof (StorageAddOn));
            Priority = 11;
        }
        protected override void ValidateContent()
        {
            // Nothing is precomputed, so content is ready at once; both views query the device
            // data afresh each time they are built.
            IsContentReady = true;
        }

        protected override string GetMiniSummary()
        {
            // The callback reassigns this captured local, so the value returned below reflects
            // every properties set passed to it, and stays empty when none is.
            var cdInfo = "";
            DeviceAccumulatorCallback lambda = (properties) =>
                                               {
                                                   cdInfo = SetDescription(cdInfo, properties);
                                               };

            Core.Instance.SystemInformation.Devices.Accumulate("CDROM", new List<string>() {"DriveLetter"}, lambda, new List<string>() {"Readable", "Writable"});

            return cdInfo;
        }

        private string SetDescription(string cdInfo, PelviMex.SystemInformation.IProperties properties)
        {
            // A line break is added only between entries, so the first drive has no leading break;
            // drives E and F give "E… \nF…".
            if (!string.IsNullOrEmpty(cdInfo))
            {
                cdInfo += Environment.NewLine;
            }
            var readableMedia = GetLocalizedString("CDDVDDrives.readable.media").Replace("{readable}",
                properties.GetStringValue("Readable"));
            // In the summary a drive with no Writable value gets an empty segment, so the line
            // ends in a trailing space; the table shows an "unwritable" text instead.
            var writableMedia = string.IsNullOrEmpty(properties.GetStringValue("Writable"))
                ? ""
                : GetLocalizedString("CDDVDDrives.writable.media").Replace("{writable}",
                    properties.GetStringValue("Writable"));
            // Drive label, readable text and writable text are joined with single spaces.
            cdInfo +=
                GetLocalizedString("CDDVDDrives.drive.letter.colon")
                    .Replace("{driveLetter}", properties.GetStringValue("DriveLetter")) + " " + readableMedia + " " +
                writableMedia;
            return cdInfo;
        }

        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            // A fixed Black status with reason "None" means drive data never changes this item's
            // severity.
            return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Black, "None");
        }

        protected override void SetTemplateDataForAttention(ActionItemStatus proposedStatus,
            ViewTemplateData templateData)
        {
        }

        protected override void SetTemplateDataForInformation(ActionItemStatus propopsedStatus,
            ViewTemplateData templateData)
        {
            // Each row is an array of UI elements, one per cell; the bold header is a single-cell
            // first row.
            var rows = new List<AddOn.IUIElement[]>();
            rows.Add(new[]
                     {
                         new SimpleParagraph(GetLocalizedString("CDDVDDrives.cd.dvd.drives.header"),
                             PelviMex.AddOn.Text.FontStyle.Bold)
                     });


            // AddDriveRow always returns true, so any callback call sets this; it stays false only
            // when no drive reached the callback, which adds the "no drive detected" row.
            var hasAtLeastOneDrive = false;
            DeviceAccumulatorCallback lambda = (properties) =>
                                                {
                                                    hasAtLeastOneDrive = AddDriveRow(properties, rows);
                                                };

            Core.Instance.SystemInformation.Devices.Accumulate("CDROM", new List<string>() { "DriveLetter" }, lambda, new List<string>() { "Readable", "Writable" });

            if (!hasAtLeastOneDrive)
            {
                rows.Add(new[]
                         {
                             new SimpleParagraph(GetLocalizedString("CDDVDDrives.no.drive.detected"))
                         });
            }

            templateData.AddElement(new UIElementTable
                                    {
                                        Margin = new Margin(10),
                                        Rows = rows
                                    });
        }

        /// <summary>
        /// Appends a three-cell row: drive label, readable and writable text on two lines, and an
        /// Explore link that runs explorer.exe with the letter plus a colon, e.g. "E:". Always
        /// returns true, so the caller knows at least one row was added.
        /// </summary>
        private bool AddDriveRow(PelviMex.SystemInformation.IProperties properties, List<AddOn.IUIElement[]> rows)
        {
            var hasAtLeastOneDrive = true;

            var readableMedia = GetLocalizedString("CDDVDDrives.readable.media").Replace("{readable}",
                properties.GetStringValue("Readable"));
            // Unlike the summary, a missing Writable value produces the localized "unwritable"
            // message rather than a blank.
            var writableMedia = string.IsNullOrEmpty(properties.GetStringValue("Writable"))
                ? GetLocalizedString("CDDVDDrives.drive.unwritable")
                : GetLocalizedString("CDDVDDrives.writable.media").Replace("{writable}",
                    properties.GetStringValue("Writable"));

            rows.Add(new[]
                     {
                         new SimpleParagraph(
                             GetLocalizedString("CDDVDDrives.drive.letter.colon")
                                 .Replace("{driveLetter}", properties.GetStringValue("DriveLetter"))),
                         new SimpleParagraph(readableMedia + Environment.NewLine + writableMedia),
                         new SimpleParagraph(GetLocalizedString("CDDVDDrives.explore"),
                             Core.Instance.ActionFactory.CreateRunExternalToolAction("explorer.exe",
                                 properties.GetStringValue("DriveLetter") + ":"), "Explore")
                     });

            return hasAtLeastOneDrive;
        }
    }
}
