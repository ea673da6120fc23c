using System;

namespace velrora.pro.api.Extensions
{
	public static class DateExtensions
	{
		public static string ToPresentString(this DateTime d)
		{
			return $"{d.Year}{d.Month.ToString().PadLeft(2, '0')}{d.Day.ToString().PadLeft(2, '0')}{d.Hour.ToString().PadLeft(2, '0')}{d.Minute.ToString().PadLeft(2, '0')}{d.Second.ToString().PadLeft(2, '0')}{d.Millisecond.ToString().PadLeft(4, '0')}";
		}

		public static long ToUnixTime(this DateTime date)
		{
			var dto = new DateTimeOffset(date);
			return dto.ToUnixTimeSeconds();
		}

		public static DateTime FromUnixTime(this long unixTime)
		{
			return DateTimeOffset.FromUnixTimeSeconds(unixTime).DateTime;
		}
	}
}
