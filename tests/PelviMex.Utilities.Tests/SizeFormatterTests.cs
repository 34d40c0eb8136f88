/*
 * Checks that a size is written in the largest unit that leaves at least one, under the invariant
 * culture.
 */
using System.Globalization;
using System.Threading;
using PelviMex.Utilities.Numeric;
using Xunit;

namespace PelviMex.Utilities.Tests
{
    public class SizeFormatterTests
    {
        [Fact]
        public void ASizeIsWrittenInTheLargestUnitThatLeavesAtLeastOne()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Assert.Equal("1,023 bytes", SizeFormatter.SizeToString(1023, 1));
            Assert.Equal("1.5 KB", SizeFormatter.SizeToString(1536, 1));
            Assert.Equal("2 GB", SizeFormatter.SizeToString(2L << 30));
            // 2 << 50 bytes is 2 PB, but TB is the largest unit used, giving 2,048.0 TB.
            Assert.Equal("2,048.0 TB", SizeFormatter.SizeToString(2L << 50, 1));
        }
    }
}
