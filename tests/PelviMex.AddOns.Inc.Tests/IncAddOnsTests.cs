using System;
using System.Collections.Generic;
using System.Threading;
using Moq;
using PelviMex;
using PelviMex.AddOn;
using PelviMex.DataStore;
using PelviMex.Internet;
using PelviMex.Loader;
using PelviMex.SystemInformation;
using PelviMex.Utilities;
using PelviMex.View;
using PelviMex.AddOns.Tests.Shared;
using Xunit;

namespace PelviMex.AddOns.Inc.Tests
{
    /// <summary>
    /// The Inception add-ons as the program has them: PelviMex.AddOns.Inc.dll in AddOns/, read by the loader, the
    /// antivirus devices that the engine reports set by each test.
    /// </summary>
    public class IncAddOnsTests
    {
        private const string AntivirusId = "PelviMex.AddOns.Inc.Categories.Security.AntivirusAddOn";
        private static readonly List<Dictionary<string, string>> AntivirusDevices = new List<Dictionary<string, string>>();
        private static readonly List<ExecuteOperationDelegate> AntivirusUpdates = new List<ExecuteOperationDelegate>();
        private const string BackupId = "PelviMex.AddOns.Inc.Categories.Backup.WindowsBackupAddOn";
        private static readonly Dictionary<string, string> BackupProperties = new Dictionary<string, string>();
        private static readonly List<ExecuteOperationDelegate> BackupUpdates = new List<ExecuteOperationDelegate>();
        private const string WindowsUpdateId = "PelviMex.AddOns.Inc.Categories.Updates.WindowsUpdateAddOn";
        private static readonly Dictionary<string, string> WindowsUpdateProperties = new Dictionary<string, string>();
        private static readonly List<ExecuteOperationDelegate> WindowsUpdateUpdates = new List<ExecuteOperationDelegate>();
        private const string PrinterId = "PelviMex.AddOns.Inc.Categories.Hardware.PrinterAddOn";
        private static readonly List<Dictionary<string, string>> PrinterDevices = new List<Dictionary<string, string>>();
        private static readonly List<ExecuteOperationDelegate> PrinterUpdates = new List<ExecuteOperationDelegate>();
        private static string forcePass;
        private static readonly Dictionary<string, Dictionary<string, string>> AddOnValues = new Dictionary<string, Dictionary<string, string>>();
        public static readonly Mock<ILog> Log = new Mock<ILog>();
        private static readonly AddOnLoader Loader = Start();

