/*
 * Checks installed memory and the page file, and shows them as an action item in the performance
 * category. It registers for changes to the memory, system and software properties it reads.
 * ValidateContent turns those values into a MemoryStatus stored in the status field. The summary,
 * proposed status and attention lines all switch on that field, while the information table reads
 * the raw properties afresh each time. Dispose removes the registrations made in
 * RegisterForUpdates.
 */
using System.Collections.Generic;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Categories.Home;
using PelviMex.AddOns.Inc.Common;
using PelviMex.AddOns.Inc.Common.UIElements;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.SystemInformation;
using Margin = PelviMex.Utilities.AddOn.Margin;
using PelviMex.Utilities.Extensions;

namespace PelviMex.AddOns.Inc.Categories.Performance
{
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<PerformanceCategoryType>))]
    [Dependencies(typeof(SystemInformationGathered))]
    public class MemoryAddOn : SingletonMiniActionItemBase
    {
        #region MemoryStatus enum

        /// <summary>
        /// NotEnumerated is the default value of the status field and stays in place until
        /// ValidateContent finds total memory.
        /// </summary>
        private enum MemoryStatus { NotEnumerated, SwapFileDisabled, NotEnoughMemory, Pass }

        #endregion

        /// <summary>
        /// Written only by ValidateContent and read by the summary, proposed status and attention
        /// methods.
        /// </summary>
        private MemoryStatus status;

        public MemoryAddOn()
        {
            Target = typeof(PerformanceAddOn).GetProcessUniqueIdentification();
            Priority = 300;
        }

        #region Initialization

        /// <summary>
        /// Each category registers only the properties this add-on reads, keyed by the type name.
        /// Changes to them call the redraw delegate.
        /// </summary>
        protected override void RegisterForUpdates(ExecuteOperationDelegate redrawTemplateDelegate)
        {
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties("Memory", new[] { "MaxPhysicalMemory" }, redrawTemplateDelegate, GetType().ToString());
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties("System", new[] { "TotalMemory", "DIMMCount", "DIMMFCount" }, redrawTemplateDelegate, GetType().ToString());
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties("Software", new[] { "PageFiles_TotalSizeRaw" }, redrawTemplateDelegate, GetType().ToString());
        }

        /// <summary>
        /// Unregisters the same three categories with the same type-name key used at registration,
        /// then disposes the base.
        /// </summary>
        public override void Dispose()
        {
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates("Memory", GetType().ToString());
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates("System", GetType().ToString());
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates("Software", GetType().ToString());
            base.Dispose();
        }

        #endregion

        #region Content

        protected override void ValidateContent()
        {
            // In that case, status and IsContentReady are left untouched.
            if (string.IsNullOrEmpty(TotalMemory()))
            {
                return; // Don't perform validation if we don't yet have memory information available
            }

            // A missing or unparsable page file size becomes 0 and is treated as disabled below.
            var pageFileSize = ParseLong(Core.Instance.SystemInformation.Devices.GetFirstProperty("Software", "PageFiles_TotalSizeRaw"));

            // Low memory is checked first, so it wins over a disabled page file. For example, 1 GB
            // on a non-XP system gives NotEnoughMemory even with no page file, while 4 GB with a
            // page file size of 0 gives SwapFileDisabled.
            if (DeviceDetails.MemorySizeInGB() < GetMinRecommendedGB())
            {
                status = MemoryStatus.NotEnoughMemory;
            }
            else if (pageFileSize <= 0)
            {
                status = MemoryStatus.SwapFileDisabled;
            }
            else
            {
                status = MemoryStatus.Pass;
            }

            IsContentReady = true;
        }

        /// <summary>
        /// Returns the fallback, 0 by default, for null, empty or non-numeric text, and also for
        /// values outside the long range.
        /// </summary>
        private static long ParseLong(string text, long otherwise = 0)
        {
            if (string.IsNullOrEmpty(text))
            {
                return otherwise;
            }
            long result;
            if (!long.TryParse(text, out result))
            {
                return otherwise;
            }
            return result;
        }

        /// <summary>
        /// Windows XP needs at least 1 GB; any other system needs 2 GB.
        /// </summary>
        private static int GetMinRecommendedGB()
        {
            if (Core.Instance.SystemInformation.OS.IsWindowsXP)
            {
                return 1;
            }
            return 2;
        }

        #endregion

        #region MiniActionItemBase Members

        /// <summary>
        /// Pass and NotEnumerated both give an empty summary.
        /// </summary>
        protected override string GetMiniSummary()
        {
            switch (status)
            {
                case MemoryStatus.NotEnoughMemory:
                    return GetLowString();

                case MemoryStatus.SwapFileDisabled:
                    return GetSwapDisabledString();
            }
            return "";
        }

        /// <summary>
        /// NotEnumerated falls through to Information with the "Pass" key, the same as a passing
        /// check.
        /// </summary>
        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            switch (status)
            {
                case MemoryStatus.NotEnoughMemory:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Attention, "NotEnoughMemory");

                case MemoryStatus.SwapFileDisabled:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Attention, "SwapFileDisabled");
            }

            return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Information, "Pass");
        }

        protected override void SetTemplateDataForAttention(ActionItemStatus proposedStatus, ViewTemplateData templateData)
        {
            switch (status)
            {
                case MemoryStatus.SwapFileDisabled:
                    // On Windows XP the swap line has no settings link; other systems link to the
                    // virtual memory settings.
                    if (Core.Instance.SystemInformation.OS.IsWindowsXP)
                    {
                        AddAttentionLine(templateData, proposedStatus, GetSwapDisabledString());
                    }
                    else
                    {
                        AddAttentionLine(templateData, proposedStatus, GetSwapDisabledString(), GetLocalizedString("label.change-settings"), Core.Instance.ActionFactory.CreateVirtualMemorySettings(), "VirtualMemorySettings");
                    }
                    break;

                case MemoryStatus.NotEnoughMemory:
                    AddAttentionLine(templateData, proposedStatus, GetLowString());
                    break;
            }
        }

        /// <summary>
        /// Rows read the properties directly rather than the status field, so they reflect the
        /// latest gathered values.
        /// </summary>
        protected override void SetTemplateDataForInformation(ActionItemStatus propopsedStatus, ViewTemplateData templateData)
        {
            var table = new InformationTable {Margin = new Margin(10)};
            table.AddRow(GetLocalizedString("Memory.amount.installed"), TotalMemory());
            table.AddRow(GetLocalizedString("Memory.maximum.supported"), MaxSupportedMemory());
            table.AddRow(GetLocalizedString("Memory.memory.slots"), TotalDimmSlots());
            table.AddRow(GetLocalizedString("Memory.virtual.memory"), TotalVirtualMemory(), GetLocalizedString("label.change-settings"), VirtualMemorySettings(), "linkVMemSettings");
            templateData.AddElement(table);
        }

        private static string TotalMemory()
        {
            return Core.Instance.SystemInformation.Devices.GetFirstProperty("System", "TotalMemory");
        }

        private static string MaxSupportedMemory()
        {
            return Core.Instance.SystemInformation.Devices.GetFirstProperty("Memory", "MaxPhysicalMemory");
        }

        private string TotalVirtualMemory()
        {
            var pageFileSize = ParseLong(Core.Instance.SystemInformation.Devices.GetFirstProperty("Software", "PageFiles_TotalSizeRaw"));


            // The raw page file value is scaled by 1024*1024 before prettifying, so it is treated
            // as megabytes. For example, 2048 becomes 2147483648 bytes.
            pageFileSize *= 1024*1024;

            // Zero, a missing value or a parse failure all show the localized disabled label.
            if (pageFileSize <= 0)
            {
                return GetLocalizedString("label.disabled");
            }

            return SystemDrive.PrettifyBytes(pageFileSize);
        }

        private static IAction VirtualMemorySettings()
        {
            return Core.Instance.ActionFactory.CreateVirtualMemorySettings();
        }

        private string TotalDimmSlots()
        {
            int totalDimm;
            // Unparsable slot counts fall back to 0.
            var totalDimmMatch = int.TryParse(Core.Instance.SystemInformation.Devices.GetFirstProperty("System", "DIMMCount"), out totalDimm) ? totalDimm : 0;

            int freeDimm;
            var freeDimmMatch = int.TryParse(Core.Instance.SystemInformation.Devices.GetFirstProperty("System", "DIMMFCount"), out freeDimm) ? freeDimm : 0;

            // The {availableDimm} placeholder receives the total minus the DIMMFCount value. For
            // example, DIMMCount 4 and DIMMFCount 1 give "4" and "3".
            var totalNumFreeSlots = totalDimmMatch - freeDimmMatch;

            return GetLocalizedString("Memory.total.and.remaining.dimm.slots")
                .Replace("{totalDimm}", totalDimmMatch.ToString())
                .Replace("{availableDimm}", totalNumFreeSlots.ToString());
        }

        private string GetLowString()
        {
            // The low-memory text embeds the raw total memory string as reported by system
            // information.
            var totalMemorystring = TotalMemory();
            if (string.IsNullOrEmpty(totalMemorystring))
            {
                return ""; // Can't generate a low string
            }

            return GetLocalizedString("Memory.total.installed.add.more").Replace("{GBMemory}", totalMemorystring);
        }

        private string GetSwapDisabledString()
        {
            return GetLocalizedString("memory.swap-disabled");
        }

        #endregion
    }
}
