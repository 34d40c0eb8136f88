using System;
using System.IO;
using tonopahclient;
using Xunit;

namespace tonopahclientcsharp.Tests
{
    public class LocalStoreTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "tonopah-local-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        [Fact]
        public void EvaluatesTargetingWithTheProvidersProperties()
        {
            using (var provider = new CountryProvider("DE"))
            using (var evaluator = new TargetingEvaluator(false, provider))
            using (var log = new meldanix.MeldanixStringReference())
            {
                Assert.Equal(TargetingState.TargetingState_Targeted, evaluator.evaluateXML("<targeting><property name=\"country\" value=\"DE\"/></targeting>"));
                Assert.Equal(TargetingState.TargetingState_NotTargeted, evaluator.evaluateXML("<targeting><property name=\"country\" value=\"FR\"/></targeting>", log));
                Assert.Equal("country: DE != FR\n", log.toString());
                Assert.Equal(TargetingState.TargetingState_Unknown, evaluator.evaluateXML("<rules/>"));
            }
        }

        [Fact]
        public void KeepsTrackingSessionsAcrossManagers()
        {
            string id;
            using (var uploads = new UploadManager(folder))
            using (var parameters = new SessionParameters())
            {
                parameters.add("app", "scan");
                using (var session = uploads.createSession(parameters))
                    id = session.sessionID();
            }
            using (var uploads = new UploadManager(folder))
            using (var filter = new SessionParameters())
            using (var session = uploads.findSessionByID(id))
            {
                Assert.True(session.isValid());
                filter.add("app", "scan");
                Assert.Equal(1u, uploads.findSessions(filter).size());
                filter.add("app", "fix");
                Assert.Equal(0u, uploads.findSessions(filter).size());
                Assert.False(uploads.findSessionByID("no-such-session").isValid());
            }
            Assert.Throws<ApplicationException>(() => new UploadManager("/proc/tonopah-tracking"));
        }

        [Fact]
        public void AddOnDataStoreKeepsValuesPerAddOn()
        {
            using (var store = new AddOnDataStore(folder))
            {
                Assert.True(store.setValue("addon-1", "lastRun", "2026-12-18\tmorning"));
                Assert.True(store.setValue("addon-2", "lastRun", "never"));
                Assert.True(store.setValues("enabled", "false"));
                Assert.True(store.remove("addon-2", "lastRun"));
            }
            using (var store = new AddOnDataStore(folder))
            {
                Assert.Equal("2026-12-18\tmorning", store.getValue("addon-1", "lastRun"));
                Assert.False(store.contains("addon-2", "lastRun"));
                Assert.Equal("false", store.getValue("addon-1", "enabled"));
                Assert.Equal("false", store.getValue("addon-2", "enabled"));
            }
        }
    }
}
