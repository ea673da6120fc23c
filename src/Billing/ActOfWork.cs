/*
 * Holds an act of work for one payer and one system counterparty over a billing period, with its
 * status, total, line items and the IDs of linked invoices and service instances rather than the
 * loaded objects. The source-currency fields keep the amount and rate from before conversion
 * beside the converted total.
 */
using System;
using System.Collections.Generic;

namespace velrora.pro.api.Billing;

public class ActOfWork
{
    /// <summary>
    /// ID, PayerID and SystemContragentID have no initializer, so they stay null until assigned.
    /// </summary>
    public virtual string ID { get; set; }
    public string ActNumber { get; set; } = string.Empty;
    public int Number { get; set; }

    public virtual string PayerID { get; set; }
    public Contragent? PayerContragent { get; set; }

    public virtual string SystemContragentID { get; set; }
    public SystemContragent? Target { get; set; }

    public DateTime PeriodStart { get; set; }
    public DateTime PeriodEnd { get; set; }

    public ActStatus Status { get; set; }
    public virtual decimal TotalAmount { get; set; }
    public DateTime? SignedAt { get; set; }
    public string? ActFile { get; set; }

    // Currency conversion audit
    public string? SourceCurrency { get; set; }
    public decimal? SourceTotalAmount { get; set; }
    public decimal? ExchangeRate { get; set; }
    public string? Notes { get; set; }

    public virtual string UserAccountID { get; set; } = string.Empty;
    /// <summary>
    /// Set to the UTC time the object is constructed, so a loaded record depends on the stored
    /// value replacing it.
    /// </summary>
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;

    // With load db reference 
    public virtual List<string> LinkedInvoiceIDs { get; set; } = [];

    // Arrays of linking IDs used to connect with Account and ServiceInstance without loading them into RAM
    public List<string> LinkedServiceInstanceIDs { get; set; } = [];

    // List of acts lines
    public List<InvoiceLineItem> Items { get; set; } = [];

    // Migration compatibility
    public string? LegacyId { get; set; }
}
