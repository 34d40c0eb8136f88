using System;
using System.Globalization;

namespace PelviMex.Utilities.Numeric
{
    public static class DateTimeParser
    {
        private static readonly CultureInfo USCulture = CultureInfo.GetCultureInfo("en-US");

        /// <summary>
        /// Parses a date as the system information and the data store write it: in US format
        /// ("12/31/2014 11:59:00 PM") or ISO 8601. On failure <paramref name="result"/> is <see cref="DateTime.MinValue"/>.
        /// </summary>
        public static bool TryParseDateWithUSCulture(string text, out DateTime result)
        {
            return DateTime.TryParse(text, USCulture, DateTimeStyles.AllowWhiteSpaces, out result);
        }

        /// <summary>Parses a date as the user's culture writes it.</summary>
        public static bool TryParseDateWithLocalCulture(string text, out DateTime result)
        {
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out result);
        }
    }
}
