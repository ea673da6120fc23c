/*
 * Describes one priced IT service order line and tracks its lifecycle: payment, completion by an
 * admin, and a cancellation request. A cancellation ends either with the user's confirmation or
 * with a forced cancel by an admin. The computed flags come from PriceCurrency and Kind, and the
 * pricing methods build on those flags.
 */
using System.Globalization;

namespace velrora.pro.api.Billing;

public class ItServiceSpec
{
    /// <summary>Позиция в каталоге /it.</summary>
    public string Title { get; set; } = string.Empty;

    public string Description { get; set; } = string.Empty;

    /// <summary>Фиксированная цена строки.</summary>
    public decimal Price { get; set; }

    /// <summary>UAH (по умолчанию) или USD.</summary>
    public string PriceCurrency { get; set; } = "UAH";

    /// <summary>OneTime или RecurringMonthly.</summary>
    public ItServiceKind Kind { get; set; }

    // ---- Заполняются админом после оплаты ----
    /// <summary>Дата/время фактической оплаты счёта.</summary>
    public DateTime? PaidAt { get; set; }

    /// <summary>Дата/время выполнения услуги админом.</summary>
    public DateTime? CompletedAt { get; set; }

    /// <summary>Логин/ФИО админа, отметившего выполнение.</summary>
    public string? CompletedBy { get; set; }

    /// <summary>Примечание по выполнению (коротко).</summary>
    public string? CompletionNotes { get; set; }

    /// <summary>ID тикета в Chatwoot (связанный с этой заявкой).</summary>
    public string? SupportTicketId { get; set; }

    // ---- Заявка на отмену (Cancellation Request flow) ----
    /// <summary>Когда пользователь подал заявку на отмену.</summary>
    public DateTime? CancellationRequestedAt { get; set; }

    /// <summary>Кто подал заявку (логин пользователя).</summary>
    public string? CancellationRequestedBy { get; set; }

    /// <summary>Причина, указанная пользователем в заявке.</summary>
    public string? CancellationReason { get; set; }

    /// <summary>Пользователь подтвердил отмену.</summary>
    public bool CancelledByUserConfirmed { get; set; }

    /// <summary>Когда пользователь подтвердил отмену.</summary>
    public DateTime? CancellationConfirmedAt { get; set; }

    /// <summary>Кто отменил — user или admin (логин пользователя).</summary>
    public string? CancelledBy { get; set; }

    /// <summary>True если отмена произошла без действий пользователя (по решению админа).</summary>
    public bool ForceCancelledByAdmin { get; set; }

    /// <summary>Когда последний раз отправлялось уведомление "расход закончится".</summary>
    public DateTime? LastExpirationNotifiedAt { get; set; }

    /// <summary>Нормализованная валюта (UAH или USD).</summary>
    public string NormalizedCurrency =>
        string.Equals(PriceCurrency?.Trim(), "USD", StringComparison.OrdinalIgnoreCase) ? "USD" : "UAH";

    /// <summary>
    /// NormalizedCurrency treats any PriceCurrency other than "USD" as UAH. This holds after
    /// trimming and ignoring case, and it includes null or an unsupported code. So exactly one of
    /// IsUah and IsUsd is true.
    /// </summary>
    public bool IsOneTime => Kind == ItServiceKind.OneTime;
    public bool IsRecurring => Kind == ItServiceKind.RecurringMonthly;
    public bool IsUah => NormalizedCurrency == "UAH";
    public bool IsUsd => NormalizedCurrency == "USD";
    /// <summary>
    /// Pending means a request exists and neither cancellation path has finished. Setting either
    /// flag ends the pending state, while CancellationRequestedAt stays set.
    /// </summary>
    public bool IsCancellationPending => CancellationRequestedAt.HasValue && !CancelledByUserConfirmed && !ForceCancelledByAdmin;

    /// <summary>
    /// Расчётная стоимость в USD.
    /// UAH конвертируется по курсу НБУ; без курса возвращается 0.
    /// </summary>
    public decimal CalculateUsdCost(int period, decimal? nbuUsdRate)
    {
        if (Price <= 0m) return 0m;
        // A one-time service bills a single period, and any price of zero or less has already
        // returned 0. A recurring service bills at least one period: a period of 0 or -2 counts as
        // 1, and 3 counts as 3.
        var billedPeriod = IsOneTime ? 1 : Math.Max(1, period);
        if (IsUsd)
            return Math.Round(Price * billedPeriod, 2, MidpointRounding.AwayFromZero);

        // A UAH price needs a positive rate. The UAH total is rounded to cents before the
        // division. Example: 100 UAH monthly for 3 periods at a rate of 41.5 gives 300.00, then
        // 7.2289..., which is returned as 7.23.
        if (nbuUsdRate is > 0)
        {
            var uah = Math.Round(Price * billedPeriod, 2, MidpointRounding.AwayFromZero);
            return Math.Round(uah / nbuUsdRate.Value, 2, MidpointRounding.AwayFromZero);
        }

        // A missing or non-positive rate for a UAH price returns 0, which looks the same as a zero
        // price.
        return 0m;
    }

    /// <summary>Формат фиксированной цены для UI (UAH "X.XX UAH" или USD "$X.XX").</summary>
    public string FormatFixedPrice()
    {
        // Math.Round without a mode rounds midpoints to even, unlike the away-from-zero rounding
        // in CalculateUsdCost, so 10.125 shows as 10.12. Invariant culture keeps the dot as the
        // separator.
        var amount = Math.Round(Price, 2).ToString("0.00", CultureInfo.InvariantCulture);
        return IsUsd ? $"${amount}" : $"{amount} UAH";
    }
}
