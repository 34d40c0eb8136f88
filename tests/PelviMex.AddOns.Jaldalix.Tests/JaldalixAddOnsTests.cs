using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Moq;
using PelviMex;
using PelviMex.AddOn;
using PelviMex.DataStore;
using PelviMex.Internet;
using PelviMex.Loader;
using PelviMex.SystemInformation;
using PelviMex.Utilities;
using Xunit;

namespace PelviMex.AddOns.Jaldalix.Tests
{
    /// <summary>
    /// The Jaldalix add-ons as the program has them: PelviMex.AddOns.Jaldalix.dll in AddOns/, read by the loader, the
    /// machine without a fingerprint reader (its engine property says so) and without marketing downloads.
    /// </summary>
    public class JaldalixAddOnsTests
    {
        private static readonly List<IAlert> Alerts = new List<IAlert>();
        private static readonly AddOnLoader Loader = Start();

        private static AddOnLoader Start()
        {
            var systemInformation = new Mock<ISystemInformation>();
            systemInformation.Setup(s => s.GetCustomProperty("FingerprintReaderAvailable", null, false)).Returns("false");
            systemInformation.Setup(s => s.RegisterForUpdatesToCustomProperties(It.IsAny<ICollection<string>>(), It.IsAny<ExecuteOperationDelegate>()))
                .Callback<ICollection<string>, ExecuteOperationDelegate>((properties, onUpdate) => { if (!properties.Contains("WWANPresent")) onUpdate(); });
            systemInformation.Setup(s => s.Devices).Returns(new Mock<IDevices>().Object);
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

            var loader = new AddOnLoader(AppDomain.CurrentDomain.BaseDirectory);
            var core = new CoreImplementation(type => new Mock<ILog>().Object)
            {
                SystemInformation = systemInformation.Object,
                Localization = localization.Object,
                Configuration = new Mock<IConfiguration>().Object,
                DataStore = dataStore.Object,
                Internet = internet.Object,
                AddOnLoader = loader,
                AssemblyAndAddonLoader = loader,
                Goals = new GoalRegistry(),
                ViewCategories = new Categories<IViewCategory>(),
                LogicalCategories = new Categories<ILogicalCategory>(loader.LoadLogicalCategory)
            };
            Core.Instance = core;
            SystemInformationGathered.Instance.OnComplete();
            loader.BeginLoadingMetadataFromAssemblies();
            loader.BeginLoadingAddOns();
            return loader;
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
    }
}
