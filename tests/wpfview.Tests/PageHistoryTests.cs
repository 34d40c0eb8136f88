/*
 * Checks that ActionManager records only page actions whose RecordInHistory is true, that
 * ExecuteWithoutTracking leaves the history as it is, and that CurrentIndex points at the last
 * recorded page.
 */
using System.Linq;
using meldanix.controllers.actions;
using PelviMex.Actions;
using Xunit;

namespace wpfview.Tests
{
    /// <summary>The page history that the Back action walks: page actions that ask for it, the current one last.</summary>
    public class PageHistoryTests
    {
        private class Page : BasicPageAction
        {
            /// <summary>
            /// Lets one class serve both as a recorded page and as an unrecorded one, such as the
            /// dialog.
            /// </summary>
            private readonly bool _recorded;
            public Page(bool recorded) { _recorded = recorded; }
            public override bool RecordInHistory { get { return _recorded; } }
            public override void Execute() { }
        }

        [Fact]
        public void PagesThatAskForItAreKeptAndTheLastIsCurrent()
        {
            var manager = new ActionManager();
            var home = new Page(true);
            var dialog = new Page(false);
            var results = new Page(true);

            manager.Execute(home);
            manager.Execute(dialog);
            manager.Execute(results);
            // Executed without tracking, this page is neither appended nor allowed to move
            // CurrentIndex.
            manager.ExecuteWithoutTracking(new Page(true));

            Assert.Equal(new IAction[] { home, results }, manager.PageHistory.ToArray());
            Assert.Equal(1, manager.PageHistory.CurrentIndex);
            // The pages before CurrentIndex are Take(1) = [home], and the last of them is the page
            // Back returns to.
            Assert.Same(home, manager.PageHistory.Take(manager.PageHistory.CurrentIndex).Last());
        }
    }
}
