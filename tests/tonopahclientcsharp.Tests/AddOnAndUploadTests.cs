/*
 * Runs the add-on downloader, the upload manager and the tracking manager against a local HTTP
 * server provided by the shared "server" collection fixture, which also supplies the key pair,
 * settings file and served folder. Tests write content into that folder and point the client
 * classes at its URLs. They then check the cache folder, the error text and the files the server
 * stored from uploads. Each wrapper object is created in a using block, so it is disposed at the
 * end of the test.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using tonopahclient;
using tonopahserver;
using Xunit;

namespace tonopahclientcsharp.Tests
{
    /// <summary>
    /// Tests in one xUnit collection share the ServerFixture instance and do not run in parallel
    /// with each other.
    /// </summary>
    [Collection("server")]
    public class AddOnAndUploadTests
    {
        private readonly ServerFixture server;

        public AddOnAndUploadTests(ServerFixture server) => this.server = server;

        /// <summary>
        /// Loads the server's public key from PEM; if that fails, the assertion shows getErrors()
        /// as its message. The caller disposes the returned utility.
        /// </summary>
        private CryptographicValidationUtility Validator()
        {
            var v = new CryptographicValidationUtility();
            Assert.True(v.LoadPublicKeyFromPem(TonopahServer.PublicKeyPem(server.Key)), v.getErrors());
            return v;
        }

        /// <summary>Serves a zip holding one file and returns its SHA-512 hex.</summary>
        private string PutZip(string name, string entry, string text)
        {
            // The using blocks close the entry writer and the archive before hashing, so the
            // digest covers the finished zip.
            string path = Path.Combine(server.Folder, "content", name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry(entry).Open()))
                writer.Write(text);
            using (var sha = SHA512.Create())
                return string.Concat(sha.ComputeHash(File.ReadAllBytes(path)).Select(b => b.ToString("x2")));
        }

        private class Assistant : IAddOnAssistant
        {
            /// <summary>
            /// Only api "3" passes, which is why a2 is refused.
            /// </summary>
            public override bool isApiCompatible(AddOnPayload payload) => payload.api() == "3";
        }

        [Fact]
        public void DownloadsAddOnsCheckingHashAndApi()
        {
            string hash = PutZip("addons/tips.zip", "pages/tip.html", "<p>tip</p>");
            // Four payloads share one zip and hash. a1 is accepted, a2 fails the API check, a3 is
            // of type tool rather than the allowed content, and a4 targets FR while the provider
            // reports DE; only a1 and a4 end up in the list.
            string manifest = server.Put("addons/master.xml",
                "<manifest>" +
                "<payload uuid=\"a1\" type=\"content\" state=\"live\" api=\"3\" hash=\"" + hash + "\" url=\"" + server.Url("addons/tips.zip") + "\"/>" +
                "<payload uuid=\"a2\" type=\"content\" state=\"live\" api=\"2\" hash=\"" + hash + "\" url=\"" + server.Url("addons/tips.zip") + "\"/>" +
                "<payload uuid=\"a3\" type=\"tool\" state=\"live\" api=\"3\" hash=\"" + hash + "\" url=\"" + server.Url("addons/tips.zip") + "\"/>" +
                "<payload uuid=\"a4\" type=\"content\" state=\"live\" api=\"3\" hash=\"" + hash + "\" url=\"" + server.Url("addons/tips.zip") + "\">" +
                "<targeting><property name=\"country\" value=\"FR\"/></targeting></payload>" +
                "</manifest>");
            // A hash of 128 zeros cannot match the zip, so b1 must fail verification and leave no
            // cache folder.
            string badManifest = server.Put("addons/bad.xml",
                "<manifest><payload uuid=\"b1\" type=\"content\" api=\"3\" hash=\"" + new string('0', 128) + "\" url=\"" + server.Url("addons/tips.zip") + "\"/></manifest>");
            string cache = Path.Combine(server.Folder, "addon-cache");
            using (var validator = Validator())
            using (var assistant = new Assistant())
            using (var provider = new CountryProvider("DE"))
            using (var downloader = new AddOnDownloader(cache, assistant, provider))
            using (var list = new AddOnPayloadList())
            {
                downloader.AddAllowedManifestType("content");
                // false means at least one payload failed; the others are still kept, as the
                // payload list shows.
                Assert.False(downloader.DownloadPayloadsViaMaster(validator, manifest)); // a2's API is refused
                Assert.Contains("a2: API 2 not compatible", downloader.getErrors());
                downloader.GetCurrentPayloadList(list);
                Assert.Equal(2u, list.size());
                Assert.Equal("a1", list.get(0).uuid());
                Assert.Equal("<p>tip</p>", File.ReadAllText(Path.Combine(list.get(0).contentDirectory(), "pages", "tip.html")));
                // a4 is listed but not targeted and has no content directory.
                Assert.Equal(TargetingState.TargetingState_NotTargeted, list.get(1).targetingState()); // a4 is for France only
                Assert.Equal("", list.get(1).contentDirectory());

                // Errors build up across calls, so they are cleared before the second manifest.
                downloader.clearErrors();
                Assert.False(downloader.DownloadPayloadsViaMaster(validator, badManifest));
                Assert.Contains("b1: the payload's SHA-512 hash does not match", downloader.getErrors());
                Assert.False(Directory.Exists(Path.Combine(cache, "b1")));
            }
        }

        private static S3Settings UploadSettings(string url)
        {
            var s3 = new S3Settings();
            // Only the URL changes between calls, so one helper serves both the unreachable and
            // the live endpoint.
            Assert.True(s3.importPolicyXml("<uploadPolicy><url>" + url + "</url><key>usage/${filename}</key><acl>private</acl>" +
                "<contentType>application/x-gzip</contentType><AWSAccessKeyId>test-id</AWSAccessKeyId><policy>cG9saWN5</policy><signature>c2ln</signature></uploadPolicy>"));
            return s3;
        }

        private static string Unzip(string file)
        {
            // Packets are gzip files; this reads one back as UTF-8 text.
            using (var gz = new GZipStream(File.OpenRead(file), CompressionMode.Decompress))
            using (var reader = new StreamReader(gz, Encoding.UTF8))
                return reader.ReadToEnd();
        }

        [Fact]
        public void UploadsUsagePackets()
        {
            string dir = Path.Combine(server.Folder, "tracking-" + Guid.NewGuid().ToString("N"));
            using (var uploads = new UploadManager(dir))
            using (var global = new UploadGlobalInfo())
            using (var settings = new PacketizeSettings())
            {
                global.setSystemID("SYS-42");
                // Records are stamped 1700000000, +1 and +2, so the oldest stamp is the first one.
                // Packetizing moves all cached data into a packet, leaving a cached size of 0.
                for (int i = 0; i < 3; i++)
                    Assert.True(uploads.cacheRecord(1700000000 + i, "<event name=\"scan\" n=\"" + i + "\"/>"));
                Assert.Equal(1700000000, uploads.getOldestCachedStamp());
                Assert.True(uploads.packetizeCache(global, settings));
                Assert.Equal(0, uploads.getCachedSize());

                // Port 0 lets the system choose a free port. Stopping the listener at once leaves
                // a port that refuses connections.
                var closed = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                closed.Start();
                string nowhere = "http://127.0.0.1:" + ((System.Net.IPEndPoint)closed.LocalEndpoint).Port + "/upload";
                closed.Stop();
                Assert.Equal(0, uploads.uploadPackets(UploadSettings(nowhere), 10000)); // the packet stays for the next try
                Assert.True(uploads.uploadFailed());

                // The packet kept from the failed attempt is sent now, returning 1 and clearing
                // the failed flag.
                Assert.Equal(1, uploads.uploadPackets(UploadSettings(server.Url("upload")), 10000));
                Assert.False(uploads.uploadFailed());
                // The server stores each upload as a .gz with a .fields file of its form fields.
                // The access key id picks this test's packet out of others in the shared folder.
                string packet = Directory.GetFiles(server.Server.UploadFolder, "*.gz").Single(f => File.ReadAllText(f + ".fields").Contains("AWSAccessKeyId=test-id"));
                string xml = Unzip(packet);
                // The packet carries the global system id as an attribute, along with the cached
                // records.
                Assert.Contains("systemID=\"SYS-42\"", xml);
                Assert.Contains("<event name=\"scan\" n=\"2\"/>", xml);
                Assert.Equal(0, uploads.uploadPackets(UploadSettings(server.Url("upload")), 10000)); // nothing left
            }
        }

        [Fact]
        public void TrackingUploadsThroughTheSignedPolicy()
        {
            // Serves a policy document and adds its URL to the fixture's settings file under
            // tracking.policy.url.
            string policy = server.Put("policy/upload.xml", "<uploadPolicy><url>" + server.Url("upload") + "</url><key>tracking/${filename}</key>" +
                "<AWSAccessKeyId>tracking-id</AWSAccessKeyId></uploadPolicy>");
            File.AppendAllText(server.SettingsFile, "tracking.policy.url=" + policy + "\n");
            using (var validator = Validator())
            using (var tracking = new TrackingManager(Path.Combine(server.Folder, "tracking-" + Guid.NewGuid().ToString("N"))))
            using (var global = new UploadGlobalInfo())
            {
                Assert.False(tracking.hasUploadedData());
                Assert.True(tracking.uploadManager().cacheRecord("<fix id=\"7\"/>"));
                // The single cached record goes up as one packet, so the count is 1.
                Assert.Equal(1, tracking.packetizeAndUpload(global, validator));
                Assert.True(tracking.uploadSucceeded());
                Assert.True(tracking.hasUploadedData());
                // Contains is used rather than a single match, because other tests in the
                // collection upload to the same folder.
                Assert.Contains(Directory.GetFiles(server.Server.UploadFolder, "*.gz"), f => Unzip(f).Contains("<fix id=\"7\"/>"));
            }
        }
    }
}
