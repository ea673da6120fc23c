namespace velrora.pro.api
{
    public enum TransactionType
    {
        Payment, // Пополнение баланса счета
        Charge, // Списание за услуги
        Refund, // Возврат средств
        Adjustment // Ручная корректировка
    }
}
