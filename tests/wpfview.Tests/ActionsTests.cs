using System;
using System.Collections;
using System.Collections.Generic;
using meldanix.controllers.actions.pagenav;
using meldanix.controllers.actions.utility;
using PelviMex;
using PelviMex.AddOn;
using PelviMex.Internet;
using PelviMex.Loader;
using Xunit;

namespace wpfview.Tests
{
    /// <summary>The actions that open web pages or need Internet access: consent first, proxy addresses resolved.</summary>
    [Collection("MainController")]
    public class ActionsTests
    {
        private class Consent : ILaunchWebpagePrivacyConsentHandler
        {
            public bool Allow;
            public int Asked;
            public bool ShouldLaunchWebpage() { Asked++; return Allow; }
            public bool ShouldLaunchAction(string accessDirection, ExecuteOperationDelegate action) { Asked++; return Allow; }
            public bool IsTemporaryOptIn() { return false; }
        }

        /// <summary>Resolves proxy://search to a search address with the "search" substitution; other proxies fail.</summary>
        private class Internet : IInternet
        {
            public IAccess Access { get { return null; } }
            public string GetExecutableUrl(string url) { UrlResult r; return GetExecutableUrl(url, null, out r); }
            public string GetExecutableUrl(string url, Hashtable subs) { UrlResult r; return GetExecutableUrl(url, subs, out r); }
            public string GetExecutableUrl(string url, Hashtable subs, out UrlResult result)
            {
                result = url == "proxy://search" ? UrlResult.Success : UrlResult.ValidationError;
                return result == UrlResult.Success ? "https://search.invalid/?q=" + subs["search"] : "";
            }
            public string DownloadText(string url) { throw new NotSupportedException(); }
            public string DownloadText(string url, int timeout) { throw new NotSupportedException(); }
            public byte[] DownloadByteArray(string url) { throw new NotSupportedException(); }
            public byte[] DownloadByteArray(string url, int timeout) { throw new NotSupportedException(); }
            public IBackgroundDownloader BackgroundDownloader { get { return null; } }
            public bool ValidateXml(string xml) { return true; }
            public bool ValidateTargeting(string xml) { return true; }
        }

        private class Page : LaunchWebPage
        {
            public readonly List<string> Opened = new List<string>();
            public Page(string url, bool suppressDialogs, ILaunchWebpagePrivacyConsentHandler consent) : base(url, suppressDialogs, consent) { }
            protected override void Open(string url) { Opened.Add(url); }
        }

        private static List<string> Launch(string url, bool suppressDialogs, Consent consent)
        {
            ICore saved = Core.Instance;
            Core.Instance = new PelviMex.CoreImplementation(t => null) { Internet = new Internet() };
            try
            {
                var page = new Page(url, suppressDialogs, consent) { Substitutions = new Hashtable { { "search", "disk" } } };
                page.Execute();
                return page.Opened;
            }
            finally
            {
                Core.Instance = saved;
            }
        }

        [Fact]
        public void ProxyAddressOpensResolvedWithItsSubstitutions()
        {
            Assert.Equal(new[] { "https://search.invalid/?q=disk" }, Launch("proxy://search", false, new Consent { Allow = true }));
        }

        [Fact]
        public void RefusedConsentOpensNothingUnlessDialogsAreSuppressed()
        {
            var consent = new Consent { Allow = false };
            Assert.Empty(Launch("proxy://search", false, consent));
            Assert.Equal(new[] { "https://search.invalid/?q=disk" }, Launch("proxy://search", true, consent));
            Assert.Equal(1, consent.Asked);
        }

        [Fact]
        public void UnresolvedAddressOpensNothing()
        {
            Assert.Empty(Launch("proxy://unknown", false, new Consent { Allow = true }));
        }

        [Theory]
        [InlineData(true, "action")]
        [InlineData(false, "cancelled")]
        public void ConsentRunsTheActionElseTheCancelDelegate(bool allow, string expected)
        {
            string ran = null;
            new CreateBRDAndLaunchAction(new Consent { Allow = allow }, () => ran = "cancelled", () => ran = "action", "upload").Execute();
            Assert.Equal(expected, ran);
        }

        /// <summary>A loaded page add-on: a view whose content is the add-on it shows.</summary>
        private class PageAddOn : ITypeProvider, IViewElement, IContainer<IProcessUniqueIdentification>
        {
            public IProcessUniqueIdentification Content { get; set; }
            public object UIElement { get { return "page view"; } }
            public T ProvideType<T>() where T : class { return this as T; }
        }

