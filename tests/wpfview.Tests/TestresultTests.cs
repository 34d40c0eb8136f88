/*
 * Checks the data behind the detailed test log and the result rows. SysinfoProvider builds a tree
 * of categories, devices and properties from page-handler calls. MeldanixTip.GetTipType maps
 * engine tip values to row kinds. SoftwareScanProvider.ToDiagnostic turns a software scan result
 * into a localized result label and a list of issue names. The two nested classes implement the
 * add-on issue and result interfaces, and the tests set only each result's outcome and issues.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using meldanix.models.alerts;
using meldanix.models.properties;
using PelviMex.AddOn;
using wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.data;
using Xunit;
using RowKind = PelviMex.SystemInformation.TipType;
using EngineTip = zalnono.TipType.TipType_ENUM;

namespace wpfview.Tests
{
    /// <summary>The test-result pages: which row a repair tip gets, how a software scan reads in the test log.</summary>
    public class TestresultTests
    {
        [Fact]
        public void TheTestLogsSysinfoTreeNestsDevicesAndPropertiesAsTheIteratorWalksThem()
        {
            // The calls nest like a stack. A property opened before the previous EndProperty
            // becomes its child, as Slot under Memory. A device started before the open device
            // ends becomes its sub-device, as Disk and Display under Computer.
            var provider = new SysinfoProvider();
            provider.HandleSection("Hardware", "", "");
            provider.HandleDevice("Computer", null);
            provider.HandleProperty("k1", "Memory", "8 GB", "", false);
            provider.HandleProperty("k2", "Slot", "2", "", false);
            provider.EndProperty();
            provider.EndProperty();
            provider.HandleDevice("Disk", null);
            provider.HandleProperty("k3", "Size", "500 GB", "", false);
            provider.EndProperty();
            provider.EndDevice();
            provider.HandleDevice("Display", null);
            provider.EndDevice();
            provider.EndDevice();
            provider.EndSection();

            // Each device's properties hang under one root property whose children are the
            // top-level properties, hence the nested Assert.Single calls.
            var category = Assert.Single(provider.Categories);
            Assert.Equal("Hardware", category.Title);
            var computer = Assert.Single(category.Diagnostics);
            Assert.Equal(new[] { "Disk", "Display" }, computer.SubDevices.Select(d => d.Title).ToArray());
            var memory = Assert.Single(Assert.Single(computer.Properties).Children);
            Assert.Equal("8 GB", memory.Value);
            Assert.Equal("2", Assert.Single(memory.Children).Value);
            Assert.Equal("500 GB", Assert.Single(Assert.Single(computer.SubDevices[0].Properties).Children).Value);
        }

        /// <summary>
        /// Three engine tips map to their own row kinds, while RMA_TIP_VAL maps to Undefined.
        /// </summary>
        [Theory]
        [InlineData(EngineTip.APP_LAUNCHER_AND_REFRESH_SYSINFO_TIP_VAL, RowKind.APPLAUNCHERWITHREFRESH)]
        [InlineData(EngineTip.MELVATO_HELP_TIP_VAL, RowKind.PCDHELP)]
        [InlineData(EngineTip.HELP_AND_SUPPORT_TIP_VAL, RowKind.WINHELP)]
        [InlineData(EngineTip.RMA_TIP_VAL, RowKind.Undefined)]
        public void EngineTipsGetTheRowOfTheirKind(EngineTip tip, RowKind row)
        {
            Assert.Equal(row, MeldanixTip.GetTipType(tip));
        }

        /// <summary>
        /// Issue with a settable name and trigger flag. LocalizedName returns Name, and the other
        /// members return empty or default values, with the current time as TimeStamp.
        /// </summary>
        private class Issue : IIssue
        {
            public string Name { get; set; }
            public string LocalizedName { get { return Name; } }
            public bool Triggered;
            public bool Triggers() { return Triggered; }
            public string Description { get { return ""; } }
            public DateTime TimeStamp { get { return DateTime.Now; } }
            public FixActionStatus Status { get { return default(FixActionStatus); } }
            public IEnumerable<IFixAction> GetFixes() { return new IFixAction[0]; }
            public IEnumerable<KeyValuePair<string, string>> GetParameters() { return new KeyValuePair<string, string>[0]; }
        }

        /// <summary>
        /// Scan result whose issues and outcome the test sets; the other members return fixed
        /// values.
        /// </summary>
        private class ScanResult : ISoftwareDiagResult
        {
            public List<IIssue> Issues = new List<IIssue>();
            public string SessionUUID { get { return "s"; } }
            public string DiagnosticId { get { return "d"; } }
            public IEnumerable<IFixAction> GetFixes() { return new IFixAction[0]; }
            public IEnumerable<IIssue> GetIssues() { return Issues; }
            public SoftwareDiagResult Result { get; set; }
            public string GetXML() { return ""; }
        }

        [Fact]
        public void ASoftwareScanWithATriggeredIssueReadsAsAWarningListingIt()
        {
            // The stored result is Canceled, yet one triggered issue is enough for the warning
            // label, so triggered issues take precedence over the stored outcome.
            var result = new ScanResult { Result = SoftwareDiagResult.Canceled };
            result.Issues.Add(new Issue { Name = "Startup items", Triggered = true });
            result.Issues.Add(new Issue { Name = "Temp files", Triggered = false });

            var diagnostic = SoftwareScanProvider.ToDiagnostic("Performance", result);

            Assert.Equal(MeldanixLocalization.GetString("scanlabel.warning"), diagnostic.Result);
            // Only triggered issues are listed, so 'Temp files' is left out.
            Assert.Equal(new[] { "Startup items" }, diagnostic.Issues.ToArray());
        }

        [Fact]
        public void ASoftwareScanWithoutTriggeredIssuesReadsAsCanceledOrPassed()
        {
            // Without triggered issues the label follows the stored outcome: Canceled gives the
            // canceled label and Success gives the passed label.
            Assert.Equal(MeldanixLocalization.GetString("scanlabel.canceled"), SoftwareScanProvider.ToDiagnostic("Scan", new ScanResult { Result = SoftwareDiagResult.Canceled }).Result);
            Assert.Equal(MeldanixLocalization.GetString("scanlabel.passed"), SoftwareScanProvider.ToDiagnostic("Scan", new ScanResult { Result = SoftwareDiagResult.Success }).Result);
        }
    }
}
