using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PelviMex.SystemInformation;
using Xunit;

namespace PelviMex.Core.Tests
{
    /// <summary>The system information over the engine stand-in, started on a copy of its home (stubs/asapicsharp/home).</summary>
    public class SystemInformationTests
    {
        static readonly string Home = Path.Combine(Path.GetTempPath(), "sysinfo-engine-" + Guid.NewGuid());
        static readonly EngineSystemInformation SystemInformation = new EngineSystemInformation();

        public SystemInformationTests()
        {
            if (!Directory.Exists(Home))
            {
                Directory.CreateDirectory(Home);
                var source = Path.Combine(Path.GetDirectoryName(new Uri(typeof(SystemInformationTests).Assembly.CodeBase).LocalPath), "engine");
                foreach (var file in Directory.GetFiles(source))
                    File.Copy(file, Path.Combine(Home, Path.GetFileName(file)));
            }
            zalnono.asapicsharp.openConnection(Home, false);
            zalnono.asapicsharp.enumerateDevices();
        }

        [Fact]
        public void DevicesAndTheirPropertiesAreReadFromTheEngineByCapability()
        {
            var drive = SystemInformation.Devices.GetDevicesByCapability("HardDrive").Single();

            Assert.Equal("Demo SSD 256 GB", drive.Label);
            Assert.Equal("256 GB", drive.GetProperty("Capacity").Value.ToString());
            Assert.Null(drive.GetProperty("NoSuchProperty"));
            Assert.Equal("Desktop", SystemInformation.GetCustomProperty("ChassisType"));
            Assert.Equal("", SystemInformation.Devices.GetFirstProperty("CPU", "Capacity"));
            Assert.Throws<KeyNotFoundException>(() => SystemInformation.Devices.GetFirstProperty("CPU", "Capacity", true));
            Assert.Equal(new[] { "CHS-0001", "CPU-0001", "MEM-0001", "HDD-0001", "RP-0001" },
                SystemInformation.Devices.GetDeviceByGuid("SYS-0001").GetChildDevices().Select(d => d.Id));
        }

        [Fact]
        public void AccumulateHandsOnlyDevicesWithEveryRequiredPropertyWithTheOptionalOnesTheyHave()
        {
            var seen = new List<string>();
            SystemInformation.Devices.Accumulate("CPU", new[] { "{GUID}", "Cores" }, p => seen.Add(p.GetStringValue("{GUID}") + " " + p.GetIntValue("Cores") + " " + p.ContainsProperty("Size")), new[] { "Size" });
            SystemInformation.Devices.Accumulate("Memory", new[] { "Cores" }, p => seen.Add("memory"), new string[0]);

            Assert.Equal(new[] { "CPU-0001 4 False" }, seen);
        }

        [Fact]
        public void ARefreshTellsThoseRegisteredForAChangedPropertyOnce()
        {
            int memory = 0, cpu = 0;
            SystemInformation.Devices.RegisterForUpdatesToProperties("Memory", new[] { "Size" }, () => memory++, "test");
            SystemInformation.Devices.RegisterForUpdatesToProperties("CPU", new[] { "Cores" }, () => cpu++, "test");
            var fixture = Path.Combine(Home, "devices.fixture");
            File.WriteAllText(fixture, File.ReadAllText(fixture).Replace("Size\t8192 MB", "Size\t16384 MB"));

            SystemInformation.RequestRefreshOfDevices("Memory");
            SystemInformation.RequestRefreshOfDevices("Memory");

            Assert.Equal(1, memory);
            Assert.Equal(0, cpu);
            Assert.Equal("16384 MB", SystemInformation.Devices.GetDeviceByGuid("MEM-0001").GetProperty("Size").Value.Text);
            SystemInformation.Devices.UnregisterForUpdates("Memory", "test");
            File.WriteAllText(fixture, File.ReadAllText(fixture).Replace("Size\t16384 MB", "Size\t4096 MB"));
            SystemInformation.RequestRefreshOfDevices("Memory");
            Assert.Equal(1, memory);
        }

        [Fact]
        public void AScriptRunIsLoggedAsAScanWithAHardwareAlertForEachTestThatFailed()
        {
            int reloads = 0;
            Assert.Null(SystemInformation.Hardware.HardwareScan(() => reloads++));
            var drive = zalnono.asapicsharp.deviceByGuid("HDD-0001");
            var script = new zalnono.Script();
            script.setName("Drives");
            foreach (zalnono.Test test in drive.tests())
                script.append(new zalnono.TestRunSpec(drive, test));
            script.run();
            script.run();

            Assert.Equal(1, reloads);
            var scan = SystemInformation.Hardware.LastDiagnosticResult();
            Assert.Equal("Drives", scan.ScanName);
            Assert.Equal("FAIL", scan.OverallResult);
            Assert.Equal(new[] { "PASS", "FAIL" }, scan.Results);
            Assert.Equal(new[] { "Disk read test" }, SystemInformation.Hardware.LastFailingResultsForDevice("HDD-0001", null).Select(run => run.TestName));
            Assert.Empty(SystemInformation.Hardware.LastFailingResultsForDevice("CPU-0001", null));
            var alert = SystemInformation.Alerts.CachedAlerts().First();
            Assert.Equal(AlertType.Hardware, alert.Type);
            Assert.Equal("Demo SSD 256 GB", alert.DeviceName);
            Assert.StartsWith("Disk read test on Demo SSD 256 GB", alert.Message);
        }
    }
}
