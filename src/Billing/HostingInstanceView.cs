/*
 * Shapes the data for a hosting service page. It covers the instance with its panel access details
 * and linked domains, the current usage metrics, and a per-tariff check against those metrics.
 * HostingTariffOptionsView brings these together: it pairs the current tariff and usage with one
 * HostingTariffCheckItem per candidate tariff. Each check item lists the quota violations found
 * for that tariff.
 */
using velrora.pro.api.Dns;

namespace velrora.pro.api.Billing;

/// <summary>Данные о конкретном экземпляре хостинга для страницы сервиса в панели.</summary>
public class HostingInstanceView
{
    public string ServiceInstanceId { get; set; } = string.Empty;
    public int Number { get; set; }
    public string? AccountId { get; set; }
    public string PanelType { get; set; } = string.Empty;
    public string PanelName { get; set; } = string.Empty;
    public string PanelUrl { get; set; } = string.Empty;
    public string Username { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;
    public List<HostingLinkedDomainItem> LinkedDomains { get; set; } = new();
    public ServiceType Type { get; set; }
}

public class HostingLinkedDomainItem
{
    public string ServiceInstanceId { get; set; } = string.Empty;
    public string Domain { get; set; } = string.Empty;
    public DomainState State { get; set; }
    public bool ZoneActive { get; set; }
}

public class HostingUsageMetrics
{
    public bool Available { get; set; }
    public string? UnavailableReason { get; set; }
    /// <summary>
    /// Disk usage comes both as whole megabytes and as a decimal GB figure, while the limit is
    /// given only in GB.
    /// </summary>
    public long DiskUsedMb { get; set; }
    public decimal DiskUsedGb { get; set; }
    /// <summary>
    /// Each limit is nullable, so a missing limit is distinct from a limit of zero.
    /// </summary>
    public decimal? DiskLimitGb { get; set; }
    public int SitesUsed { get; set; }
    public int? SitesLimit { get; set; }
    public int DomainsUsed { get; set; }
    public int? DomainsLimit { get; set; }
    public int DatabasesUsed { get; set; }
    public int? DatabasesLimit { get; set; }
    public int MailboxesUsed { get; set; }
    public int? MailboxesLimit { get; set; }
}

public class HostingQuotaViolation
{
    /// <summary>
    /// Used and limit values arrive as display strings, so the client shows them without further
    /// formatting. ResourceKey names the metric they refer to.
    /// </summary>
    public string ResourceKey { get; set; } = string.Empty;
    public string UsedDisplay { get; set; } = string.Empty;
    public string LimitDisplay { get; set; } = string.Empty;
    public string Message { get; set; } = string.Empty;
}

public class HostingTariffCheckItem
{
    public string TariffId { get; set; } = string.Empty;
    public string TariffName { get; set; } = string.Empty;
    public bool CanSwitch { get; set; }
    public bool IsDowngrade { get; set; }
    public List<HostingQuotaViolation> Violations { get; set; } = new();
}

public class HostingTariffOptionsView
{
    public string ServiceInstanceId { get; set; } = string.Empty;
    public string CurrentTariffId { get; set; } = string.Empty;
    public string CurrentTariffName { get; set; } = string.Empty;
    public HostingUsageMetrics Usage { get; set; } = new();
    public List<HostingTariffCheckItem> Tariffs { get; set; } = new();
}
