/*
 * Represents a customer's service with its status, tariff, order details and lifecycle dates, and
 * estimates its cost for a number of periods. Calc has two paths: a service of type ITSERVICE with
 * an ItService spec is priced from that spec and converted with NbuUsdRate, and any other service
 * goes to OrderEstimateRequest.Calc with TariffData, or gets an empty estimate when TariffData is
 * null.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using velrora.pro.api.Extensions;

namespace velrora.pro.api.Billing;

public class ServiceInstance
{
    public virtual string ID { get; set; } = string.Empty;
    public virtual string UserAccountID { get; set; } = string.Empty;

    public OrderState Status { get; set; }
    public ServiceType Type { get; set; }
    public int Number { get; set; }
    public string Location { get; set; } = string.Empty;
    public string CurrentTariffPlan { get; set; } = string.Empty;
    public virtual TariffPlan? TariffData { get; set; }
    public virtual string TariffPlanId { get; set; } = string.Empty;
    public bool AutoProlong { get; set; } = true;
    public CheckoutMode Checkout { get; set; }
    public DateTime CreatedAt { get; set; }
    public DateTime? ActiveTo { get; set; }
    public DateTime? RemovalDate { get; set; }
    public DateTime? DeletedAt { get; set; }
    public List<OrderDetail> Details { get; set; } = [];
    public List<OrderDetail> ExecDetails { get; set; } = [];

    public ItServiceSpec? ItService { get; set; }

    public virtual decimal? NbuUsdRate { get; set; }

    public OrderEstimateResponse Calc(int period)
    {
        if (Type == ServiceType.ITSERVICE && ItService != null)
        {
            // One-time services bill one unit; recurring ones bill the period but never less than
            // one, so a period of 0 or -2 bills 1 month.
            int billingUnits = ItService.IsOneTime ? 1 : Math.Max(1, period);
            string unit = ItService.IsOneTime ? "pcs" : "mo";
            // Source-currency total rounded to two decimals away from zero: a Price of 1000 over 3
            // months gives 3000.00.
            decimal sourceTotal = Math.Round(ItService.Price * billingUnits, 2, MidpointRounding.AwayFromZero);
            decimal total = ItService.CalculateUsdCost(billingUnits, NbuUsdRate);
            // Converted total spread over the units at four decimals: 72.50 over 3 months gives
            // 24.1667.
            decimal unitPrice = billingUnits > 0 ? Math.Round(total / billingUnits, 4, MidpointRounding.AwayFromZero) : 0m;
            string description = ItService.IsOneTime ? "One-time IT service" : $"{billingUnits} mo";
            // Only when ItService.IsUah is set and the rate is positive does the description add
            // the source total and the rate, formatted with invariant culture, e.g. 3 mo · 3000.00
            // UAH (NBU 41.25) for a rate of 41.2500.
            if (!ItService.IsOneTime && ItService.IsUah && NbuUsdRate is > 0)
                description = $"{billingUnits} mo · {sourceTotal.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)} UAH (NBU {NbuUsdRate.Value.ToString("0.####", System.Globalization.CultureInfo.InvariantCulture)})";
            else if (ItService.IsOneTime && ItService.IsUah && NbuUsdRate is > 0)
                description = sourceTotal.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " UAH (NBU " + NbuUsdRate.Value.ToString("0.####", System.Globalization.CultureInfo.InvariantCulture) + ")";
            return new OrderEstimateResponse
            {
                TotalCost = total,
                Currency = "USD",
                LineItems = [new EstimateLineItem
                {
                    Title = string.IsNullOrWhiteSpace(ItService.Title) ? "IT service" : ItService.Title,
                    Description = description,
                    RequestedValue = billingUnits,
                    BilledValue = billingUnits,
                    UnitPrice = unitPrice,
                    TotalCost = total,
                    Unit = unit,
                    SourceCurrency = ItService.NormalizedCurrency,
                    SourceTotalCost = sourceTotal,
                    ExchangeRate = NbuUsdRate
                }]
            };
        }
        // The tariff path reads Details, not ExecDetails, and passes the literal "en".
        return TariffData is not null
            ? new OrderEstimateRequest(TariffPlanId, period, Details).Calc(TariffData, "en")
            : new OrderEstimateResponse();
    }
}
