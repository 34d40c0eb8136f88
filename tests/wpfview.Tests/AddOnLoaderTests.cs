using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using meldanix.controllers;
using PelviMex;
using PelviMex.Loader;
using PelviMex.Utilities;
using Xunit;

namespace wpfview.Tests
{
    /// <summary>
    /// The add-ons as the program's start loads them: the built add-on assemblies in the AddOns folder beside the
    /// program (the build puts them beside the tests too), found and created by the loader of PelviMex.Core; the
    /// Jaldalix set, which the program does not ship, is read from the tests' own TestAddOns folder after the start.
    /// </summary>
    [Collection("MainController")]
    public class AddOnLoaderTests
    {
        private const string Accessories = "PelviMex.AddOns.Jaldalix.Categories.Accessories.";
        private const string Value = "PelviMex.AddOns.Jaldalix.Categories.Value.";
        private static readonly string Home = Path.Combine(Path.GetDirectoryName(new Uri(typeof(AddOnLoaderTests).Assembly.CodeBase).LocalPath), "engine");

        private static List<string> StartAndLoadCategory(string viewCategoryId)
        {
            MainController.Instance.StartAddOns();
            MainController.Instance.Core.AssemblyAndAddonLoader.BeginLoadingAddonsFromNewAssemblies(
                AssemblyLocation.TestAddOns, new[] { "PelviMex.AddOns.Jaldalix.dll" });
            var arrived = new List<string>();
            ViewCategoryLoader.LoadAddOnsInCategory(viewCategoryId, addOn => arrived.Add(addOn.ProvideType<IProcessUniqueIdentification>().Id));
            return arrived;
        }

        [Fact]
        public void TheAddOnsOfAViewCategoryArriveExceptThoseRefusingTheirHost()
        {
            List<string> arrived = StartAndLoadCategory("PelviMex.AddOns.Jaldalix.Accessories");

            Assert.Contains(Accessories + "MonitorsAddOn", arrived);
            Assert.Contains(Accessories + "MemoryAddOn", arrived);
            // Office 2010 is not installed here, so its SetHost refuses: it is never delivered.
            Assert.DoesNotContain(Accessories + "Office2010ActivationAddOn", arrived);
            Assert.Null(MainController.Instance.Core.AddOnLoader.GetLoadedAddOnById(
                new StringToIProcessUniqueIdentification(Accessories + "Office2010ActivationAddOn")));
        }

        [Fact]
        public void TheSecurityItemsArriveAsTheShippedResourcesSayTheEngineEnumeratesSecurityInformation()
        {
            List<string> arrived = StartAndLoadCategory("PelviMex.AddOns.Jaldalix.Security");

            foreach (string item in new[] { "AntiVirusAddOn", "FirewallAddOn", "PasswordsAddOn" })
                Assert.Contains("PelviMex.AddOns.Jaldalix.Categories.Security." + item, arrived);
        }

        [Fact]
        public void AnIgnoreLinkIgnoresTheLoadedItemOfItsIdAndHeedsItAgain()
        {
            var id = new StringToIProcessUniqueIdentification("PelviMex.AddOns.Jaldalix.Categories.Security.FirewallAddOn");
            Assert.Contains(id.Id, StartAndLoadCategory("PelviMex.AddOns.Jaldalix.Security"));
            var item = MainController.Instance.Core.AddOnLoader.GetLoadedAddOnById(id).ProvideType<PelviMex.AddOn.IIgnoreable>();

            new meldanix.controllers.actions.utility.SetIsIgnored(id, true).Execute();
            Assert.True(item.IsIgnored);
            new meldanix.controllers.actions.utility.SetIsIgnored(item, false).Execute();
            Assert.False(item.IsIgnored);
        }

        [Fact]
        public void TheStartCreatesTheAddOnsOfNoCategoryFoundByTheIdTheyGiveThemselves()
        {
            MainController.Instance.StartAddOns();

            // PelviMex.AddOns' SWDiagManagerAddOn, which the script pages ask for by the manager's id.
            Assert.Equal("SWDiagManagerAddOn", PelviMex.Utilities.AddOn.SoftwareDiagnostics.SoftwareDiagnosticManager.Get.GetType().Name);
        }

        [Fact]
        public void AnAddOnArrivesOnlyOnceTheGoalItDependsOnIsComplete()
        {
            List<string> arrived = StartAndLoadCategory("PelviMex.AddOns.Jaldalix.Value");

            Assert.Contains(Value + "APSAddOn", arrived);
            Assert.DoesNotContain(Value + "PasswordManagerAddOn", arrived);

            // The engine (its stand-in's home) has a fingerprint reader, which the add-on's SetHost asks for.
            zalnono.asapicsharp.openConnection(Home, false);
            zalnono.asapicsharp.enumerateDevices();
            Assembly jaldalix = AppDomain.CurrentDomain.GetAssemblies().Single(a => a.GetName().Name == "PelviMex.AddOns.Jaldalix");
            var fingerprintInfoReady = (GoalBase)jaldalix.GetType("PelviMex.AddOns.Jaldalix.Goal.FingerprintInfoReady")
                .GetField("Instance", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy).GetValue(null);
            fingerprintInfoReady.OnComplete();

            Assert.Contains(Value + "PasswordManagerAddOn", arrived);
        }
    }
}
