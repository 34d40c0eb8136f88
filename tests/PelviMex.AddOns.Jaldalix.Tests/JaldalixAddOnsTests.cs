using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Moq;
using PelviMex;
using PelviMex.AddOn;
using PelviMex.DataStore;
using PelviMex.Internet;
using PelviMex.Loader;
using PelviMex.SystemInformation;
using PelviMex.SystemInformation.OperatingSystem;
using PelviMex.Utilities;
using PelviMex.AddOns.Tests.Shared;
using Xunit;

namespace PelviMex.AddOns.Jaldalix.Tests
{
    /// <summary>
    /// The Jaldalix add-ons as the program has them once installed: PelviMex.AddOns.Jaldalix.dll in AddOns/, read by the
    /// loader, the machine (a desktop) without a fingerprint reader (its engine property says so), with the security
    /// information enumerated and without marketing downloads; the engine's devices are set by each test.
    /// </summary>
    public class JaldalixAddOnsTests
    {
        private static readonly List<IAlert> Alerts = new List<IAlert>();
        private static readonly Dictionary<string, List<Dictionary<string, string>>> Devices = new Dictionary<string, List<Dictionary<string, string>>>();
        private static readonly List<KeyValuePair<string, ExecuteOperationDelegate>> DeviceUpdates = new List<KeyValuePair<string, ExecuteOperationDelegate>>();
        private static readonly AddOnLoader Loader = Start();

        private static AddOnLoader Start()
        {
            var systemInformation = new Mock<ISystemInformation>();
            systemInformation.Setup(s => s.GetCustomProperty("FingerprintReaderAvailable", null, false)).Returns("false");
            systemInformation.Setup(s => s.RegisterForUpdatesToCustomProperties(It.IsAny<ICollection<string>>(), It.IsAny<ExecuteOperationDelegate>()))
                .Callback<ICollection<string>, ExecuteOperationDelegate>((properties, onUpdate) => { if (!properties.Contains("WWANPresent")) onUpdate(); });
            var devices = new Mock<IDevices>();
            devices.Setup(d => d.Accumulate(It.IsAny<string>(), It.IsAny<ICollection<string>>(), It.IsAny<DeviceAccumulatorCallback>(), It.IsAny<ICollection<string>>()))
                .Callback<string, ICollection<string>, DeviceAccumulatorCallback, ICollection<string>>((capability, required, callback, optional) =>
                {
                    foreach (Dictionary<string, string> device in DevicesOf(capability).Where(device => required.All(device.ContainsKey)))
                    {
                        var properties = new Mock<IProperties>();
                        properties.Setup(p => p.ContainsProperty(It.IsAny<string>())).Returns<string>(device.ContainsKey);
                        properties.Setup(p => p.GetStringValue(It.IsAny<string>())).Returns<string>(name => device.ContainsKey(name) ? device[name] : null);
                        properties.Setup(p => p.GetBoolValue(It.IsAny<string>())).Returns<string>(name => device.ContainsKey(name) ? device[name] == "true" : (bool?)null);
                        callback(properties.Object);
                    }
                });
            devices.Setup(d => d.GetFirstProperty(It.IsAny<string>(), It.IsAny<string>(), It.IsAny<bool>())).Returns<string, string, bool>((capability, name, throwOnNotAvailable) =>
                DevicesOf(capability).Where(device => device.ContainsKey(name)).Select(device => device[name]).FirstOrDefault());
            devices.Setup(d => d.RegisterForUpdatesToProperties(It.IsAny<string>(), It.IsAny<ICollection<string>>(), It.IsAny<ExecuteOperationDelegate>(), It.IsAny<string>()))
                .Callback<string, ICollection<string>, ExecuteOperationDelegate, string>((capability, properties, onUpdate, addOn) =>
                    DeviceUpdates.Add(new KeyValuePair<string, ExecuteOperationDelegate>(capability, onUpdate)));
            Devices["Chassis"] = new List<Dictionary<string, string>> { new Dictionary<string, string> { { "ChassisType", "Desktop" } } };
            systemInformation.Setup(s => s.Devices).Returns(devices.Object);
            systemInformation.Setup(s => s.OS).Returns(new Mock<IOperatingSystem>().Object);
            var alerts = new Mock<IAlerts>();
            alerts.Setup(a => a.CachedAlerts()).Returns(() => Alerts.ToList());
            systemInformation.Setup(s => s.Alerts).Returns(alerts.Object);
            var localization = new Mock<ILocalization>();
            localization.Setup(l => l.GetString(It.IsAny<string>())).Returns<string>(key => key);
            localization.Setup(l => l.GetStringInLang(It.IsAny<string>(), It.IsAny<string>())).Returns<string, string>((key, lang) => key);
            localization.Setup(l => l.Language).Returns("en");
            var dataStore = new Mock<IDataStore>();
            dataStore.Setup(d => d.GetAddOnData(It.IsAny<IContextUniqueIdentification>())).Returns(() => new Mock<IAddOnData>().Object);
            var access = new Mock<IAccess>();
            access.Setup(a => a.DownloadMarketingContent).Returns(false);
            var internet = new Mock<IInternet>();
            internet.Setup(i => i.Access).Returns(access.Object);

            var configuration = new Mock<IConfiguration>();
            configuration.Setup(c => c.Variant).Returns("jaldalix");
            configuration.Setup(c => c.GetAlternateSetting("pcdrsysinfosoftware", "EnumerateSecurityInfo.value")).Returns("true");
            configuration.Setup(c => c.GetAlternateSetting("pcdroverrides", "Customer")).Returns("evritra");
            configuration.Setup(c => c.GetAlternateSetting("pcdroverrides", "Variant")).Returns("jaldalix");

            return AddOnsCore.Start(new Mock<ILog>().Object, systemInformation.Object, localization.Object, configuration.Object,
                dataStore.Object, internet.Object);
        }

