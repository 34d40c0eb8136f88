/*
 * Extension methods converting between engine timestamps, in whole seconds since 1970 UTC, and
 * System.DateTime.
 */
using System;

namespace meldanix.models.datetime
{
    /// <summary>
    /// Converts between the engine's date (seconds since 1970, UTC) and System.DateTime.
    /// </summary>
    public static class ZalnonoDateTimeUtility
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static DateTime ToSystemDateTime(this zalnono.DateTime dateTime)
        {
            // The result has UTC kind.
            return UnixEpoch.AddSeconds(dateTime.getUnixTimeStamp());
        }

        public static zalnono.DateTime ToZalnonoDateTime(this DateTime dateTime)
        {
            // Local times are moved to UTC first, and the cast drops fractions: 1970-01-02
            // 00:00:01.9 UTC gives 86401.
            return new zalnono.DateTime((long)(dateTime.ToUniversalTime() - UnixEpoch).TotalSeconds);
        }
    }
}
