using velrora.pro.api;

namespace velrora.pro.api.Extensions
{
    /// <summary>
    /// Extension helpers for <see cref="NotificationType"/>.
    ///
    /// These helpers provide small, deterministic computations used by code that
    /// needs to determine how notifications should be timed.
    /// </summary>
    public static class NotificationTypeExtensions
    {
        /// <summary>
        /// Returns the number of seconds to wait before sending a notification of
        /// this <see cref="NotificationType"/>.
        ///
        /// Types with codes below 100 wait 3 seconds; all other types wait
        /// 300 seconds (5 minutes).
        /// </summary>
        /// <param name="notificationType">The notification type instance.</param>
        /// <returns>Timeout in seconds (double) before sending this notification.</returns>
        public static double SecondsTimeoutBeforeSend(this NotificationType notificationType)
        {
            // types below 100 -> short delay
            if ((int)notificationType < 100)
                return 3;

            // all other types -> longer delay
            return 300;
        }
    }
}
