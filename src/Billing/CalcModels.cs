/*
 * Carries the input and output of a cost estimate. OrderEstimateRequest holds the tariff ID, the
 * prepaid months and numeric parameter values; OrderEstimateResponse holds the total, currency,
 * line items and optional tariff; and EstimateLineItem holds one priced parameter. The request
 * constructor turns text OrderDetail entries into numbers for the estimate.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using velrora.pro.api.Extensions;

namespace velrora.pro.api.Billing;

public class OrderEstimateRequest
{
    public string TariffPlanId { get; set; } = string.Empty;
    public int PrepayMonths { get; set; } = 1;
    /// <summary>
    /// Both constructors create this dictionary with case-insensitive keys, so abc and ABC address
    /// the same entry.
    /// </summary>
    public Dictionary<string, decimal> Details { get; set; }

    public OrderEstimateRequest()
    {
        Details = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);
    }

    // Maps standard OrderDetail arrays specifically to numerical Dictionary<string, decimal>
    public OrderEstimateRequest(string tariffId, int prepayPeriod, List<OrderDetail>? details)
    {
        TariffPlanId = tariffId;
        PrepayMonths = prepayPeriod;
        Details = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);

        // A null list leaves Details empty instead of failing.
        if (details == null) return;

        foreach (OrderDetail detail in details)
        {
            // Skips a null detail, a blank name or value, or a value that fails to parse; commas
            // become dots first, so "1,5" parses as 1.5, and uppercased names let a later
            // duplicate overwrite an earlier one.
            if (!string.IsNullOrWhiteSpace(detail?.Name) &&
                !string.IsNullOrWhiteSpace(detail.Value) &&
                decimal.TryParse(detail.Value.Replace(',', '.').Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out decimal numValue))
            {
                // Key normalized to match snapshot Dictionary keys
                Details[detail.Name.ToUpper()] = numValue;
            }
        }
    }
}

public class OrderEstimateResponse
{
    public decimal TotalCost { get; set; }
    /// <summary>
    /// Currency defaults to USD and TotalCost to 0, which is what ServiceInstance.Calc returns when
    /// it has nothing to price.
    /// </summary>
    public string Currency { get; set; } = "USD";
    public List<EstimateLineItem> LineItems { get; set; } = [];

    // Core tariff snapshot already used internally by the deployment orchestrator /estimate
    public TariffPlan? Tariff { get; set; }
}

// Atomic billing entry mapping a single resource metric or licensed feature value component
public class EstimateLineItem
{
    public string Title { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public decimal RequestedValue { get; set; }
    public decimal BilledValue { get; set; }
    public decimal UnitPrice { get; set; }
    public decimal TotalCost { get; set; }
    public string Unit { get; set; } = string.Empty;
    public string? SourceCurrency { get; set; }
    public decimal? SourceTotalCost { get; set; }
    public decimal? ExchangeRate { get; set; }
}
