using velrora.pro.api.Billing;
using velrora.pro.api.Common;
using System;

namespace velrora.pro.api
{
    public enum BillingEventType
    {
        Created, // Заказ оформлен (создан)
        TariffUpgraded, // Тариф повышен
        TariffDowngraded, // Тариф понижен
        Suspended, // Приостановлен
        Resumed, // Возобновлен
        Deleted, // Расторгнут / Удален
        Renewed, // Продлен (начало новой пачки предоплаченных дней)
        PriceChanged // Цена за часть (параметры ресурсов) изменена
    }
}

namespace velrora.pro.api.Billing
{
    /// <summary>
    /// Журнал событий жизненного цикла учетной записи (Events of service).
    /// </summary>
    public class ServiceBillingEvent
    {
        public virtual string ID { get; set; }
        public virtual string ServiceInstanceID { get; set; }

        public virtual BillingEventType EventType { get; set; }
        public OrderState? OldStatus { get; set; }
        public OrderState? NewStatus { get; set; }

        public DateTime EventTimestamp { get; set; }
        public string OldPlanLevel { get; set; } = string.Empty; // Подробности (например, "Смена с start на pro" или "Добавлено 10 GB Storage")
        public string NewPlanLevel { get; set; } = string.Empty; // Подробности (например, "Смена с start на pro" или "Добавлено 10 GB Storage")
    }
}
