using System;
using System.Globalization;

namespace PelviMex.Utilities.Numeric
{
    /// <summary>
    /// Writes a size in bytes in the largest unit (bytes, KB, MB, GB, TB; 1024 apart) that leaves at least 1.
    /// </summary>
    public static class SizeFormatter
    {
        private static readonly string[] Units = { "bytes", "KB", "MB", "GB", "TB" };

        public static string SizeToString(long size, int decimals = 0)
        {
            double value = size;
            int unit = 0;
            while (Math.Abs(value) >= 1024 && unit < Units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            return value.ToString(unit == 0 ? "N0" : "N" + decimals, CultureInfo.CurrentCulture) + " " + Units[unit];
        }
    }
}
