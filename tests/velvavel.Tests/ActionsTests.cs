/*
 * Checks the controller's texts: GetErrorMessage must name an unknown code, and every resource key
 * passed as a literal to GetString anywhere in the velvavel sources must have a non-empty text.
 * The source folder is found by walking up from the test's base directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using velvavel.controller;
using Xunit;

namespace velvavel.Tests
{
    public class ActionsTests
    {
        [Fact]
        public void GetErrorMessageNamesAnUnknownAnswerCode()
        {
            Assert.Contains("(error 4711)", Actions.GetErrorMessage(4711));
        }

        [Fact]
        public void EveryAnswerCodeAndEveryKeyThePanelsReadHasAText()
        {
            string source = Path.Combine(RepoRoot(), "019_velvavel", "src", "velvavel");
            // The pattern only catches calls whose argument is a single string literal; keys built
            // at run time are not seen.
            var keys = Directory.GetFiles(source, "*.cs", SearchOption.AllDirectories)
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), "GetString\\(\"([^\"]+)\"\\)").Cast<Match>())
                .Select(m => m.Groups[1].Value)
                .Distinct()
                .ToList();

            // Guards the scan itself: if the path or pattern matched nothing, keys would be empty
            // and the next assertion would pass with nothing checked.
            Assert.Contains("button.next", keys);
            Assert.Empty(keys.Where(k => string.IsNullOrEmpty(Controller.Instance.ResourceManager.GetString(k))));
            var messages = new[] { 0, Actions.ERR_NO_CONNECTION, Actions.ERR_NOT_ACTIVATED, Actions.ERR_CODE_IN_USE,
                Actions.ERR_LICENSE_EXPIRED, Actions.ERR_REFUSED, Actions.ERR_INVALID_PASSWORD }.Select(Actions.GetErrorMessage).ToList();
            Assert.DoesNotContain(messages, string.IsNullOrEmpty);
            // Requiring distinct messages means no two answer codes, 0 included, share one text.
            Assert.Equal(messages.Count, messages.Distinct().Count());
        }

        private static string RepoRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // If no ancestor holds the folder, Parent eventually returns null and the next loop
            // check throws.
            while (!Directory.Exists(Path.Combine(dir.FullName, "019_velvavel")))
                dir = dir.Parent;
            return dir.FullName;
        }
    }
}
