/*
 * Runs scripts the way the running page does and checks the script rules the test pages depend on.
 * The Collection attribute puts these tests with the other MainController classes, which xUnit
 * does not run in parallel with one another. They share MainController.Instance and the engine
 * connection. ScriptOf builds a script named 'checkup' from every test of the given devices. The
 * tests then check run events and skipped keys, the script logs and saving, restricting and
 * appending, the shipped quick script, a specification file and duplicate test names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using meldanix.controllers;
using meldanix.controllers.actions.testing;
using meldanix.helpers.Utilities;
using meldanix.models.engine;
using meldanix.models.script;
using meldanix.models.script.conditionalscripts;
using meldanix.models.test;
using Xunit;
using zalnono;

namespace wpfview.Tests
{
    /// <summary>
    /// Running a script as the running page does (RunScriptAction, the engine's callbacks through
    /// TestRunObserverWrapper), and the rules on scripts and test names the test pages rest on; against the engine
    /// stand-in started on its home copied beside the tests.
    /// </summary>
    [Collection("MainController")]
    public class TestrunTests
    {
        static readonly string Home = Path.Combine(Path.GetDirectoryName(new Uri(typeof(TestrunTests).Assembly.CodeBase).LocalPath), "engine");

        /// <summary>
        /// xUnit creates a new instance for each test, so this setup runs before every test.
        /// </summary>
        public TestrunTests()
        {
            zalnono.asapicsharp.openConnection(Home, false);
            zalnono.asapicsharp.enumerateDevices();
            // The program's view controller gives the core its UI thread; loaded add-ons that hear a script run ask for it.
            var core = (PelviMex.CoreImplementation)MainController.Instance.Core;
            // Set only when missing, so a context installed earlier is kept. A plain
            // SynchronizationContext posts work to the thread pool rather than to a dedicated
            // thread.
            if (core.UISynchronization == null)
                core.UISynchronization = new PelviMex.UISynchronization(new SynchronizationContext());
        }

        /// <summary>
        /// Devices are taken in the order given, e.g. ScriptOf("CPU-0001", "HDD-0001") puts every
        /// CPU test before the disk's tests.
        /// </summary>
        private static Script ScriptOf(params string[] deviceGuids)
        {
            var script = new Script();
            script.setName("checkup");
            foreach (Device device in deviceGuids.Select(zalnono.asapicsharp.deviceByGuid))
                foreach (Test test in device.tests())
                    script.append(new TestRunSpec(device, test));
            return script;
        }

        /// <summary>
        /// Minimal ITestNameHolder whose name the duplicate-name test reads and rewrites.
        /// </summary>
        private class Holder : ITestNameHolder
        {
            public string TestName { get; set; }
        }

        [Fact]
        public void A_script_run_tells_each_test_run_and_keeps_the_skipped_test_keys()
        {
            Script script = ScriptOf("CPU-0001", "HDD-0001");
            // The running state is set true beforehand and must read false once the run has
            // finished.
            MainController.Instance.Core.StateManager.ScriptRunningStateMachine.State = true;
            var events = new List<KeyValuePair<string, TestRunEventType>>();
            var wrapper = new TestRunObserverWrapper();
            wrapper.OnTestStateChanged += (source, args) => events.Add(new KeyValuePair<string, TestRunEventType>(args.TestRunInfo.test().keyInModule(), args.Type));
            // Registered before Execute so no test event is missed; GC.KeepAlive at the end keeps
            // the wrapper reachable for the whole run.
            script.registerTestRunObserver(wrapper);
            // No software diagnostics are passed, so only the engine script runs.
            var action = new RunScriptAction(new UIScriptContainer(script), Enumerable.Empty<PelviMex.AddOn.ISoftwareDiag>());
            var finished = new ManualResetEvent(false);
            bool started = false;
            action.OnScriptStartedRunning += () => started = true;
            action.OnScriptFinishedRunning += () => finished.Set();
            Script told = null;
            // The observer is expected to receive the very script instance that was started.
            ScriptFinishedObserver.AddObserver(s => told = s);

            // Execute may return before the run ends, so the test waits up to ten seconds for
            // OnScriptFinishedRunning.
            action.Execute();

            Assert.True(finished.WaitOne(10000));
            Assert.True(started);
            Assert.Same(script, told);
            // disk.read passes through staged start, start, progress, update and complete in that
            // order. Four Finish events are counted over the whole run, and cpu.turbo is the only
            // key reported as skipped.
            Assert.Equal(new[] { TestRunEventType.TEST_RUN_START_STAGED, TestRunEventType.TEST_RUN_START, TestRunEventType.TEST_RUN_PROGRESS,
                                 TestRunEventType.TEST_RUN_UPDATE, TestRunEventType.TEST_RUN_COMPLETE },
                         events.Where(e => e.Key == "disk.read").Select(e => e.Value).ToArray());
            Assert.Equal(4, events.Count(e => e.Value == TestRunEventType.Finish));
            Assert.Equal(new[] { "cpu.turbo" }, RunScriptAction.TestKeysSkippedByLastScriptRun);
            Assert.False(MainController.Instance.Core.StateManager.ScriptRunningStateMachine.State);
            GC.KeepAlive(wrapper);
        }

        [Fact]
        public void A_script_run_goes_into_the_script_logs_which_save_it()
        {
            // The XML appenders are initialized before the run so both the controller's and the
            // core's script logs record it.
            MainController.Instance.InitXmlAppenders(true);
            Script script = ScriptOf("HDD-0001");

            script.run();

            // The expected fragment is the script's opening tag followed by its first test run:
            // the script reads FAIL although this run passed.
            const string run = "<script name=\"checkup\" result=\"FAIL\"><testrun device=\"HDD-0001\" test=\"T-HDD-0001\" name=\"SMART status check\" result=\"PASS\"/>";
            Assert.Contains(run, MainController.Instance.ScriptLogAppender.GetContent(PelviMex.ScriptLogAppender.Unfiltered));
            Assert.Contains(run, MainController.Instance.Core.ScriptLogAppender.GetContent(PelviMex.ScriptLogAppender.GlobalScriptLogAppender));
            // A fresh file in the temp folder is written and deleted at the end.
            string file = Path.Combine(Path.GetTempPath(), "testrun-" + Guid.NewGuid() + ".xml");
            var helper = new SaveScriptHelper(file, script, MainController.Instance.ScriptLogAppender.UnfilteredScriptLogAppender);
            bool completed = false;
            helper.OnComplete += () => completed = true;
            // OnComplete must have fired by the time Execute returns.
            helper.Execute();
            Assert.True(completed);
            Assert.Contains(run, File.ReadAllText(file));
            File.Delete(file);
        }

        [Fact]
        public void Restricting_to_a_device_keeps_its_tests_and_appending_adds_them_after()
        {
            Script both = ScriptOf("CPU-0001", "HDD-0001");
            Device drive = zalnono.asapicsharp.deviceByGuid("HDD-0001");

            // Restricting keeps the name and only the runs on the given device, here the disk's
            // two; a null device returns the same script object.
            Script restricted = ScriptUtility.RestrictToDevice(both, drive);
            Assert.Equal("checkup", restricted.name());
            Assert.Equal(new[] { "HDD-0001", "HDD-0001" }, Enumerable.Range(0, (int)restricted.testRunSpecCount())
                .Select(i => restricted.testRunSpecAtIndex((uint)i).device().guid()));
            Assert.Same(both, ScriptUtility.RestrictToDevice(both, null));
            Assert.True(restricted.HasSingleDevice());

            // Append places the first script's runs before the second's: one memory run, then the
            // two disk runs. GetUniqueDevices lists each device once in that order.
            Script appended = ScriptUtility.Append(ScriptOf("MEM-0001"), restricted);
            Assert.Equal(new[] { "MEM-0001", "HDD-0001" }, ScriptUtility.GetUniqueDevices(appended).Select(d => d.guid()));
            Assert.Equal(3u, appended.testRunSpecCount());
            Assert.False(appended.HasSingleDevice());
        }

        [Fact]
        public void The_home_pages_quick_check_is_shipped_and_runs_fewer_tests_than_the_full_check()
        {
            // Loads a script file relative to the folder above the engine home and returns its
            // number of test runs.
            Func<string, uint> tests = file =>
            {
                var script = new Script();
                script.loadFromFile(Path.Combine(Path.GetDirectoryName(Home), file));
                return script.testRunSpecCount();
            };
            // The quick script's file name comes from the core setting 'quick.test.script'.
            // InRange needs at least one run and fewer runs than the full script.
            uint quick = tests(MainController.Instance.Core.Configuration.GetSetting("quick.test.script")), full = tests(@"scripts\full.xml");
            Assert.InRange(quick, 1u, full - 1);
        }

        [Fact]
        public void A_device_type_specification_offers_its_groups_and_scripts()
        {
            // The script file goes into 'scripts' under the working directory, where the
            // specification's bare file names are looked up.
            Directory.CreateDirectory("scripts");
            string scriptFile = "spec-" + Guid.NewGuid() + ".xml";
            File.WriteAllText(Path.Combine("scripts", scriptFile),
                              "<script name=\"smart\"><testset><devicematch capability=\"HardDrive\"/><testmatch key=\"disk.smart\"/></testset></script>");
            string specifications = Path.GetTempFileName();
            // One HardDrive specification: a global script on its own, then a CHOOSE_ONE group
            // holding one checked script locked to the device; both use the same file.
            File.WriteAllText(specifications, "<specifications><specification deviceType=\"HardDrive\">" +
                                              "<script key=\"drive.always\" file=\"" + scriptFile + "\" global=\"true\"/>" +
                                              "<group key=\"drive.choice\" type=\"CHOOSE_ONE\"><script key=\"drive.smart\" file=\"" + scriptFile +
                                              "\" checked=\"true\" lockToDevice=\"true\"/></group></specification></specifications>");
            try
            {
                var cache = new ScriptSpecificationCache(specifications);

                // Children keep the file's order: the global script first, then the group.
                ScriptSpecification specification = cache.GetSpecificationByDevice(zalnono.asapicsharp.deviceByGuid("HDD-0001"));
                var global = (ScriptContainer)specification.Children[0];
                var group = (ScriptGroup)specification.Children[1];
                var choice = (ScriptContainer)group.Children.Single();
                // Flags absent from the XML read as false.
                Assert.True(global.Global && !global.Checked && !global.LockToDevice);
                Assert.Equal(ScriptGroup.ScriptGroupType.CHOOSE_ONE, group.Type);
                Assert.True(choice.Checked && choice.LockToDevice && !choice.Global);
                // The script's capability match resolves to the disk's test T-HDD-0001.
                Assert.Equal("T-HDD-0001", choice.Script.testRunSpecAtIndex(0).test().guid());
                // The file has no specification for a CPU, so the cache returns null.
                Assert.Null(cache.GetSpecificationByDevice(zalnono.asapicsharp.deviceByGuid("CPU-0001")));
            }
            finally
            {
                // Both files are removed even when an assertion fails.
                File.Delete(specifications);
                File.Delete(Path.Combine("scripts", scriptFile));
            }
        }

        [Fact]
        public void Tests_of_the_same_name_are_numbered_and_others_keep_their_names()
        {
            var holders = new[] { "Read", "Seek", "Read", "Read" }.Select(n => new Holder { TestName = n }).ToList();

            TestUtility.FixTestNamesWhenDuplicates(holders);
            // The second call leaves the names unchanged, so names already numbered are not
            // numbered again. Numbering starts at 1 in list order, and a name that occurs once
            // keeps it.
            TestUtility.FixTestNamesWhenDuplicates(holders);

            Assert.Equal(new[] { "Read (1)", "Seek", "Read (2)", "Read (3)" }, holders.Select(h => h.TestName));
        }
    }
}
