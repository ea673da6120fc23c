/*
 * Dashboard statistics for the address space: totals, counts per status with a utilisation
 * percentage, breakdowns by consumer type and status, month-by-month allocation and release
 * counts, the subnets themselves, and lease and audit record counts.
 */
namespace velrora.pro.api.Ipam
{
    /// <summary>
    /// Allocations and releases are counted separately, so a lease that starts in one month and
    /// ends in another adds to two points.
    /// </summary>
    public class IpMonthlyActivityPoint
    {
        /// <summary>Наприклад: "2026-06"</summary>
        public string Month { get; set; } = string.Empty;

        public int AllocationsCount { get; set; }

        public int ReleasesCount { get; set; }
    }

    public class IpamStatisticsResponse
    {
        public int TotalSubnets { get; set; }

        public int TotalAddresses { get; set; }

        // ── Розподіл за статусом ─────────────────────────────────────────────
        public int InUseAddresses { get; set; }

        public int AvailableAddresses { get; set; }

        public int ProtectedAddresses { get; set; }

        public int ReservedAddresses { get; set; }

        public int BlockedAddresses { get; set; }

        /// <summary>
        /// Decimal rather than int, so fractional percentages are kept; the dictionaries below
        /// compare keys ignoring case, so "Available" and "available" are one key.
        /// </summary>
        public decimal UtilizationPercent { get; set; }

        // ── Розподіл за активним ConsumerType (по активних lease) ────────────
        public Dictionary<string, int> ByConsumerType { get; set; } =
            new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        // ── Розподіл за статусом (Allocated / Free / Blocked / ...) ──────────
        public Dictionary<string, int> ByStatus { get; set; } =
            new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        // ── Динаміка алокацій (початкова/кінцева точка lease) по місяцях ──────
        public List<IpMonthlyActivityPoint> MonthlyActivity { get; set; } = new List<IpMonthlyActivityPoint>();

        // ── Підмережі: виділені / вільні / захищені ──────────────────────────
        public List<IpSubnetDto> Subnets { get; set; } = new List<IpSubnetDto>();

        // ── Історія lease ─────────────────────────────────────────────────────
        public int TotalLeaseRecords { get; set; }

        public int EnrichedLeaseRecords { get; set; }

        public int TotalAuditEvents { get; set; }
    }
}
