using System;
using System.Collections.Generic;

namespace velrora.pro.api.Extensions
{

	public static class NotificationChannelExtensions
	{
		public static bool HasChannel(this int value, NotificationChannel channel)
		{
			var a = value.ToString().PadLeft(8, '0');
			var b = ((int)channel).ToString().PadLeft(8, '0').IndexOf('1');
			return a.Substring(b, 1) == "1";
		}

		public static bool HasAllChannels(this int value, params NotificationChannel[] channels)
		{
			var notOk = 0;
			foreach (var channel in channels)
			{
				if (!value.HasChannel(channel))
				{
					notOk++;
				}
			}
			return notOk == 0;
		}

		public static bool HasAnyChannel(this int value, params NotificationChannel[] channels)
		{
			var ok = 0;
			foreach (var channel in channels)
			{
				if (value.HasChannel(channel))
				{
					ok++;
				}
			}
			return ok > 0;
		}

		public static int AddChannel(this NotificationChannel value, NotificationChannel newchannel)
		{
			if (!((int)value).HasChannel(newchannel))
			{
				return (int)value + (int)newchannel;
			}

			return (int)value;
		}

		public static int RemoveChannel(this NotificationChannel value, NotificationChannel channel)
		{
			if (((int)value).HasChannel(channel))
			{
				return (int)value - (int)channel;
			}
			return (int)value;
		}

		public static int GetNotificationChannel(this NotificationChannel[] channels)
		{
			var roleint = 0;
			foreach (var c in channels)
			{
				roleint += (int)c;
			}

			return roleint;
		}

		public static string GetNotificationChannelsString(this NotificationChannel[] channels)
		{
			string result = "";
			foreach (var c in channels)
			{
				result += c.ToString().ToUpper() + ",";
			}
			return result.Substring(0, result.Length - 1);
		}

		public static NotificationChannel[] GetNotificationChannels(this int value)
		{
			var list = new List<NotificationChannel>();
			var a = value.ToString().PadLeft(8, '0');
			for (var i = a.Length - 1; i >= 0; i--)
			{
				var c = Convert.ToInt32(a.Substring(i, 1).PadRight(8 - i, '0'));
				if (c != 0)
				{
					list.Add((NotificationChannel)c);
				}
			}
			return list.ToArray();
		}
	}
}
