using System;
using System.Collections;
using System.Collections.Generic;
using meldanix.controllers.actions.utility;
using PelviMex;
using PelviMex.Internet;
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
    }
}
