/*
 * Tests the Back step from the history page, the round trip between DateTime and the engine's date
 * type, and how ProfilerDiffLogHandler sorts the changes it is handed. The Program helper builds
 * changes of device class "Program" and adds a service description only on request. That
 * description, together with the capability list given to the handler's constructor, decides
 * whether a change goes to ServicesChanges, StartupProcessChanges or Changes.
 */
using System;
using System.Collections.Generic;
using meldanix.controllers.actions;
using meldanix.models.datetime;
using meldanix.models.eventdatastore;
using meldanix.models.systemhistory;
using Xunit;

namespace wpfview.Tests
{
    /// <summary>The history's rules: Back from the history page, engine dates, and the changes of a day's diff logs grouped by change type.</summary>
    public class HistoryTests
    {
        /// <summary>
        /// Builds a change of type "Program". With service true, its properties gain a
        /// "ServiceDescription" entry whose value is "runs " plus the name.
        /// </summary>
        private static Change Program(ChangeType type, string name, bool service = false)
        {
            var properties = new Dictionary<string, PropertyNameValuePair>();
            if (service)
                properties["ServiceDescription"] = new PropertyNameValuePair("Description", "runs " + name, false);
            return new Change(type, name, "Program", properties);
        }

        private class Page : BasicPageAction
        {
            /// <summary>
            /// Counts executions, so the test can tell whether Back runs a page again.
            /// </summary>
            public int Shown;
            public override void Execute() { Shown++; }
        }

        [Fact]
        public void BackFromTheHistoryPageShowsThePreviousPageUntilTheFirst()
        {
            var manager = new ActionManager();
            var home = new Page();
            var history = new Page();
            manager.Execute(home);
            manager.Execute(history);

            // From index 1 the first Back executes home again. The second finds no earlier page,
            // so it executes nothing and the index stays at 0. That makes home.Shown 2 (first show
            // plus Back) and history.Shown 1.
            manager.PageHistory.GotoPreviousPage();
            manager.PageHistory.GotoPreviousPage();

            Assert.Equal(2, home.Shown);
            Assert.Equal(1, history.Shown);
            Assert.Equal(0, manager.PageHistory.CurrentIndex);
            Assert.Same(home, manager.CurrentAction);
        }

        [Fact]
        public void EngineDatesConvertBothWays()
        {
            var local = new DateTime(2026, 3, 14, 23, 30, 0, DateTimeKind.Local);
            var engine = local.ToZalnonoDateTime();
            // The engine value holds universal time: converting back gives the UTC form, and
            // ToLocalTime restores the original local value.
            Assert.Equal(local.ToUniversalTime(), engine.ToSystemDateTime());
            Assert.Equal(local, engine.ToSystemDateTime().ToLocalTime());
        }

        [Fact]
        public void SystemChangesAreGroupedByChangeTypeAndTheLatestLogStands()
        {
            // An empty capability list makes no category a performance one, so services and
            // startup programs stay empty and every change lands in Changes.
            var handler = new ProfilerDiffLogHandler(true, new List<string>(), null);
            var later = Program(ChangeType.Added, "Editor");
            handler.HandleChange(Program(ChangeType.Added, "Editor"), "Operating System");
            handler.HandleChange(Program(ChangeType.Removed, "Game"), "Operating System");
            // A second change with the same name and type replaces the first (Assert.Same on the
            // later object), so Added holds one entry.
            handler.HandleChange(later, "Operating System");

            Assert.Same(later, Assert.Single(handler.Changes[ChangeType.Added]));
            Assert.Single(handler.Changes[ChangeType.Removed]);
            // Changed and ServicesChanges' Added are read although no such change was handled, so
            // those collections must exist, empty.
            Assert.Empty(handler.Changes[ChangeType.Changed]);
            Assert.Empty(handler.ServicesChanges[ChangeType.Added]);
        }

        [Fact]
        public void PerformanceChangesSplitIntoServicesAndStartupProgramsOfTheGivenCapabilities()
        {
            // "Operating System" is listed, so its program changes split: one with a service
            // description goes to services, one without to startup programs.
            var handler = new ProfilerDiffLogHandler(true, new List<string> { "Operating System" }, null);
            handler.HandleChange(Program(ChangeType.Added, "Spooler", service: true), "Operating System");
            handler.HandleChange(Program(ChangeType.Added, "Updater"), "Operating System");
            // "Storage" is not listed; the asserts only show that this change does not land in
            // Changes' Added.
            handler.HandleChange(Program(ChangeType.Added, "Disk"), "Storage");

            Assert.Equal("Spooler", Assert.Single(handler.ServicesChanges[ChangeType.Added]).DeviceName);
            Assert.Equal("Updater", Assert.Single(handler.StartupProcessChanges[ChangeType.Added]).DeviceName);
            Assert.Empty(handler.Changes[ChangeType.Added]);
        }
    }
}
