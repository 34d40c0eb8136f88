using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using tonopahclient;
using tonopahserver;
using Xunit;

namespace tonopahclientcsharp.Tests
{
    [Collection("server")]
    public class DownloadTests
    {
        private readonly ServerFixture server;

        public DownloadTests(ServerFixture server) => this.server = server;

        private class Observer : IDownloadObserver
        {
            public readonly List<double> Done = new List<double>();
            public string ContentType;
            public override int handleProgress(double totalBytes, double downloadedBytes) { Done.Add(downloadedBytes); return 0; }
            public override void handleContentType(string contentType) => ContentType = contentType;
        }

        private CryptographicValidationUtility Validator()
        {
            var v = new CryptographicValidationUtility();
            Assert.True(v.LoadPublicKeyFromPem(TonopahServer.PublicKeyPem(server.Key)), v.getErrors());
            return v;
        }

        [Fact]
        public void DownloadsText()
        {
            string url = server.Put("notes/hello.txt", "Grüße from the server");
            using (var manager = new DownloadManager())
            {
                Assert.Equal("Grüße from the server", manager.downloadToString(url, 5000));
                Assert.Equal((int)DownloadResult.SUCCESS, manager.lastResult());
                Assert.Equal("", manager.downloadToString(server.Url("notes/missing.txt")));
                Assert.Equal((int)DownloadResult.DOWNLOADERROR, manager.lastResult());
                Assert.Contains("404", manager.getErrors());
            }
        }

        [Fact]
        public void DownloadsFileReportingToObserver()
        {
            string text = new string('x', 200000);
            string url = server.Put("big.txt", text);
            string file = Path.Combine(server.Folder, "big-copy.txt");
            using (var manager = new DownloadManager())
            using (var observer = new Observer())
            {
                Assert.True(manager.downloadToFile(observer, url, file), manager.getErrors());
                Assert.Equal(text, File.ReadAllText(file));
                Assert.StartsWith("text/plain", observer.ContentType);
                Assert.Equal(200000, observer.Done[observer.Done.Count - 1]);
            }
        }

        [Fact]
        public void AcceptsSignedXmlAndRefusesTamperedOrForeign()
        {
            string url = server.Put("policy/settings.xml", "<settings><country>DE</country></settings>");
            using (var validator = Validator())
            using (var manager = new DownloadManager())
            {
                string xml = manager.downloadAndValidateXml(validator, url);
                Assert.StartsWith("<settings><country>DE</country><Signature>", xml);
                Assert.True(validator.VerifyXmlSignature(xml));
                Assert.False(validator.VerifyXmlSignature(xml.Replace(">DE<", ">US<")));
                Assert.Contains("does not match", validator.getErrors());

                var foreign = new CryptographicValidationUtility();
                foreign.LoadPublicKeyFromPem(TonopahServer.PublicKeyPem(RSA.Create()));
                Assert.Equal("", manager.downloadAndValidateXml(foreign, url));
                Assert.Equal((int)DownloadResult.CRYPTOGRAPHYERROR, manager.lastResult());
            }
        }

        private class Country : ICustomPropertyProvider
        {
            public override void getProperty(string key, meldanix.MeldanixStringReference value)
            {
                if (key == "country") value.setString("DE");
            }
        }

        [Fact]
        public void ResolvesProxyUrls()
        {
            server.Put("proxy/8f3c1d2e", "<proxy><match property=\"country\" value=\"DE\">https://example.invalid/{country}/help</match><default>https://example.invalid/help</default></proxy>");
            server.Put("proxy/77aa0b1c", "<proxy><match property=\"country\" value=\"FR\">https://example.invalid/fr</match><default>https://example.invalid/help</default></proxy>");
            using (var validator = Validator())
            using (var provider = new Country())
            using (var agent = new UrlProxyAgent(server.Url("proxy/"), provider))
            {
                Assert.Equal("https://example.invalid/DE/help", agent.ProxyUrlToUrl(validator, "proxy://8f3c1d2e"));
                Assert.Equal(0, agent.lastResult());
                Assert.Equal("https://example.invalid/help", agent.UuidToUrl(validator, "77aa0b1c", 5000));
                Assert.Equal((int)UrlProxyAgentResult.DEFAULTMATCH, agent.lastResult());
                Assert.Equal("", agent.ProxyUrlToUrl(validator, "proxy://00000000"));
                Assert.Equal("https://plain.invalid/", agent.ProxyUrlToUrl(validator, "https://plain.invalid/"));
            }
        }
    }
}