        private static AddOnLoader Start()
        {
            var devices = new Mock<IDevices>();
            devices.Setup(d => d.Accumulate("VirusScanner", It.IsAny<ICollection<string>>(), It.IsAny<DeviceAccumulatorCallback>(), It.IsAny<ICollection<string>>()))
                .Callback<string, ICollection<string>, DeviceAccumulatorCallback, ICollection<string>>((capability, required, callback, optional) =>
                {
                    foreach (Dictionary<string, string> device in AntivirusDevices)
                    {
                        var properties = new Mock<IProperties>();
                        properties.Setup(p => p.ContainsProperty(It.IsAny<string>())).Returns<string>(device.ContainsKey);
                        properties.Setup(p => p.GetStringValue(It.IsAny<string>())).Returns<string>(name => device.ContainsKey(name) ? device[name] : null);
                        properties.Setup(p => p.GetBoolValue(It.IsAny<string>())).Returns<string>(name => device.ContainsKey(name) ? device[name] == "true" : (bool?)null);
                        callback(properties.Object);
                    }
                });
            devices.Setup(d => d.RegisterForUpdatesToProperties("VirusScanner", It.IsAny<ICollection<string>>(), It.IsAny<ExecuteOperationDelegate>(), AntivirusId))
                .Callback<string, ICollection<string>, ExecuteOperationDelegate, string>((capability, properties, onUpdate, addOn) => AntivirusUpdates.Add(onUpdate));
            devices.Setup(d => d.GetFirstProperty("WindowsBackup", It.IsAny<string>(), It.IsAny<bool>()))
                .Returns<string, string, bool>((capability, name, throwOnNotAvailable) => BackupProperties.ContainsKey(name) ? BackupProperties[name] : null);
            devices.Setup(d => d.RegisterForUpdatesToProperties("WindowsBackup", It.IsAny<ICollection<string>>(), It.IsAny<ExecuteOperationDelegate>(), It.IsAny<string>()))
                .Callback<string, ICollection<string>, ExecuteOperationDelegate, string>((capability, properties, onUpdate, addOn) => BackupUpdates.Add(onUpdate));
            devices.Setup(d => d.GetFirstProperty("WindowsUpdate", It.IsAny<string>(), It.IsAny<bool>()))
                .Returns<string, string, bool>((capability, name, throwOnNotAvailable) => WindowsUpdateProperties.ContainsKey(name) ? WindowsUpdateProperties[name] : null);
            devices.Setup(d => d.RegisterForUpdatesToProperties("WindowsUpdate", It.IsAny<ICollection<string>>(), It.IsAny<ExecuteOperationDelegate>(), It.IsAny<string>()))
                .Callback<string, ICollection<string>, ExecuteOperationDelegate, string>((capability, properties, onUpdate, addOn) => WindowsUpdateUpdates.Add(onUpdate));
            devices.Setup(d => d.Accumulate("Printer", It.IsAny<ICollection<string>>(), It.IsAny<DeviceAccumulatorCallback>(), It.IsAny<ICollection<string>>()))
                .Callback<string, ICollection<string>, DeviceAccumulatorCallback, ICollection<string>>((capability, required, callback, optional) =>
                {
                    foreach (Dictionary<string, string> device in PrinterDevices)
                    {
                        var properties = new Mock<IProperties>();
                        properties.Setup(p => p.GetStringValue(It.IsAny<string>())).Returns<string>(name => device.ContainsKey(name) ? device[name] : null);
                        properties.Setup(p => p.GetBoolValue(It.IsAny<string>())).Returns<string>(name => device.ContainsKey(name) ? device[name] == "true" : (bool?)null);
                        callback(properties.Object);
                    }
                });
            devices.Setup(d => d.RegisterForUpdatesToProperties("Printer", It.IsAny<ICollection<string>>(), It.IsAny<ExecuteOperationDelegate>(), PrinterId))
                .Callback<string, ICollection<string>, ExecuteOperationDelegate, string>((capability, properties, onUpdate, addOn) => PrinterUpdates.Add(onUpdate));
            var systemInformation = new Mock<ISystemInformation>();
            systemInformation.Setup(s => s.Devices).Returns(devices.Object);
            systemInformation.Setup(s => s.OS).Returns(new Mock<PelviMex.SystemInformation.OperatingSystem.IOperatingSystem>().Object);
            var localization = new Mock<ILocalization>();
            localization.Setup(l => l.GetString(It.IsAny<string>())).Returns<string>(key => key);
            localization.Setup(l => l.GetStringInLang(It.IsAny<string>(), It.IsAny<string>())).Returns<string, string>((key, lang) => key);
            localization.Setup(l => l.Language).Returns("en");
            var dataStore = new Mock<IDataStore>();
            dataStore.Setup(d => d.GetAddOnData(It.IsAny<IContextUniqueIdentification>())).Returns(() => new Mock<IAddOnData>().Object);
            dataStore.Setup(d => d.GetAddOnData(It.IsAny<IProcessUniqueIdentification>())).Returns<IProcessUniqueIdentification>(id =>
            {
                lock (AddOnValues)
                {
                    if (!AddOnValues.ContainsKey(id.Id)) AddOnValues[id.Id] = new Dictionary<string, string>();
                }
                Dictionary<string, string> values = AddOnValues[id.Id];
                var data = new Mock<IAddOnData>();
                data.Setup(a => a.GetValue(It.IsAny<string>())).Returns<string>(key => values.ContainsKey(key) ? values[key] : null);
                data.Setup(a => a.WriteValue(It.IsAny<string>(), It.IsAny<string>())).Callback<string, string>((key, value) => values[key] = value);
                return data.Object;
            });
            var access = new Mock<IAccess>();
            access.Setup(a => a.DownloadMarketingContent).Returns(false);
            var internet = new Mock<IInternet>();
            internet.Setup(i => i.Access).Returns(access.Object);

            var configuration = new Mock<IConfiguration>();
            configuration.Setup(c => c.GetSetting("addons.force.pass")).Returns(() => forcePass);
            configuration.Setup(c => c.GetSetting("registry.baseDirectory")).Returns(@"SOFTWARE\PelviMex.AddOns.Inc.Tests");
            var uiSynchronization = new Mock<IUISynchronization>();
            uiSynchronization.Setup(u => u.IsCurrentThreadNotTheUIThread).Returns(true);

            return AddOnsCore.Start(Log.Object, systemInformation.Object, localization.Object, configuration.Object, dataStore.Object,
                internet.Object, uiSynchronization.Object);
        }

