namespace velrora.pro.api.Extensions
{
	public static class NotificationTypeExtensions
	{
		public static double SecondsTimeoutBeforeSend(this NotificationType notificationType)
		{
			if((int)notificationType < 100)
			{
				return 3;
			}
			return 300;
		}
	}
}
