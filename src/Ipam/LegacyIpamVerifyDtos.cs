/*
 * Result of comparing migrated address data with the older system: side-by-side subnet and in-use
 * counts, the running-VM address count, lease and enrichment totals, a mismatch count and a list
 * of per-address issues graded by severity.
 */
namespace velrora.pro.api.Ipam
{
    public class LegacyIpamVerifyIssue
    {
        public string Ip { get; set; } = string.Empty;
        public string SubnetCidr { get; set; } = string.Empty;
        public string Severity { get; set; } = "warning"; // "error", "warning", "info"
        public string Description { get; set; } = string.Empty;
    }

    public class LegacyIpamVerifyReport
    {
        public int LegacySubnetsCount { get; set; }
        public int LocalSubnetsCount { get; set; }
        public int LegacyInUseCount { get; set; }
        public int LocalInUseCount { get; set; }
        public int OpenNebulaActiveVmIpsCount { get; set; }
        public int TotalLeasesCount { get; set; }
        public int EnrichedLeasesCount { get; set; }
        public int MismatchCount { get; set; }
        /// <summary>
        /// Stamped with the UTC time when the report object is built.
        /// </summary>
        public DateTime CheckedAt { get; set; } = DateTime.UtcNow;
        public List<LegacyIpamVerifyIssue> Issues { get; set; } = [];
    }
}
