/*
 * One line on an invoice or act of work: title, description, unit, quantity, unit price and total,
 * with an optional source currency, source total and exchange rate for lines converted from
 * another currency.
 */
namespace velrora.pro.api.Billing;

//  Represents a single physical or virtual line on an invoice/act
public class InvoiceLineItem
{
    // Maps to User.ID or ServInstance.ID without executing database Joins to load profiles.
    public string? ReferenceID { get; set; }
    public string Title { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public string Unit { get; set; } = string.Empty;
    public virtual decimal Quantity { get; set; }
    public virtual decimal UnitPrice { get; set; }
    public virtual decimal TotalCost { get; set; }
    public string? SourceCurrency { get; set; }
    public decimal? SourceTotalCost { get; set; }
    public decimal? ExchangeRate { get; set; }
}
