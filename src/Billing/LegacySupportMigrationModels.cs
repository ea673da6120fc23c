/*
 * Carries the options and results for moving support tickets, with their messages and attachments,
 * from the legacy system into Chatwoot. Paging lets a large run be split across calls. The report
 * echoes the Offset it started from and returns HasMore and NextOffset for the next call. Each
 * item records one ticket's outcome and any Chatwoot ids.
 */
namespace velrora.pro.api.Billing;

/// <summary>
/// Closed tickets and attachments are included unless turned off. Offset and BatchSize both default
/// to 0, which starts at the first matching ticket and sets no per-call limit.
/// </summary>
public class LegacySupportMigrationRequest
{
    public bool IncludeClosed { get; set; } = true;
    public bool IncludeAttachments { get; set; } = true;
    public string? UserFilter { get; set; }
    /// <summary>Optional override for legacy control connection string.</summary>
    public string? SourceMongoConnectionString { get; set; }
    /// <summary>Optional override for source database name.</summary>
    public string? SourceMongoDatabase { get; set; }
    /// <summary>Skip first N matching tickets in a migrate run (pagination).</summary>
    public int Offset { get; set; }
    /// <summary>When &gt; 0, process at most this many tickets per migrate call (pagination).</summary>
    public int BatchSize { get; set; }
}

/// <summary>
/// LegacyNumber and both Chatwoot ids are long values. The Chatwoot ids are nullable, so a ticket
/// can be listed without any conversation recorded.
/// </summary>
public class LegacySupportTicketItem
{
    public string LegacyTicketId { get; set; } = string.Empty;
    public long LegacyNumber { get; set; }
    public string AccountId { get; set; } = string.Empty;
    public string OwnerName { get; set; } = string.Empty;
    public string OwnerEmail { get; set; } = string.Empty;
    public string Topic { get; set; } = string.Empty;
    public string ServiceDescription { get; set; } = string.Empty;
    public string Status { get; set; } = string.Empty;
    public string Action { get; set; } = string.Empty;
    public int MessagesCount { get; set; }
    public int AttachmentsCount { get; set; }
    public DateTime CreatedAt { get; set; }
    public DateTime UpdatedAt { get; set; }
    public long? ChatwootConversationId { get; set; }
    public long? ChatwootDisplayId { get; set; }
    public string? Warning { get; set; }
    public string? Error { get; set; }
}

public class LegacySupportMigrationReport
{
    public bool DryRun { get; set; }
    public DateTime StartedAt { get; set; }
    public DateTime FinishedAt { get; set; }
    /// <summary>
    /// TotalMatching counts every ticket that matches the filters, while ProcessedInBatch counts
    /// only this call's slice. To page through, pass NextOffset as the next request's Offset while
    /// HasMore is true.
    /// </summary>
    public int TotalMatching { get; set; }
    public int Offset { get; set; }
    public int ProcessedInBatch { get; set; }
    public bool HasMore { get; set; }
    public int NextOffset { get; set; }
    public int TicketsReadyOrMigrated { get; set; }
    public int TicketsAlreadyMigrated { get; set; }
    public int OpenTicketsCount { get; set; }
    public int ClosedTicketsCount { get; set; }
    public int MessagesScanned { get; set; }
    public int MessagesReadyOrMigrated { get; set; }
    public int AttachmentsReadyOrMigrated { get; set; }
    public int InlineImagesExtracted { get; set; }
    public int TelegramContactsSynced { get; set; }
    public int SkippedNoOwner { get; set; }
    public int Errors { get; set; }
    public List<LegacySupportTicketItem> Items { get; set; } = new();
}

/// <summary>
/// Severity starts as "missing". ChatwootDisplayId is nullable, so an issue can point at a ticket
/// that has no conversation.
/// </summary>
public class LegacySupportVerifyIssue
{
    public string LegacyTicketId { get; set; } = string.Empty;
    public long LegacyNumber { get; set; }
    public string OwnerName { get; set; } = string.Empty;
    public string Topic { get; set; } = string.Empty;
    public string Severity { get; set; } = "missing";
    public string Description { get; set; } = string.Empty;
    public long? ChatwootDisplayId { get; set; }
}

/// <summary>
/// Legacy and migrated totals sit side by side, and Issues holds the per-ticket details.
/// </summary>
public class LegacySupportVerifyReport
{
    public DateTime CheckedAt { get; set; }
    public int TotalLegacyTickets { get; set; }
    public int TotalLegacyMessages { get; set; }
    public int MigratedTickets { get; set; }
    public int MigratedMessages { get; set; }
    public int MigratedAttachments { get; set; }
    public int TelegramContactsLinked { get; set; }
    public int MissingTickets { get; set; }
    public int MismatchedTickets { get; set; }
    public List<LegacySupportVerifyIssue> Issues { get; set; } = new();
}
