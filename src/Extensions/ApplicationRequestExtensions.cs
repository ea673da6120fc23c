/*
 * Lenient string converters: each tries to parse and falls back instead of throwing, giving 0, 0,
 * false, or the JUNIOR quota for text that is null or does not parse.
 */
using velrora.pro.api.Extensions;
using velrora.pro.api.K8s;
using System;

namespace velrora.pro.api.Extensions
{
    public static class ApplicationRequestExtensions
    {
        public static int AsInt(this string key)
        {
            if (int.TryParse(key, out var result))
            {
                return result;
            }
            return default;
        }

        public static decimal AsDecimal(this string key)
        {
            if (decimal.TryParse(key, out var result))
            {
                return result;
            }
            return default;
        }

        public static bool AsBool(this string key)
        {
            if (bool.TryParse(key, out var result))
            {
                return result;
            }
            return default;
        }

        public static QuotaModel AsQuota(this string key)
        {
            // Enum.TryParse here is case-sensitive and also accepts numeric text, so "7" succeeds
            // even when no member has that value.
            if( Enum.TryParse(key, out QuotaModel result))
            {
                return result;
            } 

            return QuotaModel.JUNIOR;
        }
    }
}
