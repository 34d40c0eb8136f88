/*
 * Fills the system summary pane with product, service tag, express service code, warranty and OS
 * rows, then hardware rows built through DeviceInfoTable from device callbacks, followed by two
 * tool blocks. A FileSystemWatcher refreshes the system picture when its image file changes.
 * Warranty text and image updates may be requested from other threads, and each one re-queues
 * itself to the UI thread. The warranty provider is looked up lazily and cached in a static field
 * that every instance shares.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using PelviMex;
using PelviMex.AddOn;
using PelviMex.SystemInformation;
using PelviMex.Utilities.Ui.Presentation;
using static PelviMex.Utilities.Ui.Presentation.Framework;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.Utilities.Numeric;
using PelviMex.Utilities.SystemInformation;
using PelviMex.View;
using meldanix.interfaces;
using meldanix.models.properties;
using wpfview.views.pages.testing.scriptconfirmation;

namespace wpfview.views.pages.sysinfo
{
    /// <summary>
    /// Interaction logic for SystemSummary.xaml
    /// </summary>
    public partial class SystemSummary : UserControl
    {
        /// <summary>
        /// Set up by ImageObserverHelper to call OnImageChanged for the image whose path it
        /// returns.
        /// </summary>
        readonly FileSystemWatcher fileObserver = new FileSystemWatcher();
        readonly string systemImagePath;
        static IWarrantyInfo _warrantyInfo;
        /// <summary>
        /// Records that Unloaded turned events off. Loaded re-enables the watcher only in that
        /// case, so a watcher that was never enabled stays off.
        /// </summary>
        bool observerPaused;

        public SystemSummary()
        {
            InitializeComponent();
            systemImagePath = ImageObserverHelper.SetupImageObserver(fileObserver, OnImageChanged);
            Loaded += (s, e) => { if (observerPaused) { fileObserver.EnableRaisingEvents = true; observerPaused = false; } };
            Unloaded += (s, e) => { if (fileObserver.EnableRaisingEvents) { fileObserver.EnableRaisingEvents = false; observerPaused = true; } };
            SetSystemImage();
            ProductLabel.Text = MeldanixLocalization.GetString("label.product");
            ProductValue.Text = Core.Instance.SystemInformation.Devices.GetFirstProperty("SMBIOS_Struct", "t1_product");
            ServiceTagLabel.Text = MeldanixLocalization.GetString("sysinfo.service.tag");
            ServiceTagValue.Text = Core.Instance.SystemInformation.Devices.GetFirstProperty("OEMInfo", "OEMServiceTag");
            ServiceCodeLabel.Text = MeldanixLocalization.GetString("sysinfo.express.service.code");
            ServiceCodeValue.Text = Core.Instance.SystemInformation.Devices.GetFirstProperty("OEMInfo", "OEMExpressServiceTag");
            WarrantyLabel.Text = MeldanixLocalization.GetString("sysinfo.warranty.expires");

            // Same pattern as the page's sysinfo load: the text is filled immediately when
            // IfNotCompleteSubscribe returns true, and UpdateWarrantyInfo is also registered as
            // the callback.
            if (WarrantyInfoReady.Instance.IfNotCompleteSubscribe(UpdateWarrantyInfo))
            {
                UpdateWarrantyInfo(null);
            }

            string osTitle = MeldanixLocalization.GetString("SystemInformation.operatingSystemTitle");
            // Both the text and the key of the link are the localized OS title; clicking it
            // navigates to that sysinfo category.
            AccessibleHyperlink osHyperlink = DeviceInfoTable.BuildHyperlink(osTitle, osTitle, DeviceInfoTable.NavigateToSysinfoCategory);
            OSLabel.Inlines.Add(osHyperlink);
            // The OS name and service pack are joined with a space, so an empty service pack
            // leaves a trailing space.
            OSValue.Text = Core.Instance.SystemInformation.Devices.GetFirstProperty("OperatingSystem", "OSName") + " " + 
                Core.Instance.SystemInformation.Devices.GetFirstProperty("OperatingSystem", "ServicePack");

            HardwareCaption.Text = MeldanixLocalization.GetString("sysinfo.hardware.summary.label");
            DeviceAccumulatorCallback cpuCallback = AddCPUPropertyRow;
            Core.Instance.SystemInformation.Devices.Accumulate("CPU", new[] { "Name" }, cpuCallback, new string[0]);
            string totalMemory = Core.Instance.SystemInformation.Devices.GetFirstProperty("Memory", "TotalPhysicalMemory");
            string maxMemory = Core.Instance.SystemInformation.Devices.GetFirstProperty("Memory", "MaxPhysicalMemory");
            string maxOSMemory = Core.Instance.SystemInformation.Devices.GetFirstProperty("OperatingSystem", "MaxOSMemory");

            // The supported memory is the hardware maximum unless the OS limit is smaller. On a
            // 32-bit OS with no MaxOSMemory, "4.00 GB" is assumed. For example, a hardware maximum
            // of "16.00 GB" on a 32-bit OS becomes "4.00 GB"; on a 64-bit OS with no OS value, it
            // stays "16.00 GB".
            var supportedMemory = maxMemory;
            var maxMemorySize = DeviceDetails.SizeFromString(maxMemory);
            if (string.IsNullOrEmpty(maxOSMemory) && !Core.Instance.SystemInformation.OS.Is64BitOS) maxOSMemory = "4.00 GB";

            if(!string.IsNullOrEmpty(maxOSMemory) && DeviceDetails.SizeFromString(maxOSMemory) < maxMemorySize) supportedMemory = maxOSMemory;

            // Fills the {memory} and {supported} placeholders. Each value is wrapped in
            // right-to-left marks, which are empty strings in left-to-right languages.
            string memoryToDisplay = MeldanixLocalization.GetString("sysinfo.hardware.memory").Replace(@"{memory}", RightToLeftMark + totalMemory + RightToLeftMark).Replace(@"{supported}", RightToLeftMark + supportedMemory + RightToLeftMark); 

            string memoryTitle = MeldanixLocalization.GetString("SystemInformation.memoryTitle");
            TextBlock ignoredResult;
            // The status indicator returned by AddPropertyRow is not used here.
            DeviceInfoTable.AddPropertyRow(20, memoryTitle, memoryToDisplay, ContentGrid, out ignoredResult, memoryTitle, "memory");

            DeviceAccumulatorCallback hardDriveCallback = AddHDDPropertyRow;
            // These property names are the fallback sources that AddHDDPropertyRow reads for
            // maker, size and model.
            Core.Instance.SystemInformation.Devices.Accumulate("HardDrive", new string[0], hardDriveCallback, new[]
                {
                   "ATAVendor", "NVMeVendorName", "ATADiskSizeMarket", "ATAModelNumber", "ModelNumber", "NVMeModel",
                   "MarketedCapacity", "MarketedSize"
                });

            DeviceAccumulatorCallback opticalCallback = AddOpticalPropertyRow;
            Core.Instance.SystemInformation.Devices.Accumulate("Optical", new string[0], opticalCallback, new[] { "ATAModelNumber", "ModelNumber" });

            DeviceAccumulatorCallback batteryCallback = AddBatteryPropertyRow;
            Core.Instance.SystemInformation.Devices.Accumulate("Battery", new[] { "BatteryName" }, batteryCallback, new string[0]);

            SectionBlock.AddToolBlock(MeldanixLocalization.GetString("link.pccheckup"), MeldanixLocalization.GetAlternateString("scriptlets",
                "alerts.hardwarescan.tools.checkup.description"), "PCCheckup", Core.Instance.ActionFactory.CreateShowPCCheckupPage(),
                ToolsGrid);

            SectionBlock.AddToolBlock(MeldanixLocalization.GetString("settings.alerts.categories.settings"),
                MeldanixLocalization.GetAlternateString("scriptlets", "alerts.hardwarescan.tools.settings.description"),
                "Settings", Core.Instance.ActionFactory.CreateShowSettingsDialog(new PelviMex.StringToIProcessUniqueIdentification("PelviMex.AddOns.Renbelix.Categories.Settings.PcCheckupSettingsPaneAddOn"), false),
                ToolsGrid);
        }

        private void AddBatteryPropertyRow(IProperties properties)
        {
            // A battery row is added only when BatteryName is non-empty.
            var batteryProperty = properties.GetStringValue("BatteryName");
            if (!string.IsNullOrEmpty(batteryProperty))
            {
                TextBlock statusIndicator;

                DeviceInfoTable.AddPropertyRow(20, MeldanixLocalization.GetString("SystemInformation.batteryPrefix"),
                    batteryProperty, ContentGrid, out statusIndicator, MeldanixLocalization.GetString("SystemInformation.batteriesTitle"), "battery");
            }
        }
        private void AddOpticalPropertyRow(IProperties properties)
        {
            var opticalProperty = properties.GetStringValue("ATAModelNumber");
            // ModelNumber is used when ATAModelNumber is empty, and no row is added when both are
            // empty.
            if (string.IsNullOrEmpty(opticalProperty)) opticalProperty = properties.GetStringValue("ModelNumber");
            if (!string.IsNullOrEmpty(opticalProperty))
            {
                TextBlock statusIndicator;
                DeviceInfoTable.AddPropertyRow(20, MeldanixLocalization.GetString("SystemInformation.opticalDrivePrefix"),
                    opticalProperty, ContentGrid, out statusIndicator, MeldanixLocalization.GetString("SystemInformation.opticalDrivesTitle"), "optical");
            }
        }

        private void AddHDDPropertyRow(IProperties properties)
        {
            // The maker may stay empty, but a row needs both a size and a model. Each of the three
            // values tries its properties in order, and the first non-empty one wins.
            var driveMaker = properties.GetStringValue("ATAVendor");
            if (string.IsNullOrEmpty(driveMaker)) driveMaker = properties.GetStringValue("NVMeVendorName");

            var driveSize = properties.GetStringValue("ATADiskSizeMarket");
            if (string.IsNullOrEmpty(driveSize)) driveSize = properties.GetStringValue("MarketedSize");
            if (string.IsNullOrEmpty(driveSize)) driveSize = properties.GetStringValue("MarketedCapacity");

            var driveModel = properties.GetStringValue("ATAModelNumber");
            if (string.IsNullOrEmpty(driveModel)) driveModel = properties.GetStringValue("NVMeModel");
            if (string.IsNullOrEmpty(driveModel)) driveModel = properties.GetStringValue("ModelNumber");

            if(!string.IsNullOrEmpty(driveSize) && !string.IsNullOrEmpty(driveModel))
            {
                TextBlock statusIndicator;
                // The left-to-right marks keep " (model)" in reading order in RTL text. With an
                // empty maker, size "512 GB" and model "M1", the result starts with a space, which
                // Trim removes; the marks are not whitespace, so they stay.
                string hardDriveProperty = driveMaker + ' '
                    + RightToLeftMark + driveSize + RightToLeftMark + '\u200E' + " (" + driveModel + ')' + '\u200E';

                DeviceInfoTable.AddPropertyRow(20, MeldanixLocalization.GetString("SystemInformation.hardDrivePrefix"), hardDriveProperty.Trim(),
                    ContentGrid, out statusIndicator, MeldanixLocalization.GetString("SystemInformation.hardDrivesTitle"), "harddrive");
            }
        }

        private void AddCPUPropertyRow(IProperties properties)
        {
            TextBlock statusIndicator;
            // Unlike the other device rows, a CPU row is added even when Name is empty.
            var cpuProperty = properties.GetStringValue("Name");

            DeviceInfoTable.AddPropertyRow(20, MeldanixLocalization.GetString("MiniSysInfo.CPU"), cpuProperty, ContentGrid, out statusIndicator,
                MeldanixLocalization.GetString("SystemInformation.processorsTitle"), "cpu");
        }

        private static string RightToLeftMark => MeldanixLocalization.IsRTLLanguage ? "\u200F" : "";

        /// <summary>
        /// When the warranty add-on is not loaded, this returns null without caching anything, so
        /// the next access tries the lookup again.
        /// </summary>
        private static IWarrantyInfo WarrantyInfo
        {
            get
            {
                if (_warrantyInfo == null)
                {
                    var warranty = Core.Instance.AddOnLoader.GetLoadedAddOnById(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Renbelix.Utilities.WarrantyInfoAddOn"));
                    if (warranty != null)
                    {
                        _warrantyInfo = warranty.ProvideType<IWarrantyInfo>();
                    }
                }
                return _warrantyInfo;
            }
        }

        void UpdateWarrantyInfo(IGoal goal)
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(() => UpdateWarrantyInfo(goal));
                return;
            }

            // A missing provider maps to DateTime.MinValue and produces the invalid-warranty text.
            // A date earlier than today counts as expired; an end date of today still counts as
            // valid.
            var warranty = WarrantyInfo?.EndDate ?? DateTime.MinValue;
            string warrantyString;
            if (DateTimeUtility.IsMinDateTime(warranty))
                warrantyString = Core.Instance.Localization.GetString("sysinfo.invalid.warranty");
            else if (warranty < DateTime.Today)
                warrantyString = Core.Instance.Localization.GetString("SystemSummaryTable.warranty.expiry.message");
            else
                warrantyString = Core.Instance.Localization.GetString("sysinfo.valid.warranty").Replace("{date}", warranty.ToShortDateString());
            WarrantyValue.Text = warrantyString;
        }

        void SetSystemImage()
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(SetSystemImage);
                return;
            }
            // The picture is set only when the main page style is HardwareScanV2.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() != PageStyle.HardwareScanV2)
                return;
            // SetSystemImage is passed as the callback for the ChassisType property.
            var chassisType = Core.Instance.SystemInformation.GetCustomProperty("ChassisType", SetSystemImage);
            // A ".png" file at the observed path takes precedence over the chassis wireframe.
            // GetImage receives the path without the extension.
            if (File.Exists(systemImagePath + ".png"))
            {
                Framework.Get.ImageManager.GetImage(systemImagePath, source => UIElementHelper.SetImageSource(systemImage, source));
            }
            else
            {
                LOG.Debug("The ChassisType on the sysinfo page is: " +  chassisType);
                if (!string.IsNullOrEmpty(chassisType))
                {
                    SetImage(chassisType);
                }
            }
        }

        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof (SystemSummary));

        /// <summary>
        /// Watcher events arrive off the UI thread, and SetSystemImage re-queues itself onto it.
        /// </summary>
        void OnImageChanged(object source, FileSystemEventArgs e)
        {
            SetSystemImage();
        }

        void SetImage(string chassisType)
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(() => SetImage(chassisType));
                return;
            }
            // The wireframe path is built from the chassis type and the configuration variant in
            // lower case.
            string fullImageName = ImageObserverHelper.BuildWireframeImagePath(chassisType, Core.Instance.Configuration.Variant.ToLowerInvariant());
            Framework.Get.ImageManager.GetImage(fullImageName, source => UIElementHelper.SetImageSource(systemImage, source));
        }
    }
}