        /// <summary>Loads the view category and waits for its four add-ons, which the loader delivers on its own threads.</summary>
        public static List<string> LoadSecurityCategory()
        {
            var ids = new List<string>();
            ViewCategoryLoader.LoadAddOnsInCategory("PelviMex.AddOns.Inc.Security",
                addOn => { lock (ids) ids.Add(addOn.ProvideType<IProcessUniqueIdentification>().Id); }, true);
            SpinWait.SpinUntil(() => { lock (ids) return ids.Count >= 4; }, 10000);
            lock (ids) return new List<string>(ids);
        }

        [Fact]
        public void TheSecurityCategoryHasItsAddOns()
        {
            List<string> ids = LoadSecurityCategory();

            Assert.Contains(AntivirusId, ids);
            Assert.Contains("PelviMex.AddOns.Inc.Categories.Security.FirewallAddOn", ids);
            Assert.Contains("PelviMex.AddOns.Inc.Categories.Security.UserInfoAddOn", ids);
            Assert.Contains("PelviMex.AddOns.Inc.Categories.Security.SpywareAddOn", ids);
        }

        [Theory]
        [InlineData(null, null, ActionItemStatus.ImmediateActionRequired, "AntivirusNotInstalled")]
        [InlineData("true", "false", ActionItemStatus.ActionRecommended, "AntivirusNotUpToDate")]
        [InlineData("true", "true", ActionItemStatus.Pass, "Pass")]
        public void TheAntivirusStatusFollowsTheEnginesDeviceProperties(string scanning, string upToDate, ActionItemStatus status, string reason)
        {
            LoadSecurityCategory();
            var antivirus = (IActionItem)Loader.GetLoadedAddOnSingletonById(new StringToIProcessUniqueIdentification(AntivirusId));
            SetAntivirus(scanning, upToDate);

            Assert.Equal(status, antivirus.Status);
            Assert.Equal(reason, antivirus.Reason);
        }

        [Fact]
        public void AnIgnoredReasonIsKeptInTheAddOnsDataAndOnlyThatReasonIsIgnored()
        {
            LoadSecurityCategory();
            var antivirus = (IActionItem)Loader.GetLoadedAddOnSingletonById(new StringToIProcessUniqueIdentification(AntivirusId));
            SetAntivirus("true", "false");
            ((IIgnoreable)antivirus).IsIgnored = true;
            try
            {
                Assert.Equal("True", AddOnValues[AntivirusId]["AntivirusNotUpToDate.IgnoredState"]);
                SetAntivirus("true", "false");
                Assert.Equal(ActionItemStatus.Ignored, antivirus.Status);

                SetAntivirus(null, null);
                Assert.Equal(ActionItemStatus.ImmediateActionRequired, antivirus.Status);
            }
            finally
            {
                AddOnValues[AntivirusId].Remove("AntivirusNotUpToDate.IgnoredState");
            }
        }

