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
