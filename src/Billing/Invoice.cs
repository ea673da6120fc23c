/*
 * Represents an invoice issued to a payer for a system counterparty, with status, total, due and
 * paid dates, the paying transaction, line items and the service instances it covers. Currency
 * defaults to USD and CreatedAt to the UTC time of construction, and an optional
 * PendingTariffChange can be attached.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using velrora.pro.api.Execution;

namespace velrora.pro.api.Billing;

public class Invoice
{
    public virtual string ID { get; set; }
    public string InvoiceNumber { get; set; } = string.Empty;
    public int Number { get; set; }

    public virtual string UserAccountID { get; set; } = string.Empty;
    public Contragent? PayerConragent { get; set; }

    public SystemContragent? Target { get; set; }
    /// <summary>
    /// PayerID has no initializer and stays null until set, unlike UserAccountID, which starts
    /// empty.
    /// </summary>
    public string PayerID { get; set; }
    public string? SystemContragentID { get; set; }
    public string Currency { get; set; } = "USD";
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public InvoiceStatus Status { get; set; }
    public virtual decimal TotalAmount { get; set; }
    public decimal? ExchangeRate { get; set; }
    public DateTime DueDate { get; set; }
    public DateTime? PaidAt { get; set; }
    public virtual string? PaymentTransactionID { get; set; }
    public virtual string? InvoiceFile { get; set; }
    public List<string> LinkedServiceInstanceIDs { get; set; } = [];
    public List<InvoiceLineItem> Items { get; set; } = [];
    public InvoicePurpose Purpose { get; set; }
    public bool UseBalance { get; set; }
    public decimal OnlineAmount { get; set; }
    public PendingTariffChange? PendingUpgrade { get; set; }

    // Untill new payment gateway not implemented 
    public string Method { get; set; } = string.Empty;
    public string ServiceResponse { get; set; } = string.Empty;

    // Migration compatibility
    public virtual string? LegacyId { get; set; }
}
