/*
 * Creates a billed IT service order for a user account, priced in a currency that defaults to UAH,
 * with an option to invoice immediately. The nullable dates, status, auto-renewal and note fields
 * override stored values for backdated entries, and notifications can be suppressed for bulk or
 * historical input.
 */
using System;
using System.Linq;
using velrora.pro.api.Billing;

namespace velrora.pro.api.Requests
{
    public class CreateItServiceRequest
    {
        public string UserAccountID { get; set; } = string.Empty;
        public string Title { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public ItServiceKind Kind { get; set; }

        // Service price in PriceCurrency.
        public decimal Price { get; set; }

        /// <summary>
        /// Defaults to the ISO code UAH, so a request that omits the currency prices the service in
        /// hryvnia.
        /// </summary>
        public string PriceCurrency { get; set; } = "UAH";

        // If true — create invoice immediately after creating IT service order
        public bool CreateInvoiceImmediately { get; set; }

        // Populated when creating from a support ticket to link pay buttons in the notification
        public string? SupportTicketId { get; set; }

        // True when creating a service in the past (historical data entry)
        public bool IsBackdated { get; set; }

        // Initial status to set.
        // Defaults to Pending / New when null.
        public OrderState? InitialStatus { get; set; }

        // Historical field overrides — used when recording paper-based services from the archive
        public DateTime? CreatedAt { get; set; }
        /// <summary>
        /// Each override is nullable, so an omitted value can be told apart from one that was
        /// deliberately set.
        /// </summary>
        public DateTime? PaidAt { get; set; }
        public DateTime? ActiveTo { get; set; }
        public bool? AutoProlong { get; set; }
        public DateTime? CompletedAt { get; set; }
        public string? CompletionNotes { get; set; }
        public DateTime? DeletedAt { get; set; }

        public string? CancellationReason { get; set; }

        // Suppress all email/notification sends — used for historical/bulk entry
        public bool SuppressNotifications { get; set; }
    }
}
