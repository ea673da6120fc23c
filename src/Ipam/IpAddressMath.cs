/*
 * IPv4 helpers built on one big-endian numeric form held in a long: text converts to a number and
 * back, a range between two addresses is listed from those numbers, and the PTR helpers reuse the
 * same parsing to build a reverse-octet technical name and to recognise such names or fixed
 * placeholder names.
 */
using System.Net;
using System.Net.Sockets;

namespace velrora.pro.api.Ipam
{
    /// <summary>
    /// Утиліти для конвертації IPv4-адрес у/з числового представлення.
    /// Дозволяє виконувати швидкі range-queries по IpNumeric.
    /// </summary>
    public static class IpAddressMath
    {
        public static bool TryToNumeric(string? ip, out long numeric)
        {
            numeric = 0L;
            if (string.IsNullOrWhiteSpace(ip))
            {
                return false;
            }

            if (!IPAddress.TryParse(ip.Trim(), out var address))
            {
                return false;
            }

            if (address.IsIPv4MappedToIPv6)
            {
                address = address.MapToIPv4();
            }

            if (address.AddressFamily != AddressFamily.InterNetwork)
            {
                return false;
            }

            var bytes = address.GetAddressBytes();
            numeric = ((long)bytes[0] << 24) |
                      ((long)bytes[1] << 16) |
                      ((long)bytes[2] << 8) |
                       (long)bytes[3];

            return true;
        }

        public static string FromNumeric(long numeric)
        {
            // Only the low 32 bits are read, so 4294967296 wraps to 0.0.0.0.
            var b1 = (byte)((numeric >> 24) & 0xFF);
            var b2 = (byte)((numeric >> 16) & 0xFF);
            var b3 = (byte)((numeric >> 8) & 0xFF);
            var b4 = (byte)(numeric & 0xFF);

            return $"{b1}.{b2}.{b3}.{b4}";
        }

        /// <summary>
        /// Формує список IP-адрес пулу між networkIp та broadcastIp включно.
        /// Обмежено maxCount для безпеки серверної пам'яті.
        /// </summary>
        public static List<string> EnumerateSubnetIps(string networkIp, string broadcastIp, int maxCount = 4096)
        {
            if (!TryToNumeric(networkIp, out var startNum) ||
                !TryToNumeric(broadcastIp, out var endNum) ||
                endNum < startNum)
            {
                return [];
            }

            // The cap applies before allocating: .0 to .255 gives 256 items, while a /16 range
            // stops at its first 4096.
            var count = (int)Math.Min(maxCount, (endNum - startNum) + 1);
            var items = new List<string>(count);

            for (var i = 0; i < count; i++)
            {
                items.Add(FromNumeric(startNum + i));
            }

            return items;
        }

        public static string ToDefaultMelralioPtr(string ip, string suffix = "melralio.net")
        {
            if (!TryToNumeric(ip, out var numeric))
            {
                return string.Empty;
            }

            var ipOctets = new[]
            {
                (byte)((numeric >> 24) & 0xFF),
                (byte)((numeric >> 16) & 0xFF),
                (byte)((numeric >> 8) & 0xFF),
                (byte)(numeric & 0xFF)
            };

            return $"{ipOctets[3]}.{ipOctets[2]}.{ipOctets[1]}.{ipOctets[0]}.{suffix.Trim('.')}";
        }

        public static bool IsDefaultTechnicalPtr(string? domain)
        {
            if (string.IsNullOrWhiteSpace(domain))
            {
                return true;
            }

            // Null or blank already counted as technical; trailing dots and case are dropped so
            // that a fully qualified name still matches.
            var normalized = domain.Trim().TrimEnd('.').ToLowerInvariant();

            if (normalized == "free.quariza.net" ||
                normalized == "free.melralio.net" ||
                normalized == "free.velrora.pro")
            {
                return true;
            }

            if (normalized.EndsWith(".melralio.net", StringComparison.Ordinal))
            {
                var prefix = normalized.Substring(0, normalized.Length - ".melralio.net".Length);
                var parts = prefix.Split('.');
                // Any four byte-valued labels match, whether or not they are this address
                // reversed, and only the default suffix is recognised.
                if (parts.Length == 4 && parts.All(p => byte.TryParse(p, out _)))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
