using System;

namespace PelviMex.Utilities.Numeric
{
    /// <summary>
    /// The minimum and maximum UTC dates stand for "no date" and "no end"; a date within a day of either
    /// counts as that marker, since a conversion to or from local time shifts it by the time zone's offset.
    /// </summary>
    public static class DateTimeUtility
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static DateTime GetMinUtcDateTime()
        {
            return DateTime.SpecifyKind(DateTime.MinValue, DateTimeKind.Utc);
        }

        public static DateTime GetMaxUtcDateTime()
        {
            return DateTime.SpecifyKind(DateTime.MaxValue, DateTimeKind.Utc);
        }

        public static bool IsMinDateTime(this DateTime dateTime)
        {
            return dateTime.Ticks - DateTime.MinValue.Ticks < TimeSpan.TicksPerDay;
        }

        public static bool IsMaxDateTime(DateTime dateTime)
        {
            return DateTime.MaxValue.Ticks - dateTime.Ticks < TimeSpan.TicksPerDay;
        }

        public static long ToUnixTimestamp(DateTime dateTime)
        {
            return (long)(dateTime.ToUniversalTime() - UnixEpoch).TotalSeconds;
        }

        public static long CurrentUnixTimestampSeconds()
        {
            return ToUnixTimestamp(DateTime.UtcNow);
        }

        /// <summary>The UTC time of a Unix timestamp in seconds, as the engine gives its times.</summary>
        public static DateTime ToSystemDateTime(this long unixTimestamp)
        {
            return UnixEpoch.AddSeconds(unixTimestamp);
        }
    }
}