        private static List<Dictionary<string, string>> DevicesOf(string capability)
        {
            lock (Devices)
                return Devices.ContainsKey(capability) ? Devices[capability].ToList() : new List<Dictionary<string, string>>();
        }

        /// <summary>The engine now reports these devices of the capability: each add-on registered for it hears so.</summary>
        private static void SetDevices(string capability, params Dictionary<string, string>[] devices)
        {
            lock (Devices) Devices[capability] = devices.ToList();
            foreach (KeyValuePair<string, ExecuteOperationDelegate> update in DeviceUpdates.Where(u => u.Key == capability).ToList())
                update.Value();
        }

        private static IActionItem SecurityItem(string name)
        {
            LoadCategory("PelviMex.AddOns.Jaldalix.Security");
            return (IActionItem)Loader.GetLoadedAddOnSingletonById(
                new StringToIProcessUniqueIdentification("PelviMex.AddOns.Jaldalix.Categories.Security." + name));
        }

        private static List<string> LoadCategory(string viewCategoryId)
        {
            var ids = new List<string>();
            ViewCategoryLoader.LoadAddOnsInCategory(viewCategoryId,
                addOn => { lock (ids) ids.Add(addOn.ProvideType<IProcessUniqueIdentification>().Id); }, true);
            return ids;
        }

        [Fact]
        public void TheValueCategoryHasItsPanelsButThoseOfAMissingFingerprintReader()
        {
            List<string> ids = LoadCategory("PelviMex.AddOns.Jaldalix.Value");

            Assert.Contains("PelviMex.AddOns.Jaldalix.Categories.Value.APSAddOn", ids);
            Assert.Contains("PelviMex.AddOns.Jaldalix.Categories.Value.RescueandRecoveryAddOn", ids);
            Assert.DoesNotContain("PelviMex.AddOns.Jaldalix.Categories.Value.FingerPrintReaderAddOn", ids);
            Assert.DoesNotContain("PelviMex.AddOns.Jaldalix.Categories.Value.PasswordManagerAddOn", ids);
        }

