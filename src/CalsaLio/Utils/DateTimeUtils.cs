/*
 * Converts dates to Unix seconds against a UTC epoch.
 */
using System;

namespace CalsaLio.Utils
{
    public static class DateTimeUtils
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Unix time in whole seconds.
        /// </summary>
        public static long ToTimestamp(DateTime dateTime)
        {
            // ToUniversalTime treats an Unspecified kind as local time, and the cast truncates, so
            // 1.9 seconds after the epoch gives 1.
            return (long) (dateTime.ToUniversalTime() - Epoch).TotalSeconds;
        }
    }
}
