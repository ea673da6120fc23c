/*
 * Date helpers: a digits-only timestamp and conversion to and from Unix seconds.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace velrora.pro.api.Extensions
{
    public static class DateExtensions
    {
        public static string ToPresentString(this DateTime d)
        {
            // Milliseconds are padded to four digits, so 7 ms gives 0007, and the year is not
            // padded.
            return $"{d.Year}{d.Month.ToString().PadLeft(2, '0')}{d.Day.ToString().PadLeft(2, '0')}{d.Hour.ToString().PadLeft(2, '0')}{d.Minute.ToString().PadLeft(2, '0')}{d.Second.ToString().PadLeft(2, '0')}{d.Millisecond.ToString().PadLeft(4, '0')}";
        }

        public static long ToUnixTime(this DateTime date)
        {
            // Local and Unspecified kinds are shifted by the local offset; the value FromUnixTime
            // returns has Utc kind, so it converts back unchanged.
            var dateOffset = new DateTimeOffset(date);
            return dateOffset.ToUnixTimeSeconds();
        }

        public static DateTime FromUnixTime(this Int64 unixTime)
        {
            return DateTimeOffset.FromUnixTimeSeconds(unixTime).UtcDateTime;
        }
    }
}