        [Fact]
        public void MobileBroadbandInfoWaitsForTheWindowThenForTheEnginesWwanProperty()
        {
            Type goalType = AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == "PelviMex.AddOns.Jaldalix")
                .GetType("PelviMex.AddOns.Jaldalix.Goal.MobileBroadbandInfoReady");
            var goal = (IGoal)goalType.BaseType.BaseType.GetField("Instance").GetValue(null);
            Assert.False(goal.IsComplete);

            GUIDisplayed.Instance.OnComplete();
            Assert.False(goal.IsComplete);

            Mock.Get(Core.Instance.SystemInformation).Invocations
                .Where(i => i.Method.Name == "RegisterForUpdatesToCustomProperties" && ((ICollection<string>)i.Arguments[0]).Contains("WWANPresent"))
                .Select(i => (ExecuteOperationDelegate)i.Arguments[1]).Single()();
            Assert.True(goal.IsComplete);
        }

        [Fact]
        public void TheMessageManagerShowsTheMessagesOfItsCategoriesButMarketingOnes()
        {
            var manager = (IMessageManager)Loader.GetLoadedAddOnSingletonById(
                new StringToIProcessUniqueIdentification("PelviMex.AddOns.Jaldalix.Common.MessageManagerAddOn"));
            manager.BeginLoadingMessages();

            List<IMessageWrapper> accessories = manager.AllMessages.Where(m => m.ViewCategoryId == "PelviMex.AddOns.Jaldalix.Accessories").ToList();
            Assert.NotEmpty(accessories);
            Assert.All(accessories, m => Assert.Equal(1, m.MarketingValue));
            Assert.Contains(manager.VisibleMessages, m => m.ViewCategoryId == "PelviMex.AddOns.Jaldalix.Value");
            Assert.DoesNotContain(manager.VisibleMessages, m => m.ViewCategoryId == "PelviMex.AddOns.Jaldalix.Accessories");
        }

        [Theory]
        [InlineData(false, ActionItemStatus.Pass)]
        [InlineData(true, ActionItemStatus.Warning)]
        public void TheDisabledDeviceAlertsStatusFollowsTheEnginesAlerts(bool deviceDisabled, ActionItemStatus status)
        {
            LoadCategory("PelviMex.AddOns.Jaldalix.Diagnostics");
            var item = (IActionItem)Loader.GetLoadedAddOnSingletonById(
                new StringToIProcessUniqueIdentification("PelviMex.AddOns.Jaldalix.Categories.Diagnostics.DisabledDeviceAlertsAddOn"));
            var alert = new Mock<IAlert>();
            alert.Setup(a => a.Type).Returns(AlertType.DisabledDevices);
            alert.Setup(a => a.Tips).Returns(new ITip[0]);
            lock (Alerts)
            {
                Alerts.Clear();
                if (deviceDisabled) Alerts.Add(alert.Object);
                item.ReEvaluateStatus();
                Assert.Equal(status, item.Status);
                Alerts.Clear();
            }
        }
    
