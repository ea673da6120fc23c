/*
 * Holds the outcome of switching tariffs: the previous and next tariff and tariff name, each with
 * a period and monthly cost, plus the billing cycle type and optional hourly costs.
 */
using System;

namespace velrora.pro.api.Billing;

public class ChangeTariffResult
{
    // Previous cost periods - used for detailed breakdown
    public DateTime PreviousStartDate { get; set; }
    public DateTime PreviousEndDate { get; set; }
    public decimal PreviousMonthCost { get; set; }
    public string PreviousTariff { get; set; } = string.Empty;
    public string PreviousTariffName { get; set; } = string.Empty;

    // New cost periods - used for detailed breakdown
    public DateTime NextStartDate { get; set; }
    public DateTime NextEndDate { get; set; }
    public decimal NextMonthCost { get; set; }
    public string NextTariff { get; set; } = string.Empty;
    public string NextTariffName { get; set; } = string.Empty;
    /// <summary>
    /// One cycle type for the whole result, not one per side.
    /// </summary>
    public BillingType CycleType { get; set; }

    // Optional - used when rates are defined without month count
    public decimal? PreviousHourlyCost { get; set; }

    // Optional - used when rates are defined without month count
    public decimal? NextHourlyCost { get; set; }
}
