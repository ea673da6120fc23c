/*
 * Carries the options, per-order results and totals for moving service orders from the legacy
 * system. It also holds a separate verify report that compares legacy orders with migrated
 * instances. The migration report has overall counters, a per-type breakdown and one item per
 * scanned order. The verify report follows the same shape, with issues instead of items.
 */
namespace velrora.pro.api.Billing;

public class LegacyMigrationRequest
{
    /// <summary>
    /// Every service type, stopped orders and the zone check are on by default. Only IncludeNew
    /// starts off, so a caller must opt in to new orders.
    /// </summary>
    public bool IncludeNew { get; set; }
    public bool MigrateAspnet { get; set; } = true;
    public bool MigratePhp { get; set; } = true;
    public bool MigrateDomains { get; set; } = true;
    public bool MigrateVps { get; set; } = true;
    public bool MigrateEmail { get; set; } = true;
    public bool MigrateStorage { get; set; } = true;
    public bool IncludeStopped { get; set; } = true;
    public bool CheckTechnitiumZones { get; set; } = true;
    public string? UserFilter { get; set; }
}

public class LegacyMigrationTypeSummary
{
    public int Scanned { get; set; }
    public int ReadyOrMigrated { get; set; }
    public int AlreadyMigrated { get; set; }
    public int Skipped { get; set; }
    public int Errors { get; set; }
}

/// <summary>
/// One row per scanned legacy order. Action holds free text, and Warning and Error are null by
/// default.
/// </summary>
public class LegacyMigrationItem
{
    public string LegacyOrderId { get; set; } = string.Empty;
    public int Number { get; set; }
    public ServiceType Type { get; set; }
    public OrderState LegacyState { get; set; }
    public string Action { get; set; } = string.Empty;
    public string? UserAccountId { get; set; }
    public string? OwnerName { get; set; }
    public string? LegacyTariff { get; set; }
    public string? MatchedTariff { get; set; }
    public string? DomainOrUsername { get; set; }
    public string? DetectedDomainMode { get; set; }
    public DateTime? ActiveTo { get; set; }
    public string? MigratedServiceInstanceId { get; set; }
    public string? Warning { get; set; }
    public string? Error { get; set; }
}

public class LegacyMigrationReport
{
    public bool DryRun { get; set; }
    public DateTime StartedAt { get; set; }
    public DateTime FinishedAt { get; set; }
    public int Scanned { get; set; }
    public int ReadyOrMigrated { get; set; }
    public int AlreadyMigrated { get; set; }
    /// <summary>
    /// Skipped totals are split by reason here, while LegacyMigrationTypeSummary keeps a single
    /// Skipped count per type.
    /// </summary>
    public int SkippedState { get; set; }
    public int SkippedNoOwner { get; set; }
    public int SkippedMissingTariff { get; set; }
    public int SkippedDuplicateDomain { get; set; }
    public int Errors { get; set; }
    /// <summary>
    /// Keys compare without case, so "Vps" and "VPS" land in one entry. Assigning a new dictionary
    /// replaces this comparer with the new dictionary's own.
    /// </summary>
    public Dictionary<string, LegacyMigrationTypeSummary> ByType { get; set; } = new(StringComparer.OrdinalIgnoreCase);
    public List<LegacyMigrationItem> Items { get; set; } = new();
}

public class LegacyVerifyTypeSummary
{
    public int LegacyCount { get; set; }
    public int MigratedCount { get; set; }
    public int MissingCount { get; set; }
    public int MismatchCount { get; set; }
}

public class LegacyVerifyIssue
{
    /// <summary>
    /// Severity is a free string that starts as "missing".
    /// </summary>
    public string Severity { get; set; } = "missing";
    public string Description { get; set; } = string.Empty;
    public int Number { get; set; }
    public ServiceType Type { get; set; }
    public string? OwnerName { get; set; }
    public string? DomainOrUsername { get; set; }
    public string? LegacyOrderId { get; set; }
    public string? ServiceInstanceId { get; set; }
}

public class LegacyMigrationVerifyReport
{
    public DateTime CheckedAt { get; set; }
    public int TotalLegacy { get; set; }
    public int MigratedCount { get; set; }
    public int MissingCount { get; set; }
    public int MismatchCount { get; set; }
    public int OrphanManagedDomains { get; set; }
    public Dictionary<string, LegacyVerifyTypeSummary> ByType { get; set; } = new(StringComparer.OrdinalIgnoreCase);
    public List<LegacyVerifyIssue> Issues { get; set; } = new();
}