        /// <summary>Windows Backup (not Windows 8 or later): the status follows the age of the last backup and its schedule; "addons.force.pass" turns a backup never run into a pass.</summary>
        [Theory]
        [InlineData(null, false, null, ActionItemStatus.Attention, "NotYetRun")]
        [InlineData(null, false, "true", ActionItemStatus.Pass, "NotYetRun")]
        [InlineData(90, true, null, ActionItemStatus.Attention, "GreaterThan60Days")]
        [InlineData(10, false, null, ActionItemStatus.Caution, "AutoBackupsNotEnabled")]
        [InlineData(40, true, null, ActionItemStatus.Caution, "GreaterThan30Days")]
        [InlineData(10, true, null, ActionItemStatus.Information, "Pass")]
        public void TheWindowsBackupStatusFollowsTheEnginesBackupProperties(int? daysSinceLastBackup, bool scheduled, string forcePassSetting, ActionItemStatus status, string reason)
        {
            var us = new System.Globalization.CultureInfo("en-US");
            var backup = LoadAddOn("PelviMex.AddOns.Inc.Backup", BackupId);
            BackupProperties.Clear();
            if (daysSinceLastBackup.HasValue)
                BackupProperties["LastWindowsBackupTime"] = DateTime.Today.AddDays(-daysSinceLastBackup.Value).ToString(us);
            BackupProperties["WindowsBackupEnabled"] = scheduled ? "true" : "false";
            BackupProperties["NextWindowsBackupTime"] = DateTime.Today.AddDays(3).ToString(us);
            forcePass = forcePassSetting;
            try
            {
                BackupUpdates.ForEach(update => update());

                Assert.Equal(status, backup.Status);
                Assert.Equal(reason, backup.Reason);
            }
            finally
            {
                forcePass = null;
            }
        }

        /// <summary>A last update check over 60 days ago is rated at least as high as one over 30 days ago.</summary>
        [Fact]
        public void AWindowsUpdateCheckOver60DaysAgoIsRatedHigh()
        {
            var updates = LoadAddOn("PelviMex.AddOns.Inc.Updates", WindowsUpdateId);
            WindowsUpdateProperties["LastUpdateTime"] = DateTime.Today.AddDays(-90).ToString(new System.Globalization.CultureInfo("en-US"));
            WindowsUpdateProperties["AutoUpdateOptionNumeric"] = "4";
            WindowsUpdateProperties["AvailableUpdatesEnumerated"] = "true";
            WindowsUpdateUpdates.ForEach(update => update());

            Assert.Equal(ActionItemStatus.High, updates.Status);
            Assert.Equal("GreaterThan60Days", updates.Reason);
        }

        [Fact]
        public void APhysicalDefaultPrinterPasses()
        {
            var printer = LoadAddOn("PelviMex.AddOns.Inc.Hardware", PrinterId);
            PrinterDevices.Clear();
            PrinterDevices.Add(new Dictionary<string, string> { { "Model", "Printer" }, { "IsVirtualPrinter", "false" }, { "IsDefaultPrinter", "true" } });
            PrinterUpdates.ForEach(update => update());

            Assert.Equal(ActionItemStatus.Pass, printer.Status);
        }

        private static IActionItem LoadAddOn(string viewCategory, string id)
        {
            var ids = new List<string>();
            ViewCategoryLoader.LoadAddOnsInCategory(viewCategory, addOn => { lock (ids) ids.Add(addOn.ProvideType<IProcessUniqueIdentification>().Id); }, true);
            SpinWait.SpinUntil(() => { lock (ids) return ids.Contains(id); }, 10000);
            return (IActionItem)Loader.GetLoadedAddOnSingletonById(new StringToIProcessUniqueIdentification(id));
        }

        private static void SetAntivirus(string scanning, string upToDate)
        {
            AntivirusDevices.Clear();
            if (scanning != null)
                AntivirusDevices.Add(new Dictionary<string, string>
                {
                    { "DisplayName", "Scanner" }, { "OnAccessScanningEnabled", scanning }, { "ProgramUpToDate", upToDate }
                });
            AntivirusUpdates.ForEach(update => update());
        }
    }
}
