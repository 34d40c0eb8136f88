/*
 * Checks how system information reaches its handlers. DeviceSysinfoIterator passes each device and
 * property of a device tree to a handler with its depth. SysinfoPageIterator passes sections,
 * devices, properties and tools to a page handler in order. TemplatedHTMLViewSysinfoPageHandler
 * turns such calls into HTML. Each engine-backed test first opens the connection on the engine
 * home beside the test assembly and enumerates devices, so the deviceByGuid lookups that follow
 * can find their devices. The two recorders turn every handler call into one string, so a test can
 * compare the order of calls as a plain list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using meldanix.models.device;
using meldanix.models.sysinfo.page;
using meldanix.views.custom.formatters;
using meldanix.views.pages.sysinfo.webbrowsercontent;
using PelviMex.Actions;
using Xunit;

namespace wpfview.Tests
{
    /// <summary>The system-information page as saved HTML: what the page handler writes of sections, devices and properties; the JALDALIX header's warranty read from the engine.</summary>
    [Collection("MainController")]
    public class SysinfoTests
    {
        /// <summary>
        /// Engine home folder: the 'engine' directory next to the test assembly. CodeBase gives the
        /// assembly's location as a URI, and Uri.LocalPath turns it into a file path.
        /// </summary>
        static readonly string Home = Path.Combine(Path.GetDirectoryName(new Uri(typeof(SysinfoTests).Assembly.CodeBase).LocalPath), "engine");

        /// <summary>
        /// Logs each page-handler call as one string in Seen. A section that has a track name shows
        /// it in parentheses, as in 'section Memory (memory)'.
        /// </summary>
        private class Recorder : ISysinfoPageHandler
        {
            public readonly List<string> Seen = new List<string>();
            public bool CanHandleNonUISection { get { return false; } }
            public void HandleSection(string title, string description, string imageName) { Seen.Add("section " + title); }
            public void HandleSection(string title, string description, string imageName, string trackName) { Seen.Add("section " + title + " (" + trackName + ")"); }
            public void EndSection() { Seen.Add("end section"); }
            public void HandleDevice(string title, zalnono.Device device) { Seen.Add("device " + title); }
            public void EndDevice() { Seen.Add("end device"); }
            /// <summary>
            /// Property entries carry the value and the device GUID, e.g. 'property Size=8192 MB of
            /// MEM-0001'.
            /// </summary>
            public void HandleProperty(string key, string title, string value, string guid, bool isDetailedInfo) { Seen.Add("property " + title + "=" + value + " of " + guid); }
            public void HandleProperty(string key, string title, zalnono.Table value, string guid, bool isDetailedInfo) { Seen.Add("table " + title); }
            public void EndProperty() { Seen.Add("end property"); }
            public void HandleTool(string title, string description, string trackingId, IAction action) { Seen.Add("tool " + title + " (" + trackingId + ")"); }
            public void IterationCompleted() { Seen.Add("done"); }
        }

        /// <summary>
        /// Records each device-handler call prefixed with its indent level, e.g. '1 Desktop
        /// chassis' for a sub-device one level below the root. AddVersion records nothing.
        /// </summary>
        private class DeviceRecorder : IDeviceSysinfoHandler
        {
            public readonly List<string> Seen = new List<string>();
            public void HandleDevice(zalnono.Device device, int indentLevel) { Seen.Add(indentLevel + " " + device.name()); }
            public void HandleProperty(string name, string value, int indentLevel) { Seen.Add(indentLevel + " " + name + "=" + value); }
            public void HandleProperty(string name, zalnono.Table table, int indentLevel) { Seen.Add(indentLevel + " table " + name); }
            public void AddVersion() { }
        }

        [Fact]
        public void DeviceInformationListsItsPropertiesThenEachSubDeviceIndented()
        {
            // Opening the connection and enumerating come first so that deviceByGuid below can
            // find SYS-0001.
            zalnono.asapicsharp.openConnection(Home, false);
            zalnono.asapicsharp.enumerateDevices();
            var recorder = new DeviceRecorder();

            // Only the first seven entries are compared. The root's own properties come at level
            // 0, then each sub-device at level 1 followed by its properties at level 2.
            new DeviceSysinfoIterator(zalnono.asapicsharp.deviceByGuid("SYS-0001"), recorder, true).Start();

            Assert.Equal(new[] { "0 Manufacturer=Example Computers", "0 Model=Demo 3000", "0 WarrantyEndDate=2027-06-30", "1 Desktop chassis", "2 ChassisType=Desktop", "1 Demo quad-core processor", "2 Cores=4" },
                recorder.Seen.GetRange(0, 7));
        }

        [Fact]
        public void SavedDeviceInformationIsIndentedByLevelAndEndsWithTheVersion()
        {
            zalnono.asapicsharp.openConnection(Home, false);
            zalnono.asapicsharp.enumerateDevices();
            // The title given here becomes the text's first line, followed by a blank line.
            var text = new DeviceInformationText("Demo desktop PC");

            new DeviceSysinfoIterator(zalnono.asapicsharp.deviceByGuid("SYS-0001"), text, false).Start();
            text.AddVersion();

            // Splitting on Environment.NewLine with StringSplitOptions.None keeps empty entries,
            // so the blank line after the title stays in the array.
            string[] lines = text.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            // Indentation grows by two spaces per level below the root: level 1 gets two spaces,
            // level 2 four. Root properties get none and are written as 'Name: value'.
            Assert.Equal(new[] { "Demo desktop PC", "", "Manufacturer: Example Computers", "Model: Demo 3000", "WarrantyEndDate: 2027-06-30", "  Desktop chassis", "    ChassisType: Desktop" },
                new List<string>(lines).GetRange(0, 7));
            // The version line is taken as the second-to-last entry, the last one being whatever
            // follows the final newline.
            Assert.EndsWith(": " + meldanix.models.version.VersionUtility.GetMajorMinorBuildIDRevision(), lines[lines.Length - 2]);
        }

        [Fact]
        public void OnlyDevicesWithTestsAreOfferedForTesting()
        {
            zalnono.asapicsharp.openConnection(Home, false);
            zalnono.asapicsharp.enumerateDevices();
            var disk = zalnono.asapicsharp.deviceByGuid("HDD-0001");
            var chassis = zalnono.asapicsharp.deviceByGuid("CHS-0001");

            // The disk must be both displayed and testable. The chassis must be neither, since the
            // assertion fails if either call returns true.
            Assert.True(DeviceUtility.DisplayDevice(disk) && DeviceUtility.CanRunTests(disk));
            Assert.False(DeviceUtility.DisplayDevice(chassis) || DeviceUtility.CanRunTests(chassis));
            // The identifier is three parts joined by underscores: 'HardDrive', the device name
            // 'Demo SSD 256 GB' and the GUID.
            Assert.Equal("HardDrive_Demo SSD 256 GB_HDD-0001", disk.GetUniqueGAPIDeviceIdentifier());
        }

        [Fact]
        public void PageIsWalkedIntoSectionsDevicesPropertiesAndTools()
        {
            zalnono.asapicsharp.openConnection(Home, false);
            zalnono.asapicsharp.enumerateDevices();
            var recorder = new Recorder();

            new SysinfoPageIterator(recorder).Iterate(false);

            // Memory must not be the first entry (index above 0). The next eight entries show that
            // a property closes before its device ends, and that a section's tools follow its
            // devices and come before the section ends.
            int memory = recorder.Seen.IndexOf("section Memory (memory)");
            Assert.True(memory > 0);
            Assert.Equal(new[]
            {
                "section Memory (memory)", "device 8 GB DDR4 memory", "property Size=8192 MB of MEM-0001", "end property",
                "end device", "tool Memory diagnostics (memdiag)", "end section", "section Storage (storage)"
            }, recorder.Seen.GetRange(memory, 8));
            // IterationCompleted is the final call of the walk.
            Assert.Equal("done", recorder.Seen[recorder.Seen.Count - 1]);
        }

        [Fact]
        public void SavedPageLeavesOutDetailsUnlessAskedAndTellsWhenDone()
        {
            // The HTML handler is driven by hand, without the engine, in the order a page
            // iteration would call it.
            var handler = new TemplatedHTMLViewSysinfoPageHandler();
            bool done = false;
            handler.OnIterationDone += (source, args) => done = true;

            handler.HandleSection("Memory", "", "", "memory");
            // The angle brackets in the value show that property text is HTML-encoded into &lt;
            // and &gt;.
            handler.HandleProperty("Size", "Size", "8 GB <DDR4>", "MEM-1", false);
            handler.EndProperty();
            // This property is marked detailed by its last argument, so GetHTML(false) leaves it
            // out and GetHTML(true) includes it.
            handler.HandleProperty("Speed", "Speed", "3200 MHz", "MEM-1", true);
            handler.EndProperty();
            handler.EndSection();
            handler.IterationCompleted();

            string summary = handler.GetHTML(false);
            // done is checked only after GetHTML, so OnIterationDone only has to have fired by
            // then.
            Assert.True(done);
            Assert.Contains("<h2>Memory</h2>", summary);
            Assert.Contains("8 GB &lt;DDR4&gt;", summary);
            Assert.DoesNotContain("3200 MHz", summary);
            Assert.Contains("3200 MHz", handler.GetHTML(true));
        }
    }
}
