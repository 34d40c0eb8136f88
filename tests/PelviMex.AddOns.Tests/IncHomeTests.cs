using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Moq;
using PelviMex.AddOn;
using PelviMex.AddOns.Pages.Home;
using PelviMex.AddOns.Tests.Shared;
using PelviMex.DataStore;
using PelviMex.Internet;
using PelviMex.SystemInformation;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.View;
using Xunit;

namespace PelviMex.AddOns.Tests
{
    /// <summary>
    /// The Inc home as the program loads it (PelviMex.AddOns.Inc.dll beside this assembly in AddOns/), over the engine
    /// stand-in's example home with the firewall off (a critical security item; the antivirus and spyware items warn), no
    /// printer and no hardware scan (warnings) and Windows Update checked today with nothing critical waiting (a pass).
    /// The customer is "dell", for whom a tile does not count the classes of the Inc assembly, which needs WPF to load.
    /// </summary>
    public class IncHomeTests
    {
        private static readonly ICore EngineCore = Start();

        public IncHomeTests()
        {
            Core.Instance = EngineCore;
        }

        private static ICore Start()
        {
            string home = Path.Combine(Path.GetTempPath(), "inc-home-engine-" + Guid.NewGuid());
            Directory.CreateDirectory(home);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "engine")))
                File.Copy(file, Path.Combine(home, Path.GetFileName(file)));
            string fixture = Path.Combine(home, "devices.fixture");
            File.WriteAllText(fixture, File.ReadAllText(fixture).Replace("WindowsFirewallEnabled\ttrue", "WindowsFirewallEnabled\tfalse")
                .Replace("Critical\ttrue", "Critical\tfalse").Replace("11/20/2026 3:00:00 AM", DateTime.Today.ToString(new System.Globalization.CultureInfo("en-US"))));
            zalnono.asapicsharp.openConnection(home, false);
            zalnono.asapicsharp.enumerateDevices();

            var localization = new Mock<ILocalization>();
            localization.Setup(l => l.GetString(It.IsAny<string>())).Returns<string>(key => key);
            var configuration = new Mock<IConfiguration>();
            configuration.Setup(c => c.Customer).Returns("dell");
            // The message manager keeps the toolbar's state under this key (none such here).
            configuration.Setup(c => c.GetSetting("registry.baseDirectory")).Returns(@"SOFTWARE\PelviMex.AddOns.Tests");
            var uiSynchronization = new Mock<IUISynchronization>();
            uiSynchronization.Setup(u => u.IsCurrentThreadNotTheUIThread).Returns(true);
            AddOnsCore.Start(new Mock<ILog>().Object, new EngineSystemInformation(), localization.Object, configuration.Object,
                new Mock<IDataStore> { DefaultValue = DefaultValue.Mock }.Object, new Mock<IInternet> { DefaultValue = DefaultValue.Mock }.Object,
                uiSynchronization.Object);
            return Core.Instance;
        }

        private static ICategoryGoal LoadedGoalOf(string viewCategoryId)
        {
            return Core.Instance.ViewCategories.FindById(new StringToIProcessUniqueIdentification(viewCategoryId)).LoadedGoal;
        }

        /// <summary>
        /// The tiles drawn into summary containers as the home page draws them: each takes the status of its most critical
        /// items, Critical, Warning or Good (which the container shows as inc\addon_critical, inc\addon_warning,
        /// inc\addon_good), and their mini summaries.
        /// </summary>
        [Fact]
        public void TheHomeTilesTakeTheStatusAndSummaryOfTheirMostCriticalItems()
        {
            var tiles = new Dictionary<string, IActionItem>();
            var summaries = new Dictionary<string, string>();

            ViewCategoryLoader.LoadAddOnsInCategory("PelviMex.AddOns.Inc.Home", addOn =>
            {
                string name = addOn.ProvideType<IProcessUniqueIdentification>().Id.Split('.').Last();
                if (!new[] { "SecurityAddOn", "HardwareAddOn", "UpdatesAddOn" }.Contains(name))
                    return;
                Action<IViewTemplateData> draw = data => { lock (summaries) summaries[name] = ParagraphBase.GetText(((ViewTemplateData)data).Elements.OfType<SimpleParagraph>().Single()); };
                var container = new Mock<IViewContainer>();
                container.Setup(c => c.ViewContainerType).Returns(ActionItemSummaryContainerType.Instance);
                container.Setup(c => c.SetTemplate(It.IsAny<IViewTemplateData>())).Returns((IViewTemplateData data) => { draw(data); return draw; });
                lock (tiles) tiles[name] = addOn.ProvideType<IActionItem>();
                Core.Instance.AddOnLoader.AddAddOnToContainer(addOn, container.Object);
            }, true);
            foreach (string category in new[] { "Security", "Hardware", "Updates" })
            {
                ICategoryGoal loaded = LoadedGoalOf("PelviMex.AddOns.Inc." + category);
                Assert.True(SpinWait.SpinUntil(() => loaded.IsComplete, 10000), category);
            }

            Assert.Equal(ActionItemStatus.Critical, tiles["SecurityAddOn"].Status);
            Assert.Contains("Firewall.warn.disabled", summaries["SecurityAddOn"]);
            Assert.Equal(ActionItemStatus.Warning, tiles["HardwareAddOn"].Status);
            Assert.Equal("Hardware.scan.not-performed" + Environment.NewLine + "Hardware.printer.not-installed", summaries["HardwareAddOn"]);
            Assert.Equal(ActionItemStatus.Good, tiles["UpdatesAddOn"].Status);
            Assert.StartsWith("label.windows-update: ", summaries["UpdatesAddOn"]);
        }

        /// <summary>
        /// What the home page has the message manager do once the home has loaded: it loads the Messages view category, which
        /// finishes loading once each of its singletons has arrived or refused its host (those for another customer).
        /// </summary>
        [Fact]
        public void TheMessagesCategoryFinishesLoadingOnceItsMessagesHaveArrived()
        {
            IMessageManager manager = PelviMex.Utilities.AddOn.Messages.MessageManager.Get;
            ICategoryGoal loaded = LoadedGoalOf("PelviMex.AddOns.Inc.Messages");
            List<string> messagesWhenLoaded = null;
            Assert.False(loaded.IfNotCompleteSubscribe(goal => messagesWhenLoaded = manager.AllMessages.Select(m => m.AddOnId.Id).ToList()));

            manager.BeginLoadingMessages();

            Assert.True(SpinWait.SpinUntil(() => messagesWhenLoaded != null, 10000));
            const string Messages = "PelviMex.AddOns.Inc.Categories.Message.";
            Assert.Equal(new[] { "GetMoreMemoryMessageAddOn", "SampleCriticalMessage" }.Select(m => Messages + m),
                messagesWhenLoaded.OrderBy(id => id));
        }
    }
}
