/*
 * Exercises the engine through its C# wrapper classes. xUnit makes a new instance for each test,
 * so the constructor opens a connection on the "engine" folder beside the test assembly and
 * enumerates devices before every test, which lets each test look devices up right away. The
 * nested observer subclasses turn the callbacks they receive into lists or counters. Tests then
 * compare those lists with the exact order and text expected. One test runs a script and then
 * reads its log and failure alert back from the event store within a one-minute window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using zalnono;

namespace asapicsharp.Tests
{
    /// <summary>
    /// The engine's jobs through the zalnono wrappers, as the main program calls them, against the engine
    /// stand-in (stubs/asapicsharp) started on the home folder copied beside the tests.
    /// </summary>
    public class EngineTests
    {
        /// <summary>
        /// CodeBase is a file URI, so it goes through Uri.LocalPath to become a plain path before
        /// Path.GetDirectoryName finds the folder holding the test assembly.
        /// </summary>
        static readonly string Home = Path.Combine(Path.GetDirectoryName(new Uri(typeof(EngineTests).Assembly.CodeBase).LocalPath), "engine");
        /// <summary>
        /// Static, so every test instance shares it; it keeps one instance's open-and-enumerate
        /// pair from interleaving with another's.
        /// </summary>
        static readonly object Engine = new object();

        /// <summary>
        /// Runs before every test. The false argument is passed to openConnection as is, and
        /// enumerateDevices with no arguments builds the device tree that deviceByGuid and
        /// testByGuid search in the tests.
        /// </summary>
        public EngineTests()
        {
            lock (Engine)
            {
                zalnono.asapicsharp.openConnection(Home, false);
                zalnono.asapicsharp.enumerateDevices();
            }
        }

        /// <summary>
        /// Keeps each reported device name in arrival order. Complete holds the flag from the
        /// completion callback and stays false if no completion arrives.
        /// </summary>
        class RecordingEnumerationObserver : EnumerationObserver
        {
            public readonly List<string> Devices = new List<string>();
            public bool Complete;
            public override void handleNewDevice(Device device) { Devices.Add(device.name()); }
            public override void handleEnumerationComplete(bool enumerationDataAvailable) { Complete = enumerationDataAvailable; }
        }

        /// <summary>
        /// Each callback becomes "start &lt;script name&gt;" or "completed &lt;localized result
        /// name&gt;", so a single list comparison checks both order and content.
        /// </summary>
        class RecordingScriptObserver : ScriptObserver
        {
            public readonly List<string> Events = new List<string>();
            public override void handleScriptStart(Script script) { Events.Add("start " + script.name()); }
            public override void handleScriptCompleted(Script script) { Events.Add("completed " + script.result().localizedName()); }
        }

        /// <summary>
        /// Counts starts and records each finished run as key@deviceGuid=RESULT percent, for
        /// example disk.smart@HDD-0001=PASS 100.
        /// </summary>
        class RecordingTestRunObserver : TestRunObserver
        {
            public readonly List<string> Finished = new List<string>();
            public uint Starts;
            public override void handleTestStart(TestRunInfo testRun) { Starts++; }
            public override void handleTestFinished(TestRunInfo testRun)
            {
                Finished.Add(testRun.test().keyInModule() + "@" + testRun.device().guid() + "=" + testRun.result().toString() + " " + testRun.percentComplete());
            }
        }

        [Fact]
        public void Engine_starts_with_the_locale_of_its_settings()
        {
            // These values come from the settings in the home folder opened by the constructor.
            ZalnonoLocale locale = zalnono.asapicsharp.locale();
            Assert.Equal("meldanix", locale.customer());
            Assert.Equal("retail", locale.variant());
            Assert.Equal("en", locale.language());
        }

        [Fact]
        public void Enumeration_tells_the_observers_and_builds_the_device_tree()
        {
            var observer = new RecordingEnumerationObserver();
            zalnono.asapicsharp.registerEnumerationObserver(observer);
            try
            {
                // The observer is removed in finally, so a failing assertion does not leave it
                // registered on the engine for later tests.
                Assert.True(zalnono.asapicsharp.enumerateDevices(DeviceCapability.ALL(), true));
            }
            finally
            {
                zalnono.asapicsharp.unregisterEnumerationObserver(observer);
            }
            Assert.True(observer.Complete);
            Assert.Contains("Demo desktop PC", observer.Devices);
            // Comparing the observer's count with deviceCount() shows the callbacks reported every
            // device the engine holds, not just some of them.
            Assert.Equal((uint)observer.Devices.Count, zalnono.asapicsharp.deviceCount());

            Device system = zalnono.asapicsharp.firstDevice(DeviceCapability.System());
            Assert.Equal("SYS-0001", system.guid());
            Assert.True(system.deviceType().operatorEquals(DeviceCapability.System()));
            Assert.Equal(5, system.children().Count);
            // Looks a property up by the capability of its device and the property name, then
            // reads its value as text.
            Assert.Equal("Desktop", zalnono.asapicsharp.findDeviceProperty(DeviceCapability.Chassis(), "ChassisType").value().toString());
            Assert.Single(zalnono.asapicsharp.getDevices(DeviceCapability.SystemRestorePoint()));
        }

        [Fact]
        public void A_device_found_by_its_guid_lists_its_tests()
        {
            Device drive = zalnono.asapicsharp.deviceByGuid("HDD-0001");
            Assert.Equal("Demo SSD 256 GB", drive.name());
            Test_Vector tests = drive.tests();
            Assert.Equal(new[] { "disk.smart", "disk.read" }, tests.Select(t => t.keyInModule()).ToArray());
            Assert.Equal("Disk read test", zalnono.asapicsharp.testByGuid("T-HDD-0002").localizedName());
            // An unknown guid yields null rather than an exception.
            Assert.Null(zalnono.asapicsharp.deviceByGuid("NO-SUCH-DEVICE"));
        }

        [Fact]
        public void A_script_built_from_xml_holds_its_test_run_specs()
        {
            var script = new Script();
            // The device is matched by capability and the test by key. With passes=2 this still
            // yields one spec, tying HDD-0001 to its smart test T-HDD-0001.
            script.loadFromString("<?xml version=\"1.0\"?><script name=\"Drives\" passes=\"2\"><testset>" +
                                  "<devicematch capability=\"HardDrive\"/><testmatch key=\"disk.smart\"/></testset></script>");
            Assert.Equal("Drives", script.name());
            Assert.Equal(2u, script.passes());
            Assert.Equal(1u, script.testRunSpecCount());
            TestRunSpec spec = script.testRunSpecAtIndex(0);
            Assert.Equal("HDD-0001", spec.device().guid());
            Assert.Equal("T-HDD-0001", spec.test().guid());
        }

        [Fact]
        public void Xml_that_is_no_diagnostic_script_raises_NotADiagnosticScript()
        {
            var script = new Script();
            // The testset element is never closed. The NotADiagnosticScript thrown must also be an
            // XmlException, so a catch for either type handles it.
            var e = Assert.Throws<NotADiagnosticScript>(() => script.loadFromString("<script name=\"broken\"><testset></script>"));
            Assert.IsAssignableFrom<XmlException>(e);
        }

        [Fact]
        public void A_run_calls_back_the_observers_and_returns_the_results()
        {
            Device drive = zalnono.asapicsharp.deviceByGuid("HDD-0001");
            var script = new Script();
            script.setName("Drive check");
            // One spec per test the drive lists, in order: disk.smart, then disk.read.
            foreach (Test test in drive.tests())
                script.append(new TestRunSpec(drive, test));
            var scriptObserver = new RecordingScriptObserver();
            var testRunObserver = new RecordingTestRunObserver();
            script.registerScriptObserver(scriptObserver);
            // Both observers are registered before run(). The assertions read their lists right
            // after run() returns, so every callback must have arrived by then.
            script.registerTestRunObserver(testRunObserver);

            script.run();

            // One failed test out of two makes the whole script Fail. The first multi-pass run,
            // disk.smart, is PASS on its own.
            Assert.Equal(new[] { "start Drive check", "completed Fail" }, scriptObserver.Events);
            Assert.Equal(2u, testRunObserver.Starts);
            Assert.Equal(new[] { "disk.smart@HDD-0001=PASS 100", "disk.read@HDD-0001=FAIL 100" }, testRunObserver.Finished);
            Assert.True(script.result().operatorEquals(TestResult.FAIL()));
            Assert.True(script.multiPassTestRunAtIndex(0).overallResult().operatorEquals(TestResult.PASS()));
            Assert.Equal(100u, script.percentComplete());
            // Keeps the registered observers reachable until here, so the garbage collector cannot
            // collect them while the script still holds them.
            GC.KeepAlive(scriptObserver);
            GC.KeepAlive(testRunObserver);
        }

        [Fact]
        public void A_run_is_logged_in_the_event_history_with_an_alert_for_its_failure()
        {
            // The window runs from this value to 60 seconds past its Unix time stamp, taken after
            // the run.
            var from = new zalnono.DateTime();
            var script = new Script();
            // A devicematch by guid with no testmatch takes in both of the drive's tests, as the
            // two test run logs below show.
            script.loadFromString("<script name=\"History\"><testset><devicematch guid=\"HDD-0001\"/></testset></script>");
            script.run();
            var to = new zalnono.DateTime(from.getUnixTimeStamp() + 60);

            var store = new EventDataStore();
            // Single with the name filter selects this run's log and throws if none, or more than
            // one, run named History falls in the window.
            ScriptLog log = Enumerable.Range(0, (int)store.scriptResults(from, to, ApplicationRunType.All()).size())
                .Select(i => store.scriptResults(from, to, ApplicationRunType.All()).get((uint)i)).Single(l => l.name() == "History");
            Assert.True(log.result().operatorEquals(TestResult.FAIL()));
            Assert.Equal(2u, log.testRunLogCount());
            Assert.Equal("T-HDD-0002", log.testRunLogAtIndex(1).testGuid());

            // The failed disk read must have raised an alert whose message joins test name, device
            // name and result.
            AlertLogList alerts = store.alerts(from, to);
            var messages = Enumerable.Range(0, (int)alerts.size()).Select(i => alerts.get((uint)i).message()).ToList();
            Assert.Contains("Disk read test on Demo SSD 256 GB: FAIL", messages);
        }

        [Fact]
        public void The_licence_check_refuses()
        {
            // Refusal is signalled by throwing AuthenticationFailed; IsSplashRequired(true) is
            // then expected to return true.
            Assert.Throws<AuthenticationFailed>(() => zalnono.asapicsharp.checkAuthentication());
            Assert.True(zalnono.asapicsharp.IsSplashRequired(true));
        }
    }
}
