/*
 * Carries the options and results for moving payments and expenses from the legacy system into the
 * current billing. It also holds a verify report that compares expected and actual balances per
 * user. The migration report keeps totals alongside per-user summaries. Each summary records
 * counts, balances and any warning or error for that user.
 */
namespace velrora.pro.api.Billing;

public class LegacyFinanceMigrationRequest
{
    /// <summary>
    /// Payments, expenses, deleted-service stubs and usage aggregation are on by default. Archive
    /// invoices must be requested explicitly.
    /// </summary>
    public bool MigratePayments { get; set; } = true;
    public bool MigrateExpenses { get; set; } = true;
    public bool IncludeBillMgrArchiveInvoices { get; set; }
    public bool CreateDeletedServiceStubs { get; set; } = true;
    public bool AggregateUsageByResource { get; set; } = true;
    public string? UserFilter { get; set; }
}

public class LegacyFinanceUserSummary
{
    public string UserAccountId { get; set; } = string.Empty;
    public string OwnerName { get; set; } = string.Empty;
    public string Action { get; set; } = string.Empty;
    public int PaymentsScanned { get; set; }
    public int PaymentsReadyOrMigrated { get; set; }
    public int PaymentsAlreadyMigrated { get; set; }
    public int ArchiveInvoicesReadyOrMigrated { get; set; }
    public int ExpenseRowsScanned { get; set; }
    public int ExpenseBatchesReadyOrMigrated { get; set; }
    public int ExpenseBatchesAlreadyMigrated { get; set; }
    public int RefundsCount { get; set; }
    public int DeletedStubsReadyOrCreated { get; set; }
    /// <summary>
    /// CurrentBalance, TargetLegacyBalance, ReplayedBalance and ReconciliationDelta sit side by
    /// side, so the figures behind a balance mismatch can be compared on one row.
    /// </summary>
    public decimal CurrentBalance { get; set; }
    public decimal TargetLegacyBalance { get; set; }
    public decimal ReplayedBalance { get; set; }
    public decimal ReconciliationDelta { get; set; }
    public bool HasNativeTransactions { get; set; }
    public string? Warning { get; set; }
    public string? Error { get; set; }
}

public class LegacyFinanceMigrationReport
{
    public bool DryRun { get; set; }
    public DateTime StartedAt { get; set; }
    public DateTime FinishedAt { get; set; }
    public int UsersScanned { get; set; }
    public int UsersReadyOrMigrated { get; set; }
    public int UsersAlreadyMigrated { get; set; }
    public int PaymentsReadyOrMigrated { get; set; }
    public int PaymentsAlreadyMigrated { get; set; }
    public int ArchiveInvoicesReadyOrMigrated { get; set; }
    public int ExpenseRowsScanned { get; set; }
    public int ExpenseBatchesReadyOrMigrated { get; set; }
    public int ExpenseBatchesAlreadyMigrated { get; set; }
    public int UsagesReadyOrMigrated { get; set; }
    public int DeletedStubsReadyOrCreated { get; set; }
    /// <summary>
    /// The report-level figures are integer counters; money values live only in the per-user
    /// summaries, as decimals.
    /// </summary>
    public int ExactBalanceMatches { get; set; }
    public int AdjustmentsNeeded { get; set; }
    public int Errors { get; set; }
    public List<LegacyFinanceUserSummary> Users { get; set; } = new();
}

public class LegacyFinanceVerifyIssue
{
    /// <summary>
    /// Severity starts as "missing". Both balances are nullable, so an issue such as a missing user
    /// need not carry amounts.
    /// </summary>
    public string Severity { get; set; } = "missing";
    public string Description { get; set; } = string.Empty;
    public string UserAccountId { get; set; } = string.Empty;
    public string? OwnerName { get; set; }
    public decimal? ExpectedBalance { get; set; }
    public decimal? ActualBalance { get; set; }
}

public class LegacyFinanceVerifyReport
{
    public DateTime CheckedAt { get; set; }
    public int TotalUsers { get; set; }
    public int MigratedUsers { get; set; }
    public int MissingUsers { get; set; }
    public int BalanceMismatchUsers { get; set; }
    /// <summary>
    /// Expected and migrated counts for payments and batches come in pairs, so coverage reads as
    /// migrated out of expected.
    /// </summary>
    public int LegacyPaymentsExpected { get; set; }
    public int LegacyPaymentsMigrated { get; set; }
    public int LegacyBatchesExpected { get; set; }
    public int LegacyBatchesMigrated { get; set; }
    public List<LegacyFinanceVerifyIssue> Issues { get; set; } = new();
}
