namespace velrora.pro.api
{
    public enum InvoiceStatus
    {
        NEW, //  (Требует загрузки в 1С / есть ошибка при обработки), 
        WAITING_FOR_PAYMENT, // Ожидает оплату (Отправлен в 1С и получен номер счета),
        PAID, // Оплачен (Спецификация создана),
        CANCELLED, // Отменен (Сброс отмены на NEW)
        OVERDUE, // Просрочен
    }
}
