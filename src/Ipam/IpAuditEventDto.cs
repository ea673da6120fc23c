/*
 * One audit record: the action taken on an address or subnet, a description, who acted and from
 * where, when it happened, and links to the lease, service, account and VM involved.
 */
namespace velrora.pro.api.Ipam
{
    public class IpAuditEventDto
    {
        public virtual string ID { get; set; } = string.Empty;

        public string Ip { get; set; } = string.Empty;

        public string SubnetCidr { get; set; } = string.Empty;

        /// <summary>
        /// "Allocated" | "Released" | "ForceFreed" | "ForceAllocated" |
        /// "SubnetCreated" | "SubnetUpdated" | "SubnetDeleted" |
        /// "Locked" | "Unlocked" | "PtrSet" | "PtrDeleted"
        /// </summary>
        public string Action { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        public string ActorUser { get; set; } = string.Empty;

        /// <summary>
        /// Non-nullable, unlike FromDate, so every event carries a time, DateTime.MinValue if never
        /// assigned.
        /// </summary>
        public DateTime Timestamp { get; set; }

        public DateTime? FromDate { get; set; }

        public string? ActorIp { get; set; }

        public string? LeaseId { get; set; }

        public string? ServiceInstanceId { get; set; }

        public string? UserAccountId { get; set; }

        public int? VmId { get; set; }

        public string? LegacyDedupKey { get; set; }
    }
}
