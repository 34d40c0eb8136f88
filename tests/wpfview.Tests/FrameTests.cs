using System.Linq;
using meldanix.controllers.actions;
using PelviMex.Actions;
using Xunit;

namespace wpfview.Tests
{
    /// <summary>The tab panel's Back and Forward buttons: they move through the page history without growing it.</summary>
    public class FrameTests
    {
        private class Page : BasicPageAction
        {
            public override bool RecordInHistory { get { return true; } }
            public override void Execute() { }
        }

        [Fact]
        public void BackShowsThePreviousPageAndANewPageDropsThoseAhead()
        {
            var manager = new ActionManager();
            var history = (PageHistoryList)manager.PageHistory;
            Page home = new Page(), results = new Page(), support = new Page();
            manager.Execute(home);
            manager.Execute(results);

            manager.Execute(history.GoBack());
            Assert.Equal(new IAction[] { home, results }, history.ToArray());
            Assert.Same(home, manager.CurrentAction);
            Assert.False(history.CanGoBack());
            Assert.True(history.CanGoForward());

            manager.Execute(support);
            Assert.Equal(new IAction[] { home, support }, history.ToArray());
            Assert.False(history.CanGoForward());
            Assert.Null(history.GoForward());
        }
    }
}
