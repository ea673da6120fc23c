/*
 * Forensic ownership lookup: a request names an address, a single moment or a time window, and
 * optional free-text narrowing, and the response returns one dossier per matched lease. Each
 * dossier bundles the address's current state, the lease itself, the owning account with recent
 * logins, the service bound at the time, payments falling in the lease's span and the audit events
 * recorded during it. The response echoes the request and records when it was built, and
 * TotalMatchedLeases is kept as a count separate from the Dossiers list.
 */
using velrora.pro.api.Billing;

namespace velrora.pro.api.Ipam
{
    /// <summary>
    /// Example of the two rules: a lease allocated at 10:00 and released at 12:00 matches
    /// TargetDateUtc 10:00 but not 12:00, yet matches a window from 12:00 to 13:00 because
    /// ReleasedAt &gt;= FromUtc; a lease with no release matches any window ending at or after its
    /// allocation.
    /// </summary>
    public class IpForensicLookupRequest
    {
        /// <summary>
        /// Конкретний IP-адрес, який потрібно вирізати з історії (напр. "100.64.24.26").
        /// </summary>
        public string? Ip { get; set; }

        /// <summary>
        /// Точна дата і година, на яку хочемо вийти. 
        /// Вважаємо, що lease активна, якщо: AllocatedAt <= TargetDateUtc < ReleasedAt.
        /// </summary>
        public DateTime? TargetDateUtc { get; set; }

        /// <summary>
        /// Початок часового вікна. Вважаємо, що lease перетнула вікно, якщо: AllocatedAt <= ToUtc AND ReleasedAt >= FromUtc (або ReleasedAt == null).
        /// </summary>
        public DateTime? FromUtc { get; set; }

        /// <summary>
        /// Кінець часового вікна.
        /// </summary>
        public DateTime? ToUtc { get; set; }

        /// <summary>
        /// Додаткові пошукові параметри для звуження результатів:
        /// Може бути: OwnerName, Domain, Email, AppId, UserAccountId.
        /// </summary>
        public string? Query { get; set; }

        /// <summary>
        /// Чи потрібно одразу підтягувати та прикріплювати платіжні інвойси (Billing Payments) 
        /// активного акаунту на час цієї lease.
        /// </summary>
        public bool IncludePayments { get; set; } = true;

        /// <summary>
        /// Чи потрібно завантажувати записи auth_logs (входи в ЛК) від цього акаунту.
        /// </summary>
        public bool IncludeAuthLogs { get; set; } = true;

        /// <summary>
        /// Ліміт записів у вибірці (захист від повільного запиту).
        /// </summary>
        public int Limit { get; set; } = 50;
    }

    /// <summary>
    /// Snapshot of the owning account: contact details, contractor records, balance, lock state and
    /// identifiers, plus a list of recent logins.
    /// </summary>
    public class IpForensicAccountSummary
    {
        public string UserAccountId { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string Email { get; set; } = string.Empty;
        public string Phone { get; set; } = string.Empty;
        public List<Contragent> Contragents { get; set; } = new List<Contragent>();
        public DateTime CreatedAt { get; set; }
        public bool Locked { get; set; }
        public decimal Balance { get; set; }
        public long TelegramId { get; set; }
        public int LegacyBillingAccountId { get; set; }
        public List<AuthLog> RecentAuthLogs { get; set; } = new List<AuthLog>();
    }

    /// <summary>
    /// IsLegacyOrder tells the two kinds of service record apart; Number, Type and Status are
    /// non-nullable, so they read as zero values when unset.
    /// </summary>
    public class IpForensicServiceSummary
    {
        public string ServiceId { get; set; } = string.Empty;
        public bool IsLegacyOrder { get; set; }
        public int Number { get; set; }
        public ServiceType Type { get; set; }
        public string TariffName { get; set; } = string.Empty;
        public string Location { get; set; } = string.Empty;
        public OrderState Status { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime? ActiveTo { get; set; }
        public DateTime? RemovalDate { get; set; }
        
        // Для хостингових ВМ
        public int? VmId { get; set; }
        public string? PrimaryIp { get; set; }
        public string? AliasIps { get; set; }
        public string? Os { get; set; }
    }

    /// <summary>
    /// Currency defaults to USD, and the payer fields are optional.
    /// </summary>
    public class IpForensicPaymentItem
    {
        public string Id { get; set; } = string.Empty;
        public int OrderNumber { get; set; }
        public DateTime DateUtc { get; set; }
        public decimal Amount { get; set; }
        public string Currency { get; set; } = "USD";
        public string Description { get; set; } = string.Empty;
        public string? PayerName { get; set; }
        public string? PayerEdrpou { get; set; }
    }

    /// <summary>
    /// Lease is created with the dossier and never starts null, while address state, account and
    /// service start null and the two lists start empty.
    /// </summary>
    public class IpForensicDossier
    {
        /// <summary>
        /// Поточний стан самої IP-адреси (status: Allocated або Released, чи заблокована вона зараз).
        /// </summary>
        public IpAddressDto? CurrentAddressState { get; set; }

        /// <summary>
        /// Повна інформація про саму IP Lease (AllocatedAt, ReleasedAt, VmId, ServiceId, Domain, AllocatedBy тощо).
        /// </summary>
        public IpLeaseHistoryDto Lease { get; set; } = new IpLeaseHistoryDto();

        /// <summary>
        /// Дані про клієнта / акаунт, який володів цією IP на той момент (Ім'я, Email, Баланс).
        /// </summary>
        public IpForensicAccountSummary? Account { get; set; }

        /// <summary>
        /// Дані про послугу (Хостинг/ВМ/Сервер/Домен) на момент прив'язки цієї IP.
        /// </summary>
        public IpForensicServiceSummary? Service { get; set; }

        /// <summary>
        /// Список платіжних повідомлень, що збігаються з часовим вікном цієї Lease.
        /// </summary>
        public List<IpForensicPaymentItem> Payments { get; set; } = new List<IpForensicPaymentItem>();

        /// <summary>
        /// Усі події (Ipam events), зафіксовані під час цієї Lease.
        /// </summary>
        public List<IpAuditEventDto> LeaseAuditEvents { get; set; } = new List<IpAuditEventDto>();
    }

    /// <summary>
    /// GeneratedAtUtc is stamped at construction, and Request starts as a fresh request that
    /// carries its own defaults.
    /// </summary>
    public class IpForensicLookupResponse
    {
        public int TotalMatchedLeases { get; set; }
        public List<IpForensicDossier> Dossiers { get; set; } = new List<IpForensicDossier>();
        public DateTime GeneratedAtUtc { get; set; } = DateTime.UtcNow;
        public IpForensicLookupRequest Request { get; set; } = new IpForensicLookupRequest();
    }
}
