/*
 * Reduces a language tag to a two-letter bucket and resolves an account's notification language
 * through it.
 */
using velrora.pro.api.Billing;

namespace velrora.pro.api.Extensions
{
    /// <summary>
    /// Lightweight language normalization for API notifications and user-facing estimates.
    /// </summary>
    public static class LanguageExtensions
    {
        /// <summary>
        /// Normalizes actor/user language to one of supported app-language buckets.
        /// </summary>
        public static string NormalizeLang(this string lang, string fallback = "en")
        {
            if (string.IsNullOrWhiteSpace(lang))
            {
                return fallback;
            }

            var normalized = lang.Trim().ToLowerInvariant();
            // Drops the region part after '-' or '_': " UK-ua " becomes "uk" and "pt_BR" becomes
            // "pt".
            var separator = normalized.IndexOfAny(['-', '_']);
            if (separator > 0)
            {
                normalized = normalized[..separator];
            }

            // "ua" becomes "uk". Any result that is not two letters, such as "eng", gives
            // fallback.
            return normalized switch
            {
                "uk" or "ua" => "uk",
                "ru" => "ru",
                "en" => "en",
                _ when normalized.Length == 2 => normalized,
                _ => fallback
            };
        }

        /// <summary>
        /// Resolves notification language from account preference.
        /// If missing, returns the fallback language.
        /// </summary>
        public static string GetNotificationLang(this UserAccount account, string fallback = "en")
        {
            // A null account or an empty PrefLang returns fallback.
            return NormalizeLang(account?.PrefLang, fallback);
        }
    }
}
