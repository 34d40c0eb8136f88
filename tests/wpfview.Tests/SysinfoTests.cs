using meldanix.views.pages.sysinfo.webbrowsercontent;
using Xunit;

namespace wpfview.Tests
{
    /// <summary>The system-information page as saved HTML: what the page handler writes of sections, devices and properties.</summary>
    public class SysinfoTests
    {
        [Fact]
        public void SavedPageLeavesOutDetailsUnlessAskedAndTellsWhenDone()
        {
            var handler = new TemplatedHTMLViewSysinfoPageHandler();
            bool done = false;
            handler.OnIterationDone += (source, args) => done = true;

            handler.HandleSection("Memory", "", "", "memory");
            handler.HandleProperty("Size", "Size", "8 GB <DDR4>", "MEM-1", false);
            handler.EndProperty();
            handler.HandleProperty("Speed", "Speed", "3200 MHz", "MEM-1", true);
            handler.EndProperty();
            handler.EndSection();
            handler.IterationCompleted();

            string summary = handler.GetHTML(false);
            Assert.True(done);
            Assert.Contains("<h2>Memory</h2>", summary);
            Assert.Contains("8 GB &lt;DDR4&gt;", summary);
            Assert.DoesNotContain("3200 MHz", summary);
            Assert.Contains("3200 MHz", handler.GetHTML(true));
        }
    }
}
