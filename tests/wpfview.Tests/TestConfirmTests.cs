/*
 * Checks the pieces the test confirmation pages rely on. These are EnumerationManager's finish
 * notice and ScriptSpecificationHelper's split of a device's specification into scripts that run
 * without asking, check boxes and one chosen script. They also include DevicePropFilterHelper's
 * decision on a details link and the categorizer's tree of categories, devices and tools.
 * Specifications are built in code: each script is loaded from an XML string matching one device
 * GUID and one test key, then nested into groups under a 'HardDrive' specification. Engine-backed
 * tests connect and enumerate through Disk() before looking up devices.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using meldanix.controllers;
using meldanix.models.categorizer;
using meldanix.models.device;
using meldanix.models.script.conditionalscripts;
using wpfview.views.pages.testing.scriptconfirmation.RENBELIX;
using Xunit;
using zalnono;

namespace wpfview.Tests
{
    /// <summary>The check-up and test confirmation pages wait for the engine's enumeration before they offer tests.</summary>
    [Collection("MainController")]
    public class TestConfirmTests
    {
        /// <summary>
        /// Same engine folder as in the other test classes, beside the test assembly.
        /// </summary>
        static readonly string Home = Path.Combine(Path.GetDirectoryName(new Uri(typeof(TestConfirmTests).Assembly.CodeBase).LocalPath), "engine");

        [Fact]
        public void PagesWaitingForTheEnumerationAreToldWhenItFinishes()
        {
            var manager = new EnumerationManager();
            int told = 0;
            // The handler must be attached before enumerateDevices runs, since the count is read
            // right after that call returns.
            manager.OnEnumerationFinished += (source, args) => told++;

            zalnono.asapicsharp.openConnection(Home, false);
            // The finish event is expected exactly once by the time this call returns.
            zalnono.asapicsharp.enumerateDevices(null, true);

            Assert.Equal(1, told);
            Assert.True(manager.HasFirstEnumerationHappened);
        }
    
        [Fact]
        public void DeviceWithNothingToChooseRunsItsGlobalScriptsAndNotThoseOfOtherDevices()
        {
            Device disk = Disk();
            // One container targets the disk and the other a CPU; only the disk's script ends up
            // in the result, so scripts for other devices are dropped.
            var tests = Group("tests", ScriptGroup.ScriptGroupType.CHOOSE_ANY,
                new ScriptContainer("smart", Script("smart", "HDD-0001", "disk.smart"), false, true, true),
                new ScriptContainer("cpu", Script("cpu", "CPU-0001", "cpu.stress"), true, false, true));

            var helper = new ScriptSpecificationHelper(Specification(tests), disk);

            // With nothing to choose, no check boxes are offered and SingleScriptResult holds a
            // single test run, on HDD-0001.
            Assert.Empty(helper.CheckBoxScripts);
            Assert.Equal(1u, helper.SingleScriptResult.testRunSpecCount());
            Assert.Equal("HDD-0001", helper.SingleScriptResult.testRunSpecAtIndex(0).device().guid());
        }

        [Fact]
        public void RunFromTheDeviceTakesTheGlobalScriptsTheCheckedBoxesAndTheCheckedOption()
        {
            Device disk = Disk();
            // This CHOOSE_ANY group sits inside another and is flattened into the check-box list
            // in order: its own key 'more' comes before its child 'read2'.
            var sub = Group("more", ScriptGroup.ScriptGroupType.CHOOSE_ANY,
                new ScriptContainer("read2", Script("read2", "HDD-0001", "disk.read"), true, false, true));
            var any = Group("tests", ScriptGroup.ScriptGroupType.CHOOSE_ANY,
                new ScriptContainer("smart", Script("smart", "HDD-0001", "disk.smart"), false, true, true),
                new ScriptContainer("read", Script("read", "HDD-0001", "disk.read"), false, false, true),
                sub);
            var one = Group("mode", ScriptGroup.ScriptGroupType.CHOOSE_ONE,
                new ScriptContainer("quick", Script("quick", "HDD-0001", "disk.smart"), false, false, true),
                new ScriptContainer("full", Script("full", "HDD-0001", "disk.read"), true, false, true));

            var helper = new ScriptSpecificationHelper(Specification(any, one), disk);
            Script script;

            // With choices present there is no single result. 'smart' is absent from the check
            // boxes, yet its test still runs first in the script below.
            Assert.Null(helper.SingleScriptResult);
            Assert.Equal(new[] { "read", "more", "read2" }, helper.CheckBoxScripts.Select(element => element.Key));
            // The returned script is named after the chosen option of the CHOOSE_ONE group, yet
            // its runs also take in tests from the other group, three in all.
            Assert.True(helper.TryGetScriptToRun(out script));
            Assert.Equal("full", script.name());
            Assert.Equal(new[] { "disk.smart", "disk.read", "disk.read" },
                Enumerable.Range(0, (int)script.testRunSpecCount()).Select(i => script.testRunSpecAtIndex((uint)i).test().keyInModule()));
        }

        [Fact]
        public void OnlyDevicesWithPropertiesToShowGetADetailsLink()
        {
            // Disk() is called only to connect and enumerate; the device it returns is not used.
            Disk();

            Assert.True(new DevicePropFilterHelper(zalnono.asapicsharp.deviceByGuid("HDD-0001")).DisplayDevice());
            Assert.False(new DevicePropFilterHelper(zalnono.asapicsharp.deviceByGuid("RP-0001")).DisplayDevice());
        }

        [Fact]
        public void ToolsPageListsTheCategoriesWithTheirDevicesAndTools()
        {
            Disk();

            // Without an argument the call yields the top-level nodes, of which only CategoryNodes
            // are kept; given a category it yields that category's children.
            List<CategoryNode> categories = CategorizerUtility.GetListOfTopLevelNodes().OfType<CategoryNode>().ToList();
            List<ICategoryNode> storage = CategorizerUtility.GetListOfTopLevelNodes(categories[0]);

            // The expected order also confirms that categories[0] above is the storage category.
            Assert.Equal(new[] { "storage", "windows" }, categories.Select(category => category.key()));
            Assert.Equal("HDD-0001", storage.OfType<DeviceNode>().Single().device().guid());
            // Single throws unless the storage category holds exactly one device node and exactly
            // one tool node.
            Assert.Equal("dfrgui.exe", storage.OfType<ToolNode>().Single().execCommand());
        }

        /// <summary>
        /// Connects, enumerates and returns the disk; the tests that need the engine call this
        /// first.
        /// </summary>
        private static Device Disk()
        {
            zalnono.asapicsharp.openConnection(Home, false);
            zalnono.asapicsharp.enumerateDevices();
            return zalnono.asapicsharp.deviceByGuid("HDD-0001");
        }

        /// <summary>
        /// Builds a script with one test set that matches one device GUID and one test key; the
        /// arguments are inserted straight into the XML text.
        /// </summary>
        private static Script Script(string name, string guid, string test)
        {
            var script = new Script();
            script.loadFromString("<script name=\"" + name + "\"><testset><devicematch guid=\"" + guid + "\"/><testmatch key=\"" + test + "\"/></testset></script>");
            return script;
        }

        /// <summary>
        /// Group and Specification wrap the constructors so a whole tree can be written as one
        /// nested expression.
        /// </summary>
        private static ScriptGroup Group(string key, ScriptGroup.ScriptGroupType type, params IScriptSpecificationElement[] children)
        {
            var group = new ScriptGroup(key, type);
            group.Children.AddRange(children);
            return group;
        }

        private static ScriptSpecification Specification(params ScriptGroup[] groups)
        {
            // Every specification built here is for the 'HardDrive' device type.
            var specification = new ScriptSpecification("HardDrive");
            specification.Children.AddRange(groups);
            return specification;
        }
    }
}
