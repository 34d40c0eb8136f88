/*
 * Tests the software diagnostic enumerator singleton against TestCore mocks. A manager add-on
 * supplies the diagnostics, the data store's software diagnostic mock supplies sessions, and the
 * redistributor mock captures submitted tracking. A run ends the unfinished last session, starts
 * one new session, records each queued diagnostic in its run transaction, and takes its start and
 * end times from that transaction. It then submits a single tracking XML. The second test calls
 * Enumerate again from inside StartSession and checks that no second session or scan follows.
 * Instance is shared, so its state carries across tests.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Moq;
using PelviMex.AddOn;
using PelviMex.DataStore;
using PelviMex.Utilities.AddOn.SoftwareDiagnostics;
using Xunit;

namespace PelviMex.Utilities.Tests
{
    public class EnumeratorTests
    {
        public EnumeratorTests()
        {
            TestCore.Install();
        }

        [Fact]
        public void ARunScansTheQueueInANewSessionRecordsEachDiagnosticAndSubmitsTheTracking()
        {
            var first = new LeakDiag("First");
            // Targets false leads to a NotApplicable result.
            var second = new LeakDiag("Second") { Targets = false };
            LoadManager().Setup(m => m.SoftwareDiagnostics).Returns(new ISoftwareDiag[] { first, second });

            var unfinished = new Mock<ISession>();
            var recorded = new List<ISoftwareDiag>();
            var run = new Mock<IRunTransaction>();
            run.Setup(r => r.StartTime).Returns(1000);
            run.Setup(r => r.EndTime).Returns(2000);
            // Each StartDiagnostic gets a new IDiagnostic mock, and the callback logs the
            // diagnostics in the order they are recorded.
            run.Setup(r => r.StartDiagnostic(It.IsAny<ISoftwareDiag>())).Returns(() => new Mock<IDiagnostic>().Object)
                .Callback<ISoftwareDiag>(recorded.Add);
            var session = new Mock<ISession>();
            session.Setup(s => s.SessionId).Returns(42);
            session.Setup(s => s.GetRunTransaction(It.IsAny<bool>())).Returns(run.Object);
            var store = Mock.Get(TestCore.Mock.Object.DataStore.SoftwareDiagnostic);
            store.Setup(s => s.GetSessions(null, null)).Returns(new List<ISession> { unfinished.Object });
            // The unfinished session comes from both lookups, and the run must end it.
            store.Setup(s => s.GetLastSession()).Returns(unfinished.Object);
            store.Setup(s => s.StartSession()).Returns(session.Object);
            var submitted = new List<object>();
            Mock.Get(TestCore.Mock.Object.DataRedistributor).Setup(d => d.SubmitData(It.IsAny<object>())).Callback<object>(submitted.Add);

            var enumerator = SoftwareDiagnosticEnumerator.Instance;
            enumerator.Enqueue();
            // The first diagnostic is queued twice, once by the empty Enqueue and once here, yet
            // it is recorded only once.
            enumerator.Enqueue(new List<ISoftwareDiag> { first });
            enumerator.Enumerate("script");

            unfinished.Verify(s => s.End());
            Assert.Equal(new ISoftwareDiag[] { first, second }, recorded);
            Assert.Equal(SoftwareDiagResult.NotOk, first.Result.Result);
            Assert.Equal(SoftwareDiagResult.NotApplicable, second.Result.Result);
            // The session id 42 is stored in the result as text.
            Assert.Equal("42", ((SoftwareDiagnosticResult)first.Result).SessionUUID);
            Assert.Equal(SoftwareDiagnosticEnumerationState.Enumerated, enumerator.State);
            Assert.Equal(100, enumerator.Progress);
            // Start and end times come from the run transaction mock, 1000 and 2000.
            Assert.Equal(1000, enumerator.StartTime);
            Assert.Equal(2000, enumerator.EndTime);
            run.Verify(r => r.End());

            XElement track = XElement.Parse(((IRawTrackingData)submitted.Single()).XmlData);
            // scriptkey carries the argument passed to Enumerate.
            Assert.Equal("script", (string)track.Attribute("scriptkey"));
            Assert.Equal(new[] { "First", "Second" }, track.Descendants("SWDiagnostic").Select(d => (string)d.Attribute("key")));

            // with nothing queued a second run starts no session
            enumerator.Enumerate();
            // Once across both calls: the empty queue started no second session.
            store.Verify(s => s.StartSession(), Times.Once());
        }

        [Fact]
        public void ASecondEnumerateBeforeTheRunHasStartedStartsNoSecondSession()
        {
            LoadManager();
            var run = new Mock<IRunTransaction>();
            run.Setup(r => r.StartDiagnostic(It.IsAny<ISoftwareDiag>())).Returns(() => new Mock<IDiagnostic>().Object);
            var session = new Mock<ISession>();
            session.Setup(s => s.GetRunTransaction(It.IsAny<bool>())).Returns(run.Object);
            var store = Mock.Get(TestCore.Mock.Object.DataStore.SoftwareDiagnostic);
            store.Setup(s => s.GetSessions(null, null)).Returns(new List<ISession>());
            var enumerator = SoftwareDiagnosticEnumerator.Instance;
            var sessions = 0;
            // the second call arrives while the first is still opening its session
            store.Setup(s => s.StartSession()).Returns(session.Object).Callback(() =>
            {
                if (++sessions == 1)
                {
                    // This nested Enumerate runs while the first call is still inside
                    // StartSession.
                    enumerator.Enumerate();
                }
            });
            var diag = new LeakDiag("Quick");

            enumerator.Enqueue(new List<ISoftwareDiag> { diag });
            enumerator.Enumerate();

            Assert.Equal(1, sessions);
            // The diagnostic is scanned once, although Enumerate was entered twice.
            Assert.Equal(1, diag.Scans);
            Assert.Equal(SoftwareDiagnosticEnumerationState.Enumerated, enumerator.State);
        }

        /// <summary>The manager add-on that the enumerator finds by its id; the calls come off the UI thread.</summary>
        private static Mock<ISoftwareDiagnosticManager> LoadManager()
        {
            var manager = new Mock<ISoftwareDiagnosticManager>();
            var managerAddOn = new Mock<ITypeProvider>();
            managerAddOn.Setup(p => p.ProvideType<ISoftwareDiagnosticManager>()).Returns(manager.Object);
            // The enumerator finds the manager by SoftwareDiagnosticManager.Id, so only that id
            // returns the add-on.
            TestCore.Mock.Setup(c => c.AddOnLoader.GetLoadedAddOnById(It.Is<IProcessUniqueIdentification>(i => i.Id == SoftwareDiagnosticManager.Id)))
                .Returns(managerAddOn.Object);
            TestCore.Mock.Setup(c => c.UISynchronization.IsCurrentThreadNotTheUIThread).Returns(true);
            return manager;
        }
    }
}
