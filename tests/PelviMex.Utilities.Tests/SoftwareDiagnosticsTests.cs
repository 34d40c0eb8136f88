/*
 * Tests the software diagnostic base, fix actions, issues, result XML and run tracking using two
 * test types. RecordedFix takes its key from its parameters and counts its runs. LeakDiag's scan
 * reports two issues that share one fix and ends with NotOk. Scan raises run events and skips
 * ScanInternal when the diagnostic does not target the system or was aborted. A result written by
 * GetXML reads back through GetResultFromSessionState, which rebuilds fixes by type and shares one
 * fix between issues. Running a fix needs the store's last session and records the fix in that
 * session's fix transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Moq;
using PelviMex.AddOn;
using PelviMex.DataStore;
using PelviMex.SystemInformation;
using PelviMex.Utilities.AddOn.SoftwareDiagnostics;
using PelviMex.Utilities.Tracking;
using Xunit;

namespace PelviMex.Utilities.Tests
{
    public class RecordedFix : FixActionBase
    {
        public RecordedFix(string action, string target)
        {
            // Gives the key "action>restart,target>app.exe" for the fix built in LeakDiag.
            Parameters = new List<string> { "action>" + action, "target>" + target };
        }

        public override string Id
        {
            // The Id is the prefix "RecordedFix " followed by the key.
            get { return "RecordedFix " + Key; }
        }

        public override string Key
        {
            get { return string.Join(",", Parameters); }
        }

        /// <summary>
        /// Sets Status without running anything, so the issue status test needs no session.
        /// </summary>
        public void Report(FixActionStatus status)
        {
            Status = status;
        }

        public int Runs;

        /// <summary>
        /// The Executing status seen in the fix test comes before this call, and this sets
        /// Launched.
        /// </summary>
        protected override void ExecuteInternal()
        {
            Runs++;
            Status = FixActionStatus.Launched;
        }
    }

    public class LeakDiag : SoftwareDiagnosticBase
    {
        private readonly string name;
        /// <summary>
        /// Returned as TargetsThisSystem. null gives NotApplicable with no scan, and false gives
        /// NotApplicable in the enumerator test.
        /// </summary>
        public bool? Targets = true;
        /// <summary>
        /// Counts ScanInternal calls, which shows whether a scan was skipped.
        /// </summary>
        public int Scans;

        public LeakDiag(string name = "Leak")
        {
            this.name = name;
        }

        public override string Name
        {
            get { return name; }
        }

        public override bool? TargetsThisSystem
        {
            get { return Targets; }
        }

        protected override string LabelKey
        {
            get { return "leak.label"; }
        }

        protected override void ScanInternal()
        {
            Scans++;
            // The same instance goes into both issues, so the result holds one distinct fix whose
            // BsodKey joins both issue names.
            var restart = new RecordedFix("restart", "app.exe");
            var memory = new Issue("MemoryLeak", "Memory grows");
            // Only the memory issue gets a parameter; the run track checks that the handle issue
            // has no parameters element.
            memory.AddParameter(new KeyValuePair<string, string>("Process", "app.exe"));
            memory.AddFix(restart);
            var handles = new Issue("HandleLeak", "Handles grow");
            handles.AddFix(restart);
            AddIssue(memory);
            AddIssue(handles);
            SetResult(SoftwareDiagResult.NotOk);
        }
    }

    public class SoftwareDiagnosticsTests
    {
        public SoftwareDiagnosticsTests()
        {
            TestCore.Install();
        }

        [Fact]
        public void ScanRecordsIssuesAndTheirDistinctFixes()
        {
            var diag = new LeakDiag();
            var states = new List<RunEventType>();
            diag.RunStateChanged += states.Add;

            // The session text passed here becomes the result's SessionUUID.
            diag.Scan("session-1");

            Assert.Equal(new[] { RunEventType.Start, RunEventType.FinishSuccess }, states.ToArray());
            Assert.Equal(SoftwareDiagResult.NotOk, diag.Result.Result);
            Assert.Equal(new[] { "MemoryLeak", "HandleLeak" }, diag.Result.GetIssues().Select(i => i.Name));
            IFixAction fix = diag.Result.GetFixes().Single();
            Assert.Equal(diag.Id, fix.DiagnosticId);
            // BsodKey joins the names of the issues holding the fix, in the order they were added.
            Assert.Equal("MemoryLeak,HandleLeak", fix.BsodKey);
            Assert.Equal(100, diag.Progress);
        }

        [Fact]
        public void ADiagnosticThatDoesNotTargetTheSystemIsNotApplicable()
        {
            var diag = new LeakDiag { Targets = null };

            diag.Scan("session-1");

            // A diagnostic that does not target the system never runs ScanInternal and has no
            // issues.
            Assert.Equal(0, diag.Scans);
            Assert.Equal(SoftwareDiagResult.NotApplicable, diag.Result.Result);
            Assert.Empty(diag.Result.GetIssues());
        }

        [Fact]
        public void AnAbortStopsTheNextScanOnly()
        {
            var diag = new LeakDiag();
            var states = new List<RunEventType>();
            diag.RunStateChanged += states.Add;

            // The abort applies to the next scan only: it emits Start then Stop and skips
            // ScanInternal, and the scan for session-2 runs normally.
            diag.Abort();
            diag.Scan("session-1");
            Assert.Equal(SoftwareDiagResult.NotOk, diag.Result.Result);
            Assert.Equal(0, diag.Scans);

            diag.Scan("session-2");
            Assert.Equal(1, diag.Scans);
            Assert.Equal(new[] { RunEventType.Start, RunEventType.Stop, RunEventType.Start, RunEventType.FinishSuccess }, states.ToArray());
        }

        [Fact]
        public void TheSessionRecordReadsBackIntoTheSameResult()
        {
            var diag = new LeakDiag();
            diag.Scan("session-1");
            string xml = ((SoftwareDiagnosticResult)diag.Result).GetXML();
            DateTime stamp = diag.Result.GetIssues().First().TimeStamp;

            var reader = new LeakDiag();
            // A different instance reads the XML, so the result depends only on the text.
            ISoftwareDiagResult read = reader.GetResultFromSessionState(xml);

            Assert.Equal("session-1", ((SoftwareDiagnosticResult)read).SessionUUID);
            Assert.Equal(SoftwareDiagResult.NotOk, read.Result);
            IIssue memory = read.GetIssues().First();
            Assert.Equal("Memory grows", memory.Description);
            // The comparison drops milliseconds, so the stamp is expected to survive to the
            // second.
            Assert.Equal(new DateTime(stamp.Year, stamp.Month, stamp.Day, stamp.Hour, stamp.Minute, stamp.Second), memory.TimeStamp);
            Assert.Contains(new KeyValuePair<string, string>("Process", "app.exe"), memory.GetParameters());
            // The fix is rebuilt from its stored type as a RecordedFix with the same key.
            var fix = Assert.IsType<RecordedFix>(memory.GetFixes().Single());
            Assert.Equal("action>restart,target>app.exe", fix.Key);
            // both issues name the same fix, which is built once
            Assert.Same(fix, read.GetIssues().Last().GetFixes().Single());
        }

        [Fact]
        public void AnUnknownResultOrFixTypeIsReadAsNotApplicableWithoutTheFix()
        {
            // "Bogus" is not a known result, and No.Such.Fix names no type.
            const string xml = "<SoftwareDiagnosticResult><SessionId>s</SessionId><Result>Bogus</Result>"
                + "<Issue Name=\"A\" Description=\"d\"><Fix><Type>No.Such.Fix</Type></Fix></Issue></SoftwareDiagnosticResult>";

            ISoftwareDiagResult read = new LeakDiag().GetResultFromSessionState(xml);

            Assert.Equal(SoftwareDiagResult.NotApplicable, read.Result);
            // The issue is kept, but its unknown fix is dropped.
            Assert.Empty(read.GetIssues().Single().GetFixes());
            // A record with no session or result reads as null.
            Assert.Null(new LeakDiag().GetResultFromSessionState("<SoftwareDiagnosticResult />"));
        }

        [Fact]
        public void AFixRunsInTheLastSessionsFixTransactionAndIsRecorded()
        {
            var manager = new Mock<ISoftwareDiagnosticManager>();
            manager.Setup(m => m.Diagnostics).Returns(new[] { new Mock<ITypeProvider>().Object });
            var managerAddOn = new Mock<ITypeProvider>();
            managerAddOn.Setup(p => p.ProvideType<ISoftwareDiagnosticManager>()).Returns(manager.Object);
            TestCore.Mock.Setup(c => c.AddOnLoader.GetLoadedAddOnById(It.Is<IProcessUniqueIdentification>(i => i.Id == SoftwareDiagnosticManager.Id)))
                .Returns(managerAddOn.Object);
            TestCore.Mock.Setup(c => c.UISynchronization.IsCurrentThreadNotTheUIThread).Returns(true);
            var fix = new RecordedFix("restart", "app.exe");
            var record = new Mock<IFix>();
            var transaction = new Mock<IFixTransaction>();
            // StartFix is set up for this exact fix instance, which the data store must hand back
            // for the fix to be recorded.
            transaction.Setup(t => t.StartFix(fix)).Returns(record.Object);
            var session = new Mock<ISession>();
            session.Setup(s => s.GetFixTransaction(true)).Returns(transaction.Object);
            var store = Mock.Get(TestCore.Mock.Object.DataStore.SoftwareDiagnostic);
            store.Setup(s => s.GetLastSession()).Returns(session.Object);
            var statuses = new List<FixActionStatus>();
            fix.StatusChanged += statuses.Add;

            fix.Execute();

            Assert.Equal(1, fix.Runs);
            // Execute reports Executing before ExecuteInternal sets Launched.
            Assert.Equal(new[] { FixActionStatus.Executing, FixActionStatus.Launched }, statuses.ToArray());
            record.Verify(r => r.End(fix));

            // without a session to record it in, the fix does not run
            store.Setup(s => s.GetLastSession()).Returns((ISession)null);
            fix.Execute();
            // Runs is still 1, so nothing ran without a session.
            Assert.Equal(1, fix.Runs);
        }

        [Fact]
        public void AScriptFixWaitsForTheDiagnosticResultOfItsOwnRunInAZoneEastOfUtc()
        {
            // TZ is saved here and restored in finally. ClearCachedData makes TimeZoneInfo read
            // the changed zone.
            string zone = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Europe/Berlin");
            TimeZoneInfo.ClearCachedData();
            try
            {
                TestCore.Mock.Setup(c => c.UISynchronization.IsCurrentThreadNotTheUIThread).Returns(true);
                // The first read is a FAIL from 30 minutes earlier, and later reads give a PASS
                // stamped now. The fix reaches Launched only by waiting past the older result.
                var earlier = Mock.Of<IHardwareScanInfo>(r => r.TimeStamp == DateTime.Now.AddMinutes(-30) && r.OverallResult == "FAIL");
                int reads = 0;
                TestCore.Mock.Setup(c => c.SystemInformation.Hardware.LastDiagnosticResult())
                    .Returns(() => ++reads == 1 ? earlier : Mock.Of<IHardwareScanInfo>(r => r.TimeStamp == DateTime.Now && r.OverallResult == "PASS"));
                // DefaultValue.Mock makes the task's members return mocks instead of null.
                var fix = new ScriptFixAction(new Mock<ITask> { DefaultValue = DefaultValue.Mock }.Object, null);

                fix.Execute();

                Assert.Equal(FixActionStatus.Launched, fix.Status);
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void AnIssueIsLaunchedOnlyWhenEveryFixWasLaunched()
        {
            var first = new RecordedFix("a", "1");
            var second = new RecordedFix("b", "2");
            var issue = new Issue("I", "d");
            issue.AddFix(first);
            issue.AddFix(second);

            first.Report(FixActionStatus.Launched);
            // One fix launched while the other has not run leaves the issue at Not_run.
            Assert.Equal(FixActionStatus.Not_run, issue.Status);

            second.Report(FixActionStatus.Launched_with_errors);
            // Once every fix has launched, any launch with errors makes the issue
            // Launched_with_errors.
            Assert.Equal(FixActionStatus.Launched_with_errors, issue.Status);

            second.Report(FixActionStatus.Launched);
            Assert.Equal(FixActionStatus.Launched, issue.Status);
            // The tracking text spells the status with spaces.
            Assert.Equal("Launched with errors", FixActionBase.MapFixActionStatusToTrackingString(FixActionStatus.Launched_with_errors));
        }

        [Fact]
        public void TheRunTrackListsDiagnosticsIssuesAndFixesButNotTheBsodTroubleshooter()
        {
            var diag = new LeakDiag();
            diag.Scan("session-1");
            var bsod = new LeakDiag("BSODTroubleshooting");
            var unscanned = new LeakDiag("Idle") { Targets = null };

            // Start "10", end "20", and a null before the session id. No top-level result
            // attribute is written.
            var track = new SWDiagnosticRunTrack(new List<ISoftwareDiag> { diag, bsod, unscanned }, "10", "20", null, "session-1");
            XElement xml = track.ToXml();

            Assert.Equal("10", (string)xml.Attribute("startTime"));
            Assert.Null(xml.Attribute("result"));
            Assert.Equal("session-1", (string)xml.Attribute("sessionId"));
            var diagnostics = xml.Element("SWDiagnostics").Elements("SWDiagnostic").ToList();
            // BSODTroubleshooting is left out. Idle was never scanned and is listed without a
            // result or issues.
            Assert.Equal(new[] { "Leak", "Idle" }, diagnostics.Select(d => (string)d.Attribute("key")));
            Assert.Equal("NotOk", (string)diagnostics[0].Attribute("result"));
            Assert.Null(diagnostics[1].Attribute("result"));
            Assert.Null(diagnostics[1].Element("SWDiagnosticIssues"));
            var issues = diagnostics[0].Element("SWDiagnosticIssues").Elements("SWDiagnosticIssue").ToList();
            Assert.Equal("app.exe", (string)issues[0].Element("parameters").Element("parameter").Attribute("value"));
            Assert.Null(issues[1].Element("parameters"));
            var fix = diagnostics[0].Element("SWDiagnosticFixActions").Elements("SWDiagnosticFixAction").Single();
            // issuekeys carries the same joined issue names as BsodKey.
            Assert.Equal("MemoryLeak,HandleLeak", (string)fix.Attribute("issuekeys"));
            // A track holding only the BSOD troubleshooter has no SWDiagnostic element. This
            // constructor call passes no session id.
            Assert.False(new SWDiagnosticRunTrack(new List<ISoftwareDiag> { bsod }, null, null, null).HasSwDiagnosticElement);
        }
    }
}
