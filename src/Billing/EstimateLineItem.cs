using System;
using System.Collections.Generic;

namespace velrora.pro.api.Billing;

public class OrderEstimateRequest
{
    // Составляющие тарифа
    public string TariffPlanId { get; set; } = string.Empty; // guid тарифа
    public int PrepayMonths { get; set; } = 1; // Количество месяцев предоплаты или 0 для почасовой оплаты
    public Dictionary<string, decimal> Details { get; set; } = new(); 

    public OrderEstimateRequest()
    {
        
    }
    public OrderEstimateRequest(string tariffId, int prepayPeriod, List<OrderDetail> details)
    {
        TariffPlanId = tariffId;
        PrepayMonths = prepayPeriod;
        Details = new();
        foreach (var d in details)
        {
            var value = d.Value.Replace(',', '.').Trim();
            if (decimal.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var val))
            {
                Details.Add(d.Name.ToUpper(), val);
            }
        }
    }
}

public class OrderEstimateResponse
{
    // === ИТОГИ ===
    public decimal TotalCost { get; set; }
    public string Currency { get; set; } = "USD";
    public TariffPlan Tariff { get; set; }
    public List<EstimateLineItem> LineItems { get; set; } = new();
}

public class EstimateLineItem
{
    public string Title { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public string Unit { get; set; } = string.Empty;
    public decimal RequestedValue { get; set; } // Какой объект клиент запрашивает
    public decimal BilledValue { get; set; } //Какой объект необходимо списать с учетом мин. тарифной сетки
    public decimal UnitPrice { get; set; }
    public decimal TotalCost { get; set; }
}