        /// <summary>Has only the page add-on "Pages.Support" loaded.</summary>
        private class Loader : IAddOnLoader
        {
            public readonly PageAddOn Page = new PageAddOn();
            public event AddOnLoadedEventHandler AddOnLoaded { add { } remove { } }
            public void ExecuteOrSubscribeToAddition(IProcessUniqueIdentification id, Action<ITypeProvider> onAdded)
            {
                if (id.Id == "Pages.Support") { onAdded(Page); }
            }
            public IEnumerable<ITypeProvider> GetLoadedAndSubscribeToNotLoadedAddonsForLogicalCategoryIds(IEnumerable<IProcessUniqueIdentification> ids, AddOnLoadedEventHandler handler) { throw new NotSupportedException(); }
            public void AddAddOnToContainer(ITypeProvider addOn, IViewContainer viewContainer) { throw new NotSupportedException(); }
            public void EnsureLogicalCategoryInstanceForType(IProcessUniqueIdentification id, Type type) { throw new NotSupportedException(); }
            public ITypeProvider GetLoadedAddOnById(IProcessUniqueIdentification id) { throw new NotSupportedException(); }
            public ISingleton GetLoadedAddOnSingletonById(IProcessUniqueIdentification id) { throw new NotSupportedException(); }
            public string GetAddOnVersionStringById(IProcessUniqueIdentification id) { throw new NotSupportedException(); }
            public List<IProcessUniqueIdentification> GetAllLoadedAddonIds() { throw new NotSupportedException(); }
            public IProcessUniqueIdentification AttemptGetIdFromClassName(string addonName) { throw new NotSupportedException(); }
        }

        [Fact]
        public void PageAddOnShowsItsViewWithTheAddOnAsContentAndItsButtons()
        {
            ICore saved = Core.Instance;
            var savedShow = ShowPageAddOn.ShowPage;
            var loader = new Loader();
            var shown = new List<string>();
            Core.Instance = new PelviMex.CoreImplementation(t => null) { AddOnLoader = loader };
            ShowPageAddOn.ShowPage = (action, page) => shown.Add(page + " at " + action.LinkPanelButton);
            try
            {
                var addOn = new StringToIProcessUniqueIdentification("Support.Warranty");
                new ShowPageAddOn(new StringToIProcessUniqueIdentification("Pages.Support"), "GetHelp", null) { AddOnId = addOn }.Execute();
                new ShowPageAddOn(new StringToIProcessUniqueIdentification("Pages.NotLoaded")).Execute();

                Assert.Equal(new[] { "page view at GetHelp" }, shown);
                Assert.Same(addOn, loader.Page.Content);
            }
            finally
            {
                Core.Instance = saved;
                ShowPageAddOn.ShowPage = savedShow;
            }
        }

        private class DiagResult : ISoftwareDiagResult
        {
            public string SessionUUID { get { return "s1"; } }
            public string DiagnosticId { get; set; }
            public IEnumerable<IFixAction> GetFixes() { return new IFixAction[0]; }
            public IEnumerable<IIssue> GetIssues() { return new IIssue[0]; }
            public SoftwareDiagResult Result { get { return default(SoftwareDiagResult); } }
            public string GetXML() { return "<result id=\"" + DiagnosticId + "\"/>"; }
        }

        [Fact]
        public void FixSessionFileHoldsTheScriptRunsThenEachFixedResult()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "wpfview.Tests." + Guid.NewGuid(), "fixes.xml");
            var results = new[] { new DiagResult { DiagnosticId = "disk" }, new DiagResult { DiagnosticId = "net" } };
            using (var appender = new zalnono.XmlAppender())
            {
                meldanix.helpers.Utilities.UtilSaveScriptResult.SaveFixSessionXML(file, appender, results);
            }

            var session = System.Xml.Linq.XElement.Load(file);
            Assert.Equal("<FixSession><ScriptRuns></ScriptRuns><result id=\"disk\" /><result id=\"net\" /></FixSession>",
                session.ToString(System.Xml.Linq.SaveOptions.DisableFormatting));
            System.IO.Directory.Delete(System.IO.Path.GetDirectoryName(file), true);
        }
    }
}
