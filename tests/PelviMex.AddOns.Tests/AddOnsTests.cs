/*
 * Tests the add-on layer against a mocked core. Each test gets a fresh Moq core whose data store
 * hands out one IAddOnData mock per process id, created on first use, and the constructor installs
 * that core as the global Core.Instance. The tests then run a loader over a copy of the built
 * add-on assembly, draw panels and tiles into mocked view containers through Draw, and count
 * messages through a test-only message manager. Core.Instance is shared static state, so the
 * assembly-wide attribute turns off parallel test runs and no test sees another test's core.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Moq;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.AddOns.Categories.Home;
using PelviMex.AddOns.Common;
using PelviMex.AddOns.Data;
using PelviMex.AddOns.Inc.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.AddOns.Pages.Home;
using PelviMex.AddOns.Pages.Messages;
using PelviMex.AddOns.Templates.ActionItem;
using PelviMex.AddOns.Templates.Panel;
using PelviMex.AddOns.ViewContainers;
using PelviMex.DataStore;
using PelviMex.Loader;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.SoftwareDiagnostics;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.View;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelviMex.AddOns.Tests
{
    public class AddOnsTests
    {
        /// <summary>
        /// DefaultValue.Mock makes every unset member return a recursive mock instead of null. That
        /// lets chained members such as c.DataStore.GetAddOnData or c.Configuration.Customer be set
        /// up and read without building each level by hand.
        /// </summary>
        private readonly Mock<ICore> core = new Mock<ICore> { DefaultValue = DefaultValue.Mock };
        /// <summary>
        /// Holds one data mock per add-on id. The core returns these same objects, so setups a test
        /// makes after building a wrapper still apply to it.
        /// </summary>
        private readonly Dictionary<string, Mock<IAddOnData>> addOnData = new Dictionary<string, Mock<IAddOnData>>();

        public AddOnsTests()
        {
            core.Setup(c => c.Configuration.Customer).Returns("dell");
            // Routes every data-store lookup through DataOf, so repeated lookups for one id, such
            // as "Message1", reach the mock the test configured.
            core.Setup(c => c.DataStore.GetAddOnData(It.IsAny<IProcessUniqueIdentification>()))
                .Returns((IProcessUniqueIdentification id) => DataOf(id.Id).Object);
            Core.Instance = core.Object;
        }

        /// <summary>
        /// Returns the mock for the id, creating it with recursive defaults on first use. Booleans
        /// that were never set up, such as IsNew or IsDismissed, then read as false.
        /// </summary>
        private Mock<IAddOnData> DataOf(string id)
        {
            if (!addOnData.ContainsKey(id))
                addOnData[id] = new Mock<IAddOnData> { DefaultValue = DefaultValue.Mock };
            return addOnData[id];
        }

        /// <summary>
        /// Builds a type provider that reports the given id and returns instance as its
        /// IActionItem. When instance is null or not an IActionItem, the as-cast yields null; the
        /// message wrappers need only the id.
        /// </summary>
        private static ITypeProvider Provider(string id, object instance = null)
        {
            var provider = new Mock<ITypeProvider>();
            provider.Setup(p => p.ProvideType<IProcessUniqueIdentification>()).Returns(new StringToIProcessUniqueIdentification(id));
            provider.Setup(p => p.ProvideType<IActionItem>()).Returns(instance as IActionItem);
            return provider.Object;
        }

        [Fact]
        public void TheLoaderFindsTheAddOnsOfTheBuiltAssemblyByIdAndTheirCategories()
        {
            // A new GUID folder per run keeps the copied assembly apart from earlier runs. The
            // built add-on assembly is copied into its AddOns subfolder under a fixed file name.
            string folder = Path.Combine(Path.GetTempPath(), "addons-test-" + Guid.NewGuid());
            Directory.CreateDirectory(Path.Combine(folder, "AddOns"));
            File.Copy(typeof(SingletonParentActionItemBase).Assembly.Location, Path.Combine(folder, "AddOns", "PelviMex.AddOns.dll"));
            var loader = new AddOnLoader(folder);
            // Exposes this loader through the mocked core, so anything that asks the core for its
            // loader gets this one.
            core.Setup(c => c.AddOnLoader).Returns(loader);

            loader.BeginLoadingMetadataFromAssemblies();
            loader.BeginLoadingAddOns();

            var ids = loader.GetAllLoadedAddonIds().Select(id => id.Id).ToList();
            Assert.Contains("PelviMex.AddOns.Data.AntiVirusDefinitionsAddOn", ids);
            Assert.Contains("PelviMex.AddOns.Data.FirewallDefinitionsAddOn", ids);
            // Loading is expected to have set the software-diagnostics manager that the static Get
            // returns to the add-on type from the copied assembly.
            Assert.Equal("PelviMex.AddOns.Common.SWDiagManagerAddOn", SoftwareDiagnosticManager.Get.GetType().FullName);
            Assert.DoesNotContain("PelviMex.AddOns.Categories.Home.SecurityAddOn", ids);

            // Reads the firewall definitions through the add-on's type provider. The asserts
            // expect one label to be present and another to be absent.
            var firewalls = loader.GetLoadedAddOnById(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Data.FirewallDefinitionsAddOn"))
                .ProvideType<IStartMenuLinkDefinitions>().StartMenuLinkDefinitions().ToList();
            Assert.Contains(firewalls, d => d.Label == "Zone Alarm");
            Assert.DoesNotContain(firewalls, d => d.Label == "Microsoft Security Essentials");

            // Single() throws if the attribute is missing or repeated, so this also checks that
            // SecurityAddOn declares exactly one such attribute, with the home category as its
            // only dependency.
            var category = (LogicalCategoriesAttribute)typeof(SecurityAddOn).GetCustomAttributes(typeof(LogicalCategoriesAttribute), true).Single();
            Assert.Equal(typeof(LogicalCategory<HomeCategoryType>), category.Dependencies.Single());
        }

        /// <summary>
        /// A minimal panel with a label, a body, a background image name and one button whose
        /// action returns null. The image name decides the background path the draw test expects.
        /// </summary>
        private class TestPanel : SingletonPanelBase
        {
            public TestPanel(string image)
            {
                Label = "title";
                Body = "body";
                BackgroundImage = image;
                AddButton("track", "Go", () => null);
            }
        }

        /// <summary>
        /// Gives the add-on a recursive host mock, lets it draw into a mocked container of the
        /// given type, and captures the data it passes to SetTemplate. The result stays null when
        /// the add-on never calls SetTemplate, which the tests use to show that a container type is
        /// refused.
        /// </summary>
        private static ViewTemplateData Draw(SingletonViewPriorityBase addOn, IViewContainerType containerType)
        {
            addOn.SetHost(new Mock<IHost> { DefaultValue = DefaultValue.Mock }.Object);
            ViewTemplateData drawn = null;
            var container = new Mock<IViewContainer>();
            container.Setup(c => c.ViewContainerType).Returns(containerType);
            // The callback casts to ViewTemplateData, so template data of any other type fails the
            // test with a cast error. Returns hands back an update action that does nothing.
            container.Setup(c => c.SetTemplate(It.IsAny<IViewTemplateData>()))
                .Callback((IViewTemplateData data) => drawn = (ViewTemplateData)data).Returns(data => { });
            addOn.AddBodyToContainer(container.Object);
            return drawn;
        }

        [Fact]
        public void APanelFillsThePanelTemplateInTheMessagesContainerAndThePreviewTemplateInThePreview()
        {
            var panel = Draw(new TestPanel("memory-n"), MessageContainerType.Instance);
            Assert.Equal(typeof(PanelTemplate), panel.TemplateType);
            // A bare name such as memory-n is expected under \jaldalix\home in the messages
            // container.
            Assert.Equal(@"\jaldalix\home\memory-n", ((IImageBackground)panel.Background).Path);
            Assert.Contains(panel.Elements.OfType<SimpleParagraph>(), p => ParagraphBase.GetText(p) == "body");
            Assert.Equal("Go", ((IViewNavigationLink)panel.Elements.OfType<IHorizontalPanel>().Single().Columns.Single().Content).Label);

            var preview = Draw(new TestPanel(@"inc\msgback-dsm.png"), PanelPreviewContainerType.Instance);
            Assert.Equal(typeof(PanelPreviewTemplate), preview.TemplateType);
            // A name that already has a folder keeps it; only its .png extension is dropped.
            Assert.Equal(@"inc\msgback-dsm", ((IImageBackground)preview.Background).Path);
            // The preview leaves out the body paragraph that the full panel shows.
            Assert.DoesNotContain(preview.Elements.OfType<SimpleParagraph>(), p => ParagraphBase.GetText(p) == "body");

            // A container type the panel does not know gets no template, so Draw returns null.
            Assert.Null(Draw(new TestPanel(""), new Mock<IViewContainerType>().Object));
        }

        /// <summary>
        /// Lets a test put messages straight into the base class's list and visibility map, and
        /// stubs every loading, registry and toast hook. IsMessageVisible answers true for every
        /// message.
        /// </summary>
        private class TestMessageManager : CommonMessageManagerBase
        {
            public void Add(IMessageWrapper message, bool visible)
            {
                allMessages.Add(message);
                visibleStates.Add(message, visible);
            }

            public void ReEvaluateVisibility()
            {
                // Exposes the protected change handler so the test can start a visibility pass by
                // hand.
                OnVisibleAddMessagesChanged();
            }

            protected override void RegisterForUpdates(IGoal goal) { }
            protected override void WriteRegistryData(bool updateAvailable) { }
            public override void BeginLoadingMessages() { }
            protected override bool IsMessageVisible(IMessageWrapper message) { return true; }
            protected override ToolbarWriter ToolbarWriter { get { return null; } }
            protected override void SetNoIssuesToastValues(IToastWindow toast, string toastType, bool newMessages) { }
            protected override void SetIssuesToastValues(IToastWindow toast, string p, int num, Severity severity) { }
            protected override void SetSupportMessagesToastValues(IToastWindow toast, int num) { }
            protected override void SetUpdateToastValues(IToastWindow toast) { }
            protected override void SetCriticalToastValues(IToastWindow toast) { }
        }

        [Fact]
        public void TheMessageManagerCountsTheVisibleMessagesThatAreNewAndNotDismissed()
        {
            var manager = new TestMessageManager();
            var messages = Enumerable.Range(0, 4).Select(i => new SpecialOfferMessageWrapper(Provider("Message" + i), "PelviMex.AddOns.Inc.Messages")).ToList();
            DataOf("Message0").Setup(d => d.IsNew).Returns(true);
            DataOf("Message1").Setup(d => d.IsNew).Returns(true);
            DataOf("Message1").Setup(d => d.IsDismissed).Returns(true);
            DataOf("Message3").Setup(d => d.IsNew).Returns(true);
            manager.Add(messages[0], true);
            manager.Add(messages[1], true);
            manager.Add(messages[2], true);
            manager.Add(messages[3], false);
            int changes = 0;
            manager.VisibleMessagesAdded += added => changes++;

            // Message0 is visible, new and not dismissed. Message1 is dismissed, Message2 is not
            // new and Message3 was added hidden, so the count is 1.
            Assert.Equal(1, manager.NewMessageCount);
            Assert.True(messages[0].ShouldNotify);
            Assert.False(messages[1].ShouldNotify);
            // Setting AlreadyNotified to "true" in the message's data turns ShouldNotify off, even
            // though the message is still new.
            DataOf("Message0").Setup(d => d.GetValue("AlreadyNotified")).Returns("true");
            Assert.False(messages[0].ShouldNotify);

            // After the pass, hidden Message3 now counts, since IsMessageVisible returns true: the
            // count rises from 1 to 2 and VisibleMessagesAdded fires once.
            manager.ReEvaluateVisibility();
            Assert.Equal(2, manager.NewMessageCount);
            Assert.Equal(1, changes);
        }

        [Fact]
        public void AHomeTileTakesTheMostCriticalStatusOfItsChildren()
        {
            // Completes the system-information gathered event before building the tile. A new tile
            // with no children reports ChecksPassed.
            SystemInformationGathered.Instance.OnComplete();
            var tile = new SecurityAddOn();
            Assert.Equal(ActionItemStatus.ChecksPassed, tile.Status);

            var passing = new Mock<IActionItem>();
            passing.Setup(a => a.Status).Returns(ActionItemStatus.ChecksPassed);
            var failing = new Mock<IActionItem>();
            failing.Setup(a => a.Status).Returns(ActionItemStatus.IssuesFound);
            tile.AddChild(Provider("Child1", passing.Object));
            tile.AddChild(Provider("Child2", failing.Object));
            // ReEvaluateStatus takes the most severe child status, here IssuesFound over
            // ChecksPassed.
            tile.ReEvaluateStatus();
            Assert.Equal(ActionItemStatus.IssuesFound, tile.Status);

            failing.Setup(a => a.Status).Returns(ActionItemStatus.CriticalProblemsFound);
            // With the failing child now critical, a second pass raises the tile to
            // CriticalProblemsFound.
            tile.ReEvaluateStatus();
            Assert.Equal(ActionItemStatus.CriticalProblemsFound, tile.Status);
            // Reads the private ChildrenViewCategoryId field by reflection, so renaming that field
            // breaks this assert.
            Assert.Equal("PelviMex.AddOns.Inc.Security", tile.GetType().GetField("ChildrenViewCategoryId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(tile));
        }

        [Fact]
        public void AHomeTileDrawsItsCompactSummaryIntoTheHomePagesSummaryContainerOnly()
        {
            // In the home summary container the tile draws the compact template; in the messages
            // container it draws nothing.
            var drawn = Draw(new SecurityAddOn(), ActionItemSummaryContainerType.Instance);
            Assert.Equal(typeof(CompactActionItemTemplate), drawn.TemplateType);

            Assert.Null(Draw(new SecurityAddOn(), MessageContainerType.Instance));
        }
    }
}