        [Theory]
        [InlineData(false, -1, false, ActionItemStatus.FAIL, "NotInstalledOrNotConfigured")]
        [InlineData(true, -1, true, ActionItemStatus.FAIL, "NoBackup")]
        [InlineData(true, 90, true, ActionItemStatus.FAIL, "GreaterThan60Days")]
        [InlineData(true, 2, false, ActionItemStatus.WARNING, "NotConfigured")]
        [InlineData(true, 40, true, ActionItemStatus.WARNING, "GreaterThan30Days")]
        [InlineData(true, 2, true, ActionItemStatus.PASS, "Pass")]
        public void TheBackupStatusFollowsTheEnginesWindowsBackup(bool configured, int daysSinceLastBackup, bool scheduled, ActionItemStatus status, string reason)
        {
            LoadCategory("PelviMex.AddOns.Jaldalix.Health");
            var backup = (IActionItem)Loader.GetLoadedAddOnSingletonById(
                new StringToIProcessUniqueIdentification("PelviMex.AddOns.Jaldalix.Categories.Health.ZalneRiaRescueAndRecoveryAddOn"));
            var windowsBackup = new Dictionary<string, string>();
            if (configured)
                windowsBackup["WindowsBackupLocation"] = @"\\server\backups";
            if (daysSinceLastBackup >= 0)
                windowsBackup["LastWindowsBackupTime"] = DateTime.Now.AddDays(-daysSinceLastBackup).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            if (scheduled)
            {
                windowsBackup["WindowsBackupEnabled"] = "true";
                windowsBackup["NextWindowsBackupTime"] = DateTime.Now.AddDays(3).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            }

            SetDevices("WindowsBackup", windowsBackup);

            Assert.Equal(status, backup.Status);
            Assert.Equal(reason, backup.Reason);
        }

        [Fact]
        public void TheSecurityCategoryHasItsItemsButTheNetworkOneOnADesktop()
        {
            List<string> ids = LoadCategory("PelviMex.AddOns.Jaldalix.Security");

            Assert.Contains("PelviMex.AddOns.Jaldalix.Categories.Security.AntiVirusAddOn", ids);
            Assert.Contains("PelviMex.AddOns.Jaldalix.Categories.Security.FirewallAddOn", ids);
            Assert.Contains("PelviMex.AddOns.Jaldalix.Categories.Security.PasswordsAddOn", ids);
            Assert.DoesNotContain("PelviMex.AddOns.Jaldalix.Categories.Security.NetworkAddOn", ids);
        }

        [Theory]
        [InlineData("true", null, ActionItemStatus.Pass, "Pass")]
        [InlineData("true", "false", ActionItemStatus.Warning, "3rdPartyNotEnabled")]
        [InlineData("false", "true", ActionItemStatus.Pass, "Pass")]
        [InlineData("false", null, ActionItemStatus.MinorIssue, "NotEnabled")]
        public void TheFirewallStatusFollowsTheEnginesFirewallDevices(string windowsFirewallEnabled, string otherFirewallEnabled, ActionItemStatus status, string reason)
        {
            IActionItem firewall = SecurityItem("FirewallAddOn");
            var firewalls = new List<Dictionary<string, string>> { new Dictionary<string, string> { { "WindowsFirewallEnabled", windowsFirewallEnabled } } };
            if (otherFirewallEnabled != null)
                firewalls.Add(new Dictionary<string, string> { { "DisplayName", "Demo Firewall" }, { "ProgramEnabled", otherFirewallEnabled } });

            SetDevices("Firewall", firewalls.ToArray());

            Assert.Equal(status, firewall.Status);
            Assert.Equal(reason, firewall.Reason);
        }

        [Theory]
        [InlineData(null, null, ActionItemStatus._3PartySoftware, "NotInstalled")]
        [InlineData("false", "true", ActionItemStatus._3PartySoftware, "NotEnabled")]
        [InlineData("true", "false", ActionItemStatus.Warning, "NotUpToDate")]
        [InlineData("true", "true", ActionItemStatus.Pass, "Pass")]
        public void TheAntivirusStatusFollowsTheEnginesVirusScanner(string scanning, string upToDate, ActionItemStatus status, string reason)
        {
            IActionItem antivirus = SecurityItem("AntiVirusAddOn");

            if (scanning == null)
                SetDevices("VirusScanner");
            else
                SetDevices("VirusScanner", new Dictionary<string, string> { { "DisplayName", "Demo Antivirus" }, { "OnAccessScanningEnabled", scanning }, { "ProgramUpToDate", upToDate } });

            Assert.Equal(status, antivirus.Status);
            Assert.Equal(reason, antivirus.Reason);
        }
    }
}
