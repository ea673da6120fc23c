/*
 * Stores a set of notification channels as an integer whose decimal digits are flags, each channel
 * value being a 1 followed by zeros. HasChannel reads one digit of the 8-digit padded text. The
 * all/any checks, add and remove all build on HasChannel, and GetNotificationChannels turns each
 * non-zero digit back into a channel value. GetNotificationChannel sums an array into a set, and
 * the string helper lists the channel names.
 */
namespace velrora.pro.api.Extensions
{
    /// <summary>
    /// Extension helpers for notification channel bitmask handling.
    ///
    /// This class treats an integer as a flag set where individual notification
    /// channels occupy single-digit positions. The helpers provide convenience
    /// routines for testing and manipulating that bitmask.
    /// </summary>
    public static class NotificationChannelExtensions
    {
        /// <summary>
        /// Checks whether the bitmask <paramref name="value"/> contains the
        /// specified <paramref name="channel"/> flag.
        /// </summary>
        /// <param name="value">The integer bitmask representing one or more channels.</param>
        /// <param name="channel">The channel to test for.</param>
        /// <returns>True if the channel flag is set; otherwise false.</returns>
        public static bool HasChannel(this int value, NotificationChannel channel)
        {
            string digits = value.ToString().PadLeft(8, '0');

            // The index of the channel's '1' selects the digit to test. For value 110 and channel
            // 10 the texts are "00000110" and "00000010", the index is 6 and the digit is '1', so
            // the result is true. A channel value with no '1' in its text gives index -1, and
            // Substring throws ArgumentOutOfRangeException.
            int powerOfChannel = ((int)channel).ToString().PadLeft(8, '0').IndexOf('1');

            return digits.Substring(powerOfChannel, 1) == "1";
        }

        /// <summary>
        /// Returns true if all of the supplied channels are present in the bitmask.
        /// </summary>
        /// <param name="value">The integer bitmask.</param>
        /// <param name="channels">A collection of channels to test for.</param>
        /// <returns>True when all channels are present; otherwise false.</returns>
        public static bool HasAllChannels(this int value, params NotificationChannel[] channels)
        {
            int n = 0;

            foreach (var channel in channels)
            {
                // n counts absent channels, so an empty channels array returns true.
                if (!value.HasChannel(channel))
                {
                    ++n;
                }
            }

            return n == 0;
        }

        /// <summary>
        /// Returns true if any of the supplied channels are present in the bitmask.
        /// </summary>
        /// <param name="value">The integer bitmask.</param>
        /// <param name="channels">A collection of channels to test for.</param>
        /// <returns>True when at least one channel is present; otherwise false.</returns>
        public static bool HasAnyChannel(this int value, params NotificationChannel[] channels)
        {
            int n = 0;

            foreach (var channel in channels)
            {
                // n counts present channels, so an empty channels array returns false.
                if (value.HasChannel(channel))
                {
                    ++n;
                }
            }

            return n > 0;
        }

        /// <summary>
        /// Adds a channel flag to the current bitmask when it is not already set.
        /// </summary>
        /// <param name="value">The current bitmask value.</param>
        /// <param name="newchannel">The channel flag to add.</param>
        /// <returns>New bitmask value with the channel included.</returns>
        /// <remarks>
        /// This implementation uses integer addition relying on the assumption that
        /// each channel occupies a unique single position (no carry/overlap).
        /// The <see cref="HasChannel"/> check prevents double-adding the same flag.
        /// </remarks>
        public static int AddChannel(this NotificationChannel value, NotificationChannel newchannel)
        {
            // Without this guard, adding 10 to 110 would give 120, and a digit of 2 no longer
            // reads as set. Adding 10 to channel 100 gives 110.
            if (!((int)value).HasChannel(newchannel))
            {
                return (int)value + (int)newchannel;
            }

            return (int)value;
        }

        /// <summary>
        /// Removes a channel flag from the current bitmask if it is present.
        /// </summary>
        /// <param name="value">The current bitmask value.</param>
        /// <param name="channel">The channel flag to remove.</param>
        /// <returns>New bitmask value with the channel removed.</returns>
        public static int RemoveChannel(this NotificationChannel value, NotificationChannel channel)
        {
            if (((int)value).HasChannel(channel))
            {
                // Subtracts only a digit that is '1', so 110 minus 10 gives 100, and removing 1
                // from 110 leaves it as 110.
                return (int)value - (int)channel;
            }

            return (int)value;
        }

        /// <summary>
        /// Combines multiple channels into a single integer bitmask by summation.
        /// This assumes each channel has a unique single-flag value.
        /// </summary>
        /// <param name="channels">Array of channels to combine.</param>
        /// <returns>Integer representing the combined channels.</returns>
        public static int GetNotificationChannel(this NotificationChannel[] channels)
        {
            int n = 0;

            foreach (NotificationChannel channel in channels)
            {
                // Duplicates are summed as well: channel 1 listed twice gives 2, which reads as no
                // set flag.
                n += (int)channel;
            }

            return n;
        }

        /// <summary>
        /// Builds a comma-separated human-readable string from an array of channels.
        /// </summary>
        /// <param name="channels">Channel array.</param>
        /// <returns>Comma-separated string of channel names (uppercased names as defined by ToString).</returns>
        public static string GetNotificationChannelsString(this NotificationChannel[] channels)
        {
            string ret = "";

            foreach (var channel in channels)
            {
                ret += channel.ToString().ToUpper() + ',';
            }

            // Drops the trailing comma. With an empty array ret stays empty and the range throws
            // ArgumentOutOfRangeException, so at least one channel is required.
            return ret[..^1];
        }

        /// <summary>
        /// Returns NotificationChannel values present within a bitmask integer.
        ///
        /// This implementation pads the value's digit string to a fixed width and
        /// materializes each non-zero digit as an enum member, built from the digit
        /// followed by zeros for its position.
        /// </summary>
        /// <param name="value">Bitmask integer where digits encode channels.</param>
        /// <returns>Array of enum members corresponding to the set flags.</returns>
        public static NotificationChannel[] GetNotificationChannels(this int value)
        {
            List<NotificationChannel> res = new();

            string digits = value.ToString().PadLeft(8, '0');

            for (int i = digits.Length - 1; i >= 0; i--)
            {
                // Scans from the last digit to the first and right-pads each digit to length 8 - i
                // to restore its place value. For value 110, index 7 gives 0, index 6 gives "10" =
                // 10 and index 5 gives "100" = 100, so the result is [10, 100].
                int chan = Convert.ToInt32(digits.Substring(i, 1).PadRight(8 - i, '0'));
                
                if (chan != 0)
                {
                    res.Add((NotificationChannel)chan);
                }
            }

            return res.ToArray();
        }
    }
}
