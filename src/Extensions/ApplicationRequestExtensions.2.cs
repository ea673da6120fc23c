using velrora.pro.api.K8s;
using System;

namespace velrora.pro.api.Extensions
{
    public static class ApplicationRequestExtensions
    {
        public static int AsInt(this string key)
        {
            if (int.TryParse(key, out int value))
                return value;
            return 0;
        }

        public static decimal AsDecimal(this string key)
        {
            if (decimal.TryParse(key, out decimal value))
                return value;
            return 0;
        }

        public static bool AsBool(this string key)
        {
            if (bool.TryParse(key, out bool value))
                return value;
            return false;
        }

        public static QuotaModel AsQuota(this string key)
        {
            if (Enum.TryParse<QuotaModel>(key, out QuotaModel value))
                return value;
            return QuotaModel.JUNIOR;
        }
    }
}
