using System;
using System.IO;
using velvavel.utility;
using Xunit;

namespace velvavel.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void ErrorAppendsTheMessageWithItsLevelToTheLogFile()
        {
            string message = "start failed " + Guid.NewGuid();

            Logger.Instance.Error(message);

            string log = File.ReadAllText(Path.Combine(Path.GetTempPath(), "velvavel.log"));
            Assert.Contains("(ERROR) " + message, log);
        }
    }
}
