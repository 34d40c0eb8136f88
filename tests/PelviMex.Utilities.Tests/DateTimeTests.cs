/*
 * Tests the date helpers. US-culture parsing reads the month first, and a failed parse yields the
 * minimum UTC marker. The min and max markers are still recognised after a shift of some hours.
 * Unix timestamps count seconds from the start of 1970 UTC.
 */
using System;
using PelviMex.Utilities.Numeric;
using Xunit;

namespace PelviMex.Utilities.Tests
{
    public class DateTimeTests
    {
        [Fact]
        public void UsDatesReadMonthFirst()
        {
            DateTime parsed;
            Assert.True(DateTimeParser.TryParseDateWithUSCulture("03/04/2015 1:30:00 PM", out parsed));
            // "03/04" reads as 4 March, and 1:30 PM becomes 13:30.
            Assert.Equal(new DateTime(2015, 3, 4, 13, 30, 0), parsed);
        }

        [Fact]
        public void AnUnreadableDateIsTheMinimumMarker()
        {
            DateTime parsed;
            Assert.False(DateTimeParser.TryParseDateWithUSCulture("not a date", out parsed));
            Assert.Equal(DateTimeUtility.GetMinUtcDateTime(), parsed);
            Assert.True(DateTimeUtility.IsMinDateTime(parsed));
        }

        [Fact]
        public void MarkersSurviveATimeZoneShiftButRealDatesAreNotMarkers()
        {
            // A 10-hour shift either way still counts as the marker, so the check allows for
            // time-zone offsets.
            Assert.True(DateTimeUtility.IsMinDateTime(DateTimeUtility.GetMinUtcDateTime().AddHours(10)));
            Assert.True(DateTimeUtility.IsMaxDateTime(DateTimeUtility.GetMaxUtcDateTime().AddHours(-10)));
            Assert.False(DateTimeUtility.IsMinDateTime(new DateTime(2015, 3, 4)));
            Assert.False(DateTimeUtility.IsMaxDateTime(new DateTime(2015, 3, 4)));
        }

        [Fact]
        public void UnixTimestampCountsSecondsFromTheEpoch()
        {
            // One day after the epoch is 24 × 3600 = 86400 seconds.
            Assert.Equal(86400L, DateTimeUtility.ToUnixTimestamp(new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc)));
        }
    }
}
