/*
 * Checks that TransformSelfDispatchXml turns a selfdispatch document into the test names it
 * triggers, and returns null when the kill switch is on or the text is not XML.
 */
using wpfview.controllers;
using Xunit;

namespace wpfview.Tests
{
    /// <summary>The self-dispatch document: the test names it triggers, and its kill switch.</summary>
    public class SelfDispatchTests
    {
        [Fact]
        public void TheTriggeredTestNamesAreReadUnlessTheKillSwitchIsOn()
        {
            var provider = new SelfDispatchXmlProvider();
            const string triggers = "<triggers><testname index=\"2\">memory.pattern</testname><testname index=\"1\"></testname><testname>disk.smart</testname></triggers>";

            // Names come back in document order, not by index. The empty testname is skipped, and
            // one without an index is kept.
            Assert.Equal(new[] { "memory.pattern", "disk.smart" }, provider.TransformSelfDispatchXml("<selfdispatch version=\"3\">" + triggers + "</selfdispatch>"));
            // kill="on" gives null, not an empty list.
            Assert.Null(provider.TransformSelfDispatchXml("<selfdispatch kill=\"on\" version=\"3\">" + triggers + "</selfdispatch>"));
            // Unparsable text gives null instead of an exception.
            Assert.Null(provider.TransformSelfDispatchXml("<selfdispatch"));
        }

        [Fact]
        public void ATestNameListedTwiceIsTriggeredOnce()
        {
            var provider = new SelfDispatchXmlProvider();

            // A repeated name appears only once in the result.
            Assert.Equal(new[] { "disk.smart" }, provider.TransformSelfDispatchXml("<selfdispatch version=\"3\"><triggers><testname index=\"1\">disk.smart</testname><testname index=\"2\">disk.smart</testname></triggers></selfdispatch>"));
        }
    }
}
