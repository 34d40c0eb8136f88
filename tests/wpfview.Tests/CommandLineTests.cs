/*
 * Checks MeldanixCommandLineManager's parsing: accepted options with their arguments, the rebuilt
 * argument string, and the combinations that turn the call into a simple request for the usage
 * text.
 */
using meldanix.controllers;
using Xunit;

namespace wpfview.Tests
{
    /// <summary>The program's option specification.</summary>
    public class CommandLineTests
    {
        [Fact]
        public void SpecifiedOptionsAreReadWithTheirArguments()
        {
            var commandLine = new MeldanixCommandLineManager();

            // -language is given in long form, yet the lookup by "lang" finds it and the rebuilt
            // string uses -lang; options that take an argument come back with it quoted, while
            // -burnin has a null Argument.
            commandLine.Initialize(new[] { "-language", "fr", "-burnin", "-koalaparentpid", "42", "-exitoncomplete" });

            Assert.False(commandLine.IsSimpleRequest());
            Assert.Equal("fr", commandLine.GetGivenOptionFromString("lang").Argument);
            Assert.Null(commandLine.GetGivenOptionFromString("burnin").Argument);
            Assert.Equal("42", commandLine.GetGivenOptionFromString("koalaparentpid").Argument);
            Assert.True(commandLine.HasGivenOption("exitoncomplete"));
            Assert.False(commandLine.HasGivenOption("service"));
            Assert.Equal("-lang \"fr\" -burnin -koalaparentpid \"42\" -exitoncomplete", commandLine.GetArgumentsAsString());
        }

        /// <summary>
        /// Each pair, whether two options that cannot go together or one option that is not
        /// accepted, must make IsSimpleRequest true; the usage then lists lang with its long alias
        /// but leaves -debugpause out.
        /// </summary>
        [Theory]
        [InlineData("-burnin", "-backgroundmon")]
        [InlineData("-fixissues", "-exitoncomplete")]
        [InlineData("-unknownoption", "-service")]
        [InlineData("-tbr", "-service")]
        public void RefusedCommandLineIsASimpleRequestForTheUsage(string first, string second)
        {
            var commandLine = new MeldanixCommandLineManager();

            commandLine.Initialize(new[] { first, second });

            Assert.True(commandLine.IsSimpleRequest());
            Assert.Contains("-lang | -language <argument>", commandLine.GetUsage());
            Assert.DoesNotContain("-debugpause", commandLine.GetUsage());
        }
    }
}
