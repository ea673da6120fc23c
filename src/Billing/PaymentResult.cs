namespace velrora.pro.api.Billing;

/// <summary>
/// Результат оплаты коммерческих услуг
/// </summary>
public class PaymentResult
{
    /// <summary>
    /// Метод оплаты
    /// </summary>
    public string Method { get; set; }

    /// <summary>
    /// Сумма оплаты
    /// </summary>
    public decimal Amount { get; set; }

    /// <summary>
    /// Признак успеха оплаты
    /// </summary>
    public bool Success { get; set; }

    /// <summary>
    /// ID транзакции в платежной системе
    /// </summary>
    public string BankTransactionId { get; set; }

    /// <summary>
    /// Ответ сервера банка в формате json
    /// </summary>
    public string JsonResponse { get; set; }
}
