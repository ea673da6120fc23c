/*
 * Wraps one page of query results in a PagedResult with a computed page count. It also reads and
 * writes named entries of an order's detail list: a string lookup, numeric lookups that return -1
 * on any failure, and an upsert that first strips null entries. It also returns an addon's used
 * count by name and tests whether every nameserver belongs to a fixed set of local hostnames.
 */
using velrora.pro.api.Billing;

namespace velrora.pro.api.Extensions
{
    /// <summary>
    /// Convenience extensions for IEnumerable and order-detail handling.
    /// </summary>
    public static class IEnumerableExtensions
    {
        /// <summary>
        /// Builds a PagedResult wrapper around an enumerable query result.
        /// </summary>
        /// <typeparam name="T">Type of query result</typeparam>
        /// <param name="query">Query result set.</param>
        /// <param name="page">Current page (1-based is used by callers).</param>
        /// <param name="pageSize">Page size used for queries.</param>
        /// <param name="totalCount">Total rows available in database.</param>
        /// <returns>Populated <see cref="PagedResult{T}"/> instance.</returns>
        public static PagedResult<T> GetPagedResult<T>(this IEnumerable<T> query, int page, int pageSize, long totalCount) where T : class
        {
            PagedResult<T> result = new()
            {
                CurrentPage = page,
                PageSize = pageSize,
                RowCount = totalCount
            };

            // Dividing as double avoids integer truncation before rounding up: 45 rows with
            // pageSize 20 gives 2.25, so 3 pages, and 0 rows gives 0 pages.
            result.PageCount = (int)Math.Ceiling((double)result.RowCount / pageSize);

            result.Results = new();
            // AddRange enumerates the query here, so a deferred query runs at this point and its
            // rows are copied into a new list.
            result.Results.AddRange(query);

            return result;
        }
        
        /// <summary>
        /// Returns the string value of an order detail by name.
        /// </summary>
        /// <param name="details">Order detail list.</param>
        /// <param name="name">Detail name to look up.</param>
        /// <param name="matchCase">True compares names exactly; false ignores case.</param>
        /// <returns>Matched value string or empty string when not found.</returns>
        public static string GetValue(this List<OrderDetail> details, string name, bool matchCase = false)
        {
            if (details == null || string.IsNullOrEmpty(name))
            {
                return string.Empty;
            }

            var comparison = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            // Null entries are skipped and the first name match wins. A match with a null Value
            // gives an empty string, as does no match.
            return details.FirstOrDefault(x => x != null && string.Equals(x.Name, name, comparison))?.Value ?? string.Empty;
        }

        /// <summary>
        /// Returns integer value of an order detail by name or -1 on parse/lookup failure.
        /// Numbers are parsed using invariant culture with dot or comma decimal separator.
        /// </summary>
        /// <param name="details">Order detail list.</param>
        /// <param name="name">Detail name to look up.</param>
        /// <param name="ignoreCase">Whether name comparison should ignore case.</param>
        /// <returns>Integer value or -1 on failure.</returns>
        public static int GetValueAsInt(this List<OrderDetail> details, string name, bool ignoreCase = false)
        {
            if (details == null || string.IsNullOrEmpty(name))
            {
                return -1;
            }

            // true selects OrdinalIgnoreCase, false selects Ordinal.
            var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            var detail = details.FirstOrDefault(x => x != null && string.Equals(x.Name, name, comparison));
            if (detail == null || string.IsNullOrWhiteSpace(detail.Value))
            {
                return -1;
            }

            // Parsing goes through double, so decimals are accepted. The comma becomes a dot,
            // "1,5" parses as 1.5 and the cast truncates toward zero to 1, while "-2.7" gives -2.
            // A stored value of -1 cannot be told apart from a failure.
            if (double.TryParse(detail.Value.Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var parsed))
            {
                return (int)parsed;
            }

            return -1;
        }

        /// <summary>
        /// Updates or creates an order detail value by name.
        /// </summary>
        /// <param name="details">Order detail list (modified in place).</param>
        /// <param name="name">Detail name to set.</param>
        /// <param name="value">Detail value to set.</param>
        /// <param name="matchCase">True compares names exactly; false ignores case.</param>
        public static void SetValue(this List<OrderDetail> details, string name, string value, bool matchCase = false)
        {
            if (details == null)
            {
                return;
            }

            // Nulls are removed first because the loop reads Name on every entry. This changes the
            // caller's list even when the name already exists.
            details.RemoveAll(x => x == null);

            var found = false;
            // Every matching entry gets the value, not only the first, so duplicate names stay
            // equal.
            foreach (var detail in details)
            {
                if (matchCase ? detail.Name == name : string.Equals(detail.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    detail.Value = value;
                    found = true;
                }
            }

            if (!found)
            {
                // Appends only when no entry matched, using name exactly as passed.
                details.Add(new()
                {
                    Name = name,
                    Value = value,
                });
            }
        }

        /// <summary>
        /// Returns long value of an order detail by name or -1 on parse/lookup failure.
        /// Numbers are parsed using invariant culture with dot or comma decimal separator.
        /// </summary>
        /// <param name="details">Order detail list.</param>
        /// <param name="name">Detail name to look up.</param>
        /// <param name="ignoreCase">Whether name comparison should ignore case.</param>
        /// <returns>Long value or -1 on failure.</returns>
        public static long GetValueAsLong(this List<OrderDetail> details, string name, bool ignoreCase = false)
        {
            if (details == null || string.IsNullOrEmpty(name))
            {
                return -1;
            }

            var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            var detail = details.FirstOrDefault(x => x != null && string.Equals(x.Name, name, comparison));
            if (detail == null || string.IsNullOrWhiteSpace(detail.Value))
            {
                return -1;
            }

            // Same double-based parse as GetValueAsInt, but the long result holds values such as
            // 3000000000 that exceed int.
            if (double.TryParse(detail.Value.Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var parsed))
            {
                return (long)parsed;
            }

            return -1;
        }

        public static int GetValue(this List<TariffAddon> addons, string key)
        {
            // Names must match exactly, including case. addons must not be null, and a missing
            // addon reads as 0 used.
            var addon = addons.FirstOrDefault(x => x.Name == key);

            if (addon == null)
            {
                return 0;
            }
            else
            {
                return addon.Used;
            }
        }

        public static bool IsLocalNS(this IEnumerable<string> nameservers)
        {
            var res = true;

            // Matching uses exact string equality, so a difference in case or a trailing dot makes
            // the result false.
            string[] localns = ["ns1.velrora.pro", "ns2.velrora.pro", "ns3.velrora.pro", "ns1.velrora.com.ua", "ns2.velrora.com.ua", "ns3.velrora.com.ua"];

            foreach (var ns in nameservers)
            {
                if (!localns.Contains(ns))
                {
                    res = false;
                    break;
                }
            }

            // Any() makes an empty sequence false even though the loop leaves res true. The
            // sequence is enumerated twice.
            return res && nameservers.Any();
        }
    }
}
