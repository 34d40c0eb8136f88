/*
 * Checks that AppendRollingHistory adds each run to an XML file while keeping only the newest
 * RollingHistoryLength entries.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using meldanix.helpers.Utilities;
using Xunit;

namespace wpfview.Tests
{
    /// <summary>The rolling history of script runs.</summary>
    public class SaversTests
    {
        [Fact]
        public void RollingHistoryKeepsTheNewestRuns()
        {
            // The random subfolder is not created here, so the first append has to create it.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "history.xml");

            // Two runs past the limit are written. With a limit of 10, run0 to run11 go in and
            // run2 to run11 remain, oldest first.
            for (int run = 0; run < UtilSaveScriptResult.RollingHistoryLength + 2; run++)
            {
                UtilSaveScriptResult.AppendRollingHistory(file, new XElement("ScriptRun", new XAttribute("name", "run" + run)));
            }

            var names = XElement.Load(file).Elements().Select(entry => (string)entry.Attribute("name")).ToList();
            Assert.Equal(UtilSaveScriptResult.RollingHistoryLength, names.Count);
            Assert.Equal("run2", names.First());
            Assert.Equal("run" + (UtilSaveScriptResult.RollingHistoryLength + 1), names.Last());
            Directory.Delete(Path.GetDirectoryName(file), true);
        }
    }
}
