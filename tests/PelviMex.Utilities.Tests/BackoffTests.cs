/*
 * Tests the polling backoff and the stream writer helper. PerformPollingBackoff calls the check
 * delegate until it returns true and hands back its out value, or returns the default once its
 * time is spent. Write reports a failure as false instead of throwing. Each constructor installs
 * TestCore.
 */
using System.IO;
using PelviMex.Utilities.IO;
using Xunit;

namespace PelviMex.Utilities.Tests
{
    public class BackoffTests
    {
        public BackoffTests()
        {
            TestCore.Install();
        }

        [Fact]
        public void PollsUntilTheTargetIsReached()
        {
            int calls = 0;
            var config = new ExponentialBackoffConfig<string>(
                delegate(out string target)
                {
                    calls++;
                    target = "done" + calls;
                    // True on the third call, so the value returned is the third target, "done3".
                    return calls == 3;
                }, 1, 4, 1000);

            Assert.Equal("done3", ExponentialBackoffHelper<string>.PerformPollingBackoff(config));
        }

        [Fact]
        public void GivesUpWithTheDefaultOnceTheTimeIsSpent()
        {
            int calls = 0;
            var config = new ExponentialBackoffConfig<string>(
                delegate(out string target)
                {
                    calls++;
                    target = "never";
                    return false;
                }, 10, 20, 50);

            // The check never succeeds, so the result is the default for string, null.
            Assert.Null(ExponentialBackoffHelper<string>.PerformPollingBackoff(config));
            // sleeps 10, 20, 20: the first check and one after each sleep
            Assert.Equal(4, calls);
        }

        [Fact]
        public void WritesAndAppendsToAFile()
        {
            string file = Path.GetTempFileName();
            try
            {
                Assert.True(StreamWriterUtility.Write("one", false, file));
                // The trailing true appends, so "two" follows the "one" that the first call wrote.
                Assert.True(StreamWriterUtility.Write("two", false, file, true));
                Assert.Equal("onetwo", File.ReadAllText(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AFileThatCannotBeWrittenGivesFalse()
        {
            // The random folder is never created, so the write cannot open the file and gives
            // false.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "missing", "x.txt");
            Assert.False(StreamWriterUtility.Write("one", false, file));
        }
    }
}
