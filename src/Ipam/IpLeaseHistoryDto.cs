/*
 * One lease of an address to a consumer over a span of time: the address and subnet, the
 * allocation and release moments with an active flag, the owner, service and VM identifiers, the
 * domain with its earlier values, who allocated and released it, and where the record came from.
 */
namespace velrora.pro.api.Ipam
{
    public class IpLeaseHistoryDto
    {
        public virtual string ID { get; set; } = string.Empty;

        public string Ip { get; set; } = string.Empty;

        public long IpNumeric { get; set; }

        public string SubnetCidr { get; set; } = string.Empty;

        public DateTime AllocatedAt { get; set; }

        /// <summary>
        /// Null for an open lease; the forensic lookup's window rule treats a null release as still
        /// running.
        /// </summary>
        public DateTime? ReleasedAt { get; set; }

        public bool IsActive { get; set; }

        public IpConsumerType ConsumerType { get; set; }

        public string? UserAccountId { get; set; }

        public string? OwnerName { get; set; }

        public string? ServiceInstanceId { get; set; }

        public string? LegacyServiceOrderId { get; set; }

        public int? ServiceNumber { get; set; }

        public int? VmId { get; set; }

        public string? AppId { get; set; }

        public string? Domain { get; set; }

        public List<string> DomainHistory { get; set; } = [];

        public string? AllocatedBy { get; set; }

        public string? ReleasedBy { get; set; }

        public string? EnrichmentSource { get; set; }

        public string? Note { get; set; }

        public string? LegacyDedupKey { get; set; }

        /// <summary>"ipmgr_v2", "migration", "dhcp_import"</summary>
        public string Source { get; set; } = string.Empty;
    }
}
