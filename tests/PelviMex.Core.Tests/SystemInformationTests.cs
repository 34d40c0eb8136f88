/*
 * Runs EngineSystemInformation against engine data files copied from the "engine" folder beside
 * the test assembly into a temp home. The tests cover device lookup, property accumulation,
 * refresh notifications, hardware script logging and alerts, crash grouping, and crash status kept
 * in the app-state store. The home folder and the EngineSystemInformation instance are static, so
 * every test in the class shares them. Each constructor reconnects to the engine and enumerates
 * devices again. The refresh test edits devices.fixture in that shared home, so later tests see
 * the memory size it leaves behind, "4096 MB".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Meldanix.DataStore;
using Moq;
using PelviMex.DataStore;
using PelviMex.SystemInformation;
using Xunit;

namespace PelviMex.Core.Tests
{
    /// <summary>The system information over the engine stand-in, started on a copy of its home (stubs/asapicsharp/home).</summary>
    public class SystemInformationTests
    {
        /// <summary>
        /// Static, so one folder serves the whole class for the life of the process.
        /// </summary>
        static readonly string Home = Path.Combine(Path.GetTempPath(), "sysinfo-engine-" + Guid.NewGuid());
        static readonly EngineSystemInformation SystemInformation = new EngineSystemInformation();

        public SystemInformationTests()
        {
            // xUnit builds a new instance for each test, so this check makes the copy happen only
            // on the first one.
            if (!Directory.Exists(Home))
            {
                Directory.CreateDirectory(Home);
                // CodeBase is a URI, and LocalPath turns it into a file path so Path can take its
                // directory.
                var source = Path.Combine(Path.GetDirectoryName(new Uri(typeof(SystemInformationTests).Assembly.CodeBase).LocalPath), "engine");
                foreach (var file in Directory.GetFiles(source))
                    File.Copy(file, Path.Combine(Home, Path.GetFileName(file)));
            }
            // Opening and enumerating before every test makes each test read the device files as
            // they currently are in the home.
            zalnono.asapicsharp.openConnection(Home, false);
            zalnono.asapicsharp.enumerateDevices();
        }

        [Fact]
        public void DevicesAndTheirPropertiesAreReadFromTheEngineByCapability()
        {
            // Single requires exactly one device with the HardDrive capability.
            var drive = SystemInformation.Devices.GetDevicesByCapability("HardDrive").Single();

            Assert.Equal("Demo SSD 256 GB", drive.Label);
            Assert.Equal("256 GB", drive.GetProperty("Capacity").Value.ToString());
            // An unknown property name gives null instead of throwing.
            Assert.Null(drive.GetProperty("NoSuchProperty"));
            Assert.Equal("Desktop", SystemInformation.GetCustomProperty("ChassisType"));
            // The CPU has no Capacity. Without the flag this gives an empty string; with true it
            // throws KeyNotFoundException.
            Assert.Equal("", SystemInformation.Devices.GetFirstProperty("CPU", "Capacity"));
            Assert.Throws<KeyNotFoundException>(() => SystemInformation.Devices.GetFirstProperty("CPU", "Capacity", true));
            // The child ids must come back in exactly this order.
            Assert.Equal(new[] { "CHS-0001", "CPU-0001", "MEM-0001", "HDD-0001", "RP-0001" },
                SystemInformation.Devices.GetDeviceByGuid("SYS-0001").GetChildDevices().Select(d => d.Id));
        }

        [Fact]
        public void AccumulateHandsOnlyDevicesWithEveryRequiredPropertyWithTheOptionalOnesTheyHave()
        {
            var seen = new List<string>();
            // {GUID} and Cores are required and Size is optional. CPU-0001 has 4 cores and no
            // Size, so the callback gets "CPU-0001 4 False".
            SystemInformation.Devices.Accumulate("CPU", new[] { "{GUID}", "Cores" }, p => seen.Add(p.GetStringValue("{GUID}") + " " + p.GetIntValue("Cores") + " " + p.ContainsProperty("Size")), new[] { "Size" });
            // The memory device lacks Cores, so this callback never runs and "memory" never
            // appears.
            SystemInformation.Devices.Accumulate("Memory", new[] { "Cores" }, p => seen.Add("memory"), new string[0]);

            Assert.Equal(new[] { "CPU-0001 4 False" }, seen);
        }

        [Fact]
        public void ARefreshTellsThoseRegisteredForAChangedPropertyOnce()
        {
            int memory = 0, cpu = 0;
            // Both registrations use the key "test", which is how UnregisterForUpdates removes
            // them later.
            SystemInformation.Devices.RegisterForUpdatesToProperties("Memory", new[] { "Size" }, () => memory++, "test");
            SystemInformation.Devices.RegisterForUpdatesToProperties("CPU", new[] { "Cores" }, () => cpu++, "test");
            var fixture = Path.Combine(Home, "devices.fixture");
            // Changes the memory device's Size from 8192 MB to 16384 MB in the shared fixture
            // file.
            File.WriteAllText(fixture, File.ReadAllText(fixture).Replace("Size\t8192 MB", "Size\t16384 MB"));

            SystemInformation.RequestRefreshOfDevices("Memory");
            // The second refresh finds no further change, so the memory callback stays at one
            // call. The CPU callback never runs because only Memory is refreshed.
            SystemInformation.RequestRefreshOfDevices("Memory");

            Assert.Equal(1, memory);
            Assert.Equal(0, cpu);
            Assert.Equal("16384 MB", SystemInformation.Devices.GetDeviceByGuid("MEM-0001").GetProperty("Size").Value.Text);
            SystemInformation.Devices.UnregisterForUpdates("Memory", "test");
            // After unregistering, this change to 4096 MB must not reach the callback.
            File.WriteAllText(fixture, File.ReadAllText(fixture).Replace("Size\t16384 MB", "Size\t4096 MB"));
            SystemInformation.RequestRefreshOfDevices("Memory");
            Assert.Equal(1, memory);
        }

        [Fact]
        public void AScriptRunIsLoggedAsAScanWithAHardwareAlertForEachTestThatFailed()
        {
            int reloads = 0;
            // No scan has been logged yet, so this returns null. The callback passed in counts
            // reloads.
            Assert.Null(SystemInformation.Hardware.HardwareScan(() => reloads++));
            var drive = zalnono.asapicsharp.deviceByGuid("HDD-0001");
            var script = new zalnono.Script();
            script.setName("Drives");
            // One TestRunSpec is added per test the drive offers. The drive has two tests, and
            // they report PASS then FAIL.
            foreach (zalnono.Test test in drive.tests())
                script.append(new zalnono.TestRunSpec(drive, test));
            script.run();
            script.run();

            // The script runs twice but the callback counts only one reload.
            Assert.Equal(1, reloads);
            var scan = SystemInformation.Hardware.LastDiagnosticResult();
            Assert.Equal("Drives", scan.ScanName);
            Assert.Equal("FAIL", scan.OverallResult);
            Assert.Equal(new[] { "PASS", "FAIL" }, scan.Results);
            // Only the failing test is listed for the drive, and the CPU, which was not in the
            // script, has none.
            Assert.Equal(new[] { "Disk read test" }, SystemInformation.Hardware.LastFailingResultsForDevice("HDD-0001", null).Select(run => run.TestName));
            Assert.Empty(SystemInformation.Hardware.LastFailingResultsForDevice("CPU-0001", null));
            var alert = SystemInformation.Alerts.CachedAlerts().First(a => a.Type == AlertType.Hardware);
            Assert.Equal(AlertType.Hardware, alert.Type);
            Assert.Equal("Demo SSD 256 GB", alert.DeviceName);
            // The alert message starts with the failed test's name followed by the device label.
            Assert.StartsWith("Disk read test on Demo SSD 256 GB", alert.Message);
        }

        [Fact]
        public void CrashesOfTheEngineHistoryAreGroupedByBugCheckAndDriverWithTheirDetailsAndTheTasksForTheirBugCheck()
        {
            // Update reads the engine's crash history. The crashes come back grouped by bug check
            // and driver, giving two groups.
            SystemInformation.Bsod.Update();
            var bsods = SystemInformation.Bsod.CachedBSODs().ToList();

            Assert.Equal(2, bsods.Count);
            var network = bsods.Single(b => b.Driver == "netdemo.sys");
            Assert.Equal("0x000000d1", network.BugCheck);
            // Both dumps for 0xd1 with netdemo.sys fall in one group, in this order. Last reads
            // the later occurrence's driver details.
            Assert.Equal(new[] { "C:\\Windows\\Minidump\\120525-7015-01.dmp", "C:\\Windows\\Minidump\\121025-7203-01.dmp" }, network.Occurences.Select(o => o.DumpLocation));
            Assert.Equal("2.1.0.5", network.Occurences.Last().DriverVersion);
            Assert.Equal("Example Networks", network.Occurences.Last().DriverManufacturer);
            Assert.StartsWith("0x0000000000000030", network.Parameters);
            Assert.Empty(network.Tasks);
            // Only the 0x1a group gets a task, and it is a MemoryTask.
            Assert.IsType<MemoryTask>(bsods.Single(b => b.BugCheck == "0x0000001a").Tasks.Single());
        }

        [Fact]
        public void ABsodStatusIsKeptInTheDataStoreAndIsCompletedOnceItsTasksAreDoneAndTasksAreMadeAgainByTypeName()
        {
            // A new database file for this run, placed inside the shared home.
            var file = Path.Combine(Home, "AppState-" + Guid.NewGuid() + ".db");
            var configuration = new Mock<IConfiguration>();
            // The "7" here shows up as the priority of the task made by type name below, instead
            // of the 1 the factory uses.
            configuration.Setup(c => c.GetSetting("swdiag.fixaction.memory.priority")).Returns("7");
            // CoreImplementation gets a file-backed data store and the mocked configuration.
            var core = new CoreImplementation(type => null) { DataStore = new MetaDataStore(new AppStateDataStore(file)), Configuration = configuration.Object };
            typeof(ICore).Assembly.GetType("PelviMex.Core").GetProperty("Instance").SetValue(null, core); // PelviMex.Core names this namespace here
            var blueScreens = new EngineBlueScreens();
            blueScreens.Update();
            var memory = blueScreens.CachedBSODs().Single(b => b.BugCheck == "0x0000001a");
            int changes = 0;
            memory.StatusChanged += () => changes++;

            Assert.Equal(BsodStatus.New, memory.Status);
            // RecordView moves the status to Viewed and raises StatusChanged once. Swapping in a
            // new store on the same file shows the status is read back from the file.
            memory.RecordView();
            core.DataStore = new MetaDataStore(new AppStateDataStore(file));
            Assert.Equal(BsodStatus.Viewed, memory.Status);
            Assert.Equal(1, changes);
            ((MemoryTask)memory.Tasks.Single()).Done = DateTime.Now;
            // Setting Done on the only task makes CompletionTime return a time, which turns the
            // status to Completed.
            Assert.Equal(BsodStatus.Completed, memory.Status);

            // Tasks are built by full type name. An unknown name gives null.
            var task = blueScreens.CreateTaskFromParameters(typeof(MemoryTask).FullName, "memory", "Test the memory", "");
            Assert.Equal(7, task.Priority);
            Assert.Null(blueScreens.CreateTaskFromParameters("NoSuch.Task", "memory", "Test the memory", ""));
        }
    }

    /// <summary>
    /// Names bug check 0x0000001A in upper-case hex, while the crash data gives "0x0000001a". Each
    /// task it makes is a MemoryTask with priority 1.
    /// </summary>
    public class MemoryTaskFactory : ITaskFactory
    {
        public List<string> ApplicableBugChecks { get { return new List<string> { "0x0000001A" }; } }
        public ITask CreateTask() { return new MemoryTask("memory", "Test the memory", "", 1); }
    }

    /// <summary>
    /// A minimal ITask whose completion depends only on the public Done field.
    /// </summary>
    public class MemoryTask : ITask
    {
        public MemoryTask(string key, string label, string content, int priority) { Key = key; Label = label; Content = content; Priority = priority; }
        public DateTime? Done;
        public string Key { get; private set; }
        public string Label { get; private set; }
        public string Content { get; private set; }
        public int Priority { get; private set; }
        public string Status { get { return ""; } }
        public PelviMex.Actions.IAction Action { get { return null; } }
        public bool CanComplete { get { return true; } }
        public event ExecuteOperationDelegate StatusUpdated;
        /// <summary>
        /// Returns Done only when it is at or after afterTime. A null Done makes the lifted
        /// comparison false, which gives null.
        /// </summary>
        public DateTime? CompletionTime(DateTime afterTime) { return Done >= afterTime ? Done : null; }
        public DateTime? HistoricalCompletionTime(List<DateTime> occurrences, int indexOfOccurence) { return null; }
    }
}
