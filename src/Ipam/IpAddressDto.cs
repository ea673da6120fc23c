/*
 * Contracts for a single address record and the two requests that change it. IpAddressDto joins
 * the address, its numeric form, its subnet, status and admin lock, the consumer and owner
 * identifiers, and the current lease. UpdateIpAddressRequest overwrites status, lock, consumer and
 * owner fields and can ask for the technical PTR to be set or removed, while FreeIpAddressRequest
 * releases the address, optionally clearing a lock first.
 */
namespace velrora.pro.api.Ipam
{
    public class IpAddressDto
    {
        public virtual string ID { get; set; } = string.Empty;

        /// <summary>"100.64.24.26"</summary>
        public string Ip { get; set; } = string.Empty;

        /// <summary>uint-representation для швидких range-queries</summary>
        public long IpNumeric { get; set; }

        /// <summary>ID підмережі</summary>
        public string SubnetId { get; set; } = string.Empty;

        /// <summary>"100.64.24.0/24" – денормалізоване, для відображення в UI</summary>
        public string SubnetCidr { get; set; } = string.Empty;

        // ── Основний статус та блокування ─────────────────────────────────────
        public IpAddressStatus Status { get; set; } = IpAddressStatus.Available;

        /// <summary>Адмінське блокування.</summary>
        public bool Locked { get; set; }

        // ── Хто користується ──────────────────────────────────────────────────
        public IpConsumerType ConsumerType { get; set; }

        /// <summary>Сирий тип з ipmgr v1 (OneVM, K8S, VNET, Service, ...)</summary>
        public string? LegacyIpType { get; set; }

        public string? Domain { get; set; }

        public string? UserAccountId { get; set; }

        public string? OwnerName { get; set; }

        public string? ServiceInstanceId { get; set; }

        public int? ServiceNumber { get; set; }

        public int? VmId { get; set; }

        public string? AppId { get; set; }

        // ── Жива lease (nullable) ─────────────────────────────────────────────
        public string? CurrentLeaseId { get; set; }

        public DateTime? AllocatedAt { get; set; }

        public DateTime? ReleasedAt { get; set; }

        // ── Службові ──────────────────────────────────────────────────────────
        public string? Note { get; set; }

        /// <summary>
        /// Set to the UTC time at construction, so an object built without assigning it carries its
        /// creation moment rather than DateTime.MinValue.
        /// </summary>
        public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
    }

    public class UpdateIpAddressRequest
    {
        /// <summary>
        /// An omitted status deserialises as Available and an omitted Locked as false, not as
        /// absent values, so a partial body still sets both.
        /// </summary>
        public IpAddressStatus Status { get; set; } = IpAddressStatus.Available;

        public bool Locked { get; set; }

        /// <summary>
        /// Not nullable, so an omitted consumer type arrives as the enum's zero value.
        /// </summary>
        public IpConsumerType ConsumerType { get; set; }

        public string? Domain { get; set; }

        public string? UserAccountId { get; set; }

        public string? OwnerName { get; set; }

        public string? ServiceInstanceId { get; set; }

        public int? ServiceNumber { get; set; }

        public int? VmId { get; set; }

        public string? AppId { get; set; }

        public string? Note { get; set; }

        /// <summary>
        /// True – сервіс має встановити/видалити технічний PTR
        /// у Technitium для цього IP.
        /// </summary>
        public bool UpdateTechnitiumPtr { get; set; } = false;
    }

    /// <summary>
    /// Тіло запиту для звільнення IP-адреси.
    /// </summary>
    public class FreeIpAddressRequest
    {
        /// <summary>
        /// Примусово знімає блокування (Locked=true) перед звільненням.
        /// </summary>
        public bool ForceUnlock { get; set; } = false;

        /// <summary>Необов'язкове поле з причиною або ID запиту.</summary>
        public string? Note { get; set; }
    }
}
