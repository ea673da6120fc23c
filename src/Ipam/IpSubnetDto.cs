/*
 * Subnet contracts: IpSubnetDto describes a stored subnet with its addressing, placement,
 * auto-allocation settings and per-status address counters, and SaveIpSubnetRequest carries the
 * subset a caller may set when creating or updating one. The request has no network address,
 * prefix length, netmask, timestamps or counters, so those values never come from the caller.
 */
namespace velrora.pro.api.Ipam
{
    public class IpSubnetDto
    {
        /// <summary>
        /// Virtual, as are the address counters below, so a derived type can override them.
        /// </summary>
        public virtual string ID { get; set; }

        /// <summary>"100.64.24.0/24"</summary>
        public string Cidr { get; set; }

        /// <summary>"100.64.24.0"</summary>
        public string NetworkAddress { get; set; }

        /// <summary>24</summary>
        public int PrefixLength { get; set; }

        /// <summary>"255.255.255.0"</summary>
        public string Netmask { get; set; }

        /// <summary>"100.64.24.1" — шлюз підмережі</summary>
        public string Gateway { get; set; }

        public List<string> DnsServers { get; set; }

        public string Location { get; set; }

        public bool IsPublic { get; set; }

        /// <summary>
        /// true – IP можна автоматично видавати на ВМ/сервіс;
        /// false – підмережа тільки для перегляду, автовидача заборонена.
        /// </summary>
        public bool AllowAutoAllocation { get; set; }

        /// <summary>0..100: що вище – тим пріоритетніше для автовибору.</summary>
        public int Priority { get; set; }

        /// <summary>
        /// Linked virtual networks are identified by integers, unlike the string IDs used for
        /// subnets and addresses.
        /// </summary>
        public List<int> LinkedVnetIds { get; set; }

        public string Note { get; set; }

        public int? LegacyIpMgrId { get; set; }

        public DateTime CreatedAt { get; set; }

        public DateTime UpdatedAt { get; set; }

        // ── Агреговані лічильники ───────
        public virtual int TotalAddresses { get; set; }
        public virtual int UsedAddresses { get; set; }
        public virtual int AvailableAddresses { get; set; }
        public virtual int ProtectedAddresses { get; set; }
        public virtual int ReservedAddresses { get; set; }
        public virtual int BlockedAddresses { get; set; }
    }

    public class SaveIpSubnetRequest
    {
        /// <summary>null = створити нову.</summary>
        public string? Id { get; set; }

        /// <summary>
        /// Starts as an empty string rather than null, so a request without a CIDR still carries a
        /// non-null value.
        /// </summary>
        public string Cidr { get; set; } = string.Empty;

        public string? Gateway { get; set; }

        public List<string>? DnsServers { get; set; }

        /// <summary>
        /// These defaults apply when a field is omitted: location "ukraine", auto-allocation
        /// enabled, and priority left at 0.
        /// </summary>
        public string Location { get; set; } = "ukraine";

        public bool AllowAutoAllocation { get; set; } = true;

        public int Priority { get; set; }

        public List<int>? LinkedVnetIds { get; set; }

        public string? Note { get; set; }
    }
}
