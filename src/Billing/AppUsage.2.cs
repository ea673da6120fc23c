using System;

namespace velrora.pro.api.Billing;

public class AppUsage
{
    public virtual string ID { get; set; } = string.Empty;
    public virtual string UserAccountID { get; set; } = string.Empty;
    public virtual string ServiceInstanceID { get; set; } = string.Empty;

    // === ПАРАМЕТРЫ ПРИВЯЗКИ ФИЗИЧЕСКОГО ОБЪЕКТА ===
    public string ParameterName { get; set; } = string.Empty; // "vCPU"
    public DateTime StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public BillingTimeUnit PriceUnit { get; set; }

    public decimal Count { get; set; } // Количество (в условных единицах: Ядра, ГБ, ТБ, Секунды, Нагрузка, Запись)
    public decimal BillingCount { get; set; } // Количество (в условных единицах с учетом TierPriceConfiguration: Ядра, ГБ, ТБ, Секунды, Нагрузка, Запись)

    // === ФИНАНСОВЫЙ СЛЕПОК НАМОРОЖЕННОГО ТАРИФА ===
    public decimal Price { get; set; } // Фиксированная цена единицы ($ или IAPS) на момент запуска VDC/DB
    public decimal TotalCost { get; set; } = 0;
}
