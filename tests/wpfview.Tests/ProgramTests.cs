/*
 * Runs Program.Main with chosen arguments and checks what it leaves behind: MainController's
 * command-line options, the core configuration's service mode and language, or lines in the
 * program's log file. Whatever Main throws is swallowed, so only that state and the log can show
 * the result. The class joins the "MainController" collection because these tests change shared
 * controller state.
 */
using System.IO;
using meldanix.controllers;
using meldanix.interfaces;
using Xunit;

namespace wpfview.Tests
{
    /// <summary>Program.Main's own rules, up to the WPF user interface, which Mono does not have.</summary>
    [Collection("MainController")]
    public class ProgramTests
    {
        /// <summary>Program.Main on a thread of its own, as a process has it (Main names its thread once).</summary>
        private static void RunMain(params string[] args)
        {
            // Record.Exception catches anything Main throws, so no unhandled exception escapes the
            // thread. Join makes the caller wait until Main has finished.
            var thread = new System.Threading.Thread(() => Record.Exception(() => Program.Main(args)));
            thread.Start();
            thread.Join();
        }

        private static string LogText()
        {
            // A missing log file reads as empty, so Contains fails with its own message instead of
            // a file error.
            return File.Exists(MeldanixLog.LogFile) ? File.ReadAllText(MeldanixLog.LogFile) : "";
        }

        [Fact]
        public void UrlProtocolTokenBecomesTheTbrOption()
        {
            // The token after "pelvimex:" is upper-cased and becomes the tbr option's argument:
            // "ab12cd34" turns into "AB12CD34".
            RunMain("pelvimex:ab12cd34");

            Assert.Equal("AB12CD34", MainController.Instance.CommandLineManager.GetGivenOptionFromString("tbr").Argument);
        }

        [Theory]
        [InlineData("pelvimex:ab12")]
        [InlineData("pelvimex:ab-12-cd")]
        public void InvalidUrlProtocolTokenEndsTheStart(string argument)
        {
            RunMain(argument);

            // Substring(9) removes "pelvimex:", so "pelvimex:ab12" is logged as "AB12". The
            // message has two spaces after its colon, and both the short token and the hyphenated
            // one are rejected.
            Assert.Contains("Invalid TBR token specified on command line:  " + argument.Substring(9).ToUpper(), LogText());
        }

        [Fact]
        public void UrlProtocolWithMoreArgumentsEndsTheStart()
        {
            RunMain("pelvimex:ab12cd34", "-service");

            // A URL argument with any other argument is rejected, and the log names all the
            // arguments joined by spaces.
            Assert.Contains("Invalid command line parameters specified:  pelvimex:ab12cd34 -service", LogText());
        }

        [Fact]
        public void ServiceOptionPutsTheConfigurationInServiceMode()
        {
            RunMain("-service", "-lang", "de");

            Assert.True(PelviMex.Core.Instance.Configuration.IsInServiceMode());
            // The -lang value is read back under the option name "language".
            Assert.Equal("de", PelviMex.Core.Instance.Configuration.GetCommandLineOptionArgument("language"));
        }
    }
}
