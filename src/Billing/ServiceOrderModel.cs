/*
 * Models a service order and the admin-driven transfer of a service to a new owner. ServiceOrder
 * holds the current and new tariffs with their periods and prices a change through Tariff.
 * GetChangeAmount returns either the addon difference up to ActiveTo or the full cost of the new
 * period. GetChangeItems turns the order into a single localized invoice line. The other classes
 * are the request and response shapes of the transfer flow: searching services, choosing or
 * creating a recipient contact, starting, resending, cancelling and confirming a transfer by code,
 * and showing the public state of a transfer link.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using velrora.pro.api.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace velrora.pro.api.Billing;

/// <summary>
/// Заказ услуги в системе
/// </summary>
public class ServiceOrder : ISystemDI
{
    /// <summary>
    /// Идентификатор заказа
    /// </summary>
    public virtual string ID { get; set; } = string.Empty;

    /// <summary>
    /// Тип услуги
    /// </summary>
    [Required(ErrorMessage = "Required field")]
    public ServiceType Type { get; set; }

    /// <summary>
    /// Номер заказа
    /// </summary>
    [DisplayName("Order number")]
    public int Number { get; set; }

    /// <summary>
    /// Новый тарифный план
    /// </summary>
    public Tariff NewTariff { get; set; } = new Tariff();

    /// <summary>
    /// Текущий тарифный план
    /// </summary>
    public Tariff CurrentTariff { get; set; } = new Tariff();

    /// <summary>
    /// Дата создания
    /// </summary>
    public DateTime Created { get; set; }

    /// <summary>
    /// Состояние заказа
    /// </summary>
    [Required]
    public OrderState State { get; set; }

    /// <summary>
    /// Метод управления услугой
    /// </summary>
    [Required]
    public ManageMode ManagedBy { get; set; }

    /// <summary>
    /// Состояние процесса заказа
    /// </summary>
    public CheckoutMode Checkout { get; set; }

    /// <summary>
    /// Детализация
    /// </summary>
    public List<OrderDetail> Details { get; set; } = new List<OrderDetail>();

    /// <summary>
    /// детализация выполнения заказа
    /// </summary>
    public List<OrderDetail> ExecDetails { get; set; } = new List<OrderDetail>();

    /// <summary>
    /// Владелец
    /// </summary>
    public string OwnerName { get; set; } = string.Empty;

    /// <summary>
    /// Период оплаты в месяцах нового тарифа
    /// </summary>
    [Required]
    public int NewPeriod { get; set; }

    /// <summary>
    /// Период оплаты в месяцах текущего тарифа
    /// </summary>
    [Required]
    public int CurrentPeriod { get; set; }

    /// <summary>
    /// Активна с
    /// </summary>
    public DateTime ActiveFrom { get; set; }

    /// <summary>
    /// Активна по
    /// </summary>
    public DateTime? ActiveTo { get; set; }

    /// <summary>
    /// Дата удаления
    /// </summary>
    public DateTime? RemovalDate { get; set; }

    /// <summary>
    /// Стоимость смены тарифа
    /// </summary>
    /// <returns>Сумма</returns>
    public decimal GetChangeAmount()
    {
        // A zero NewPeriod selects an in-term change that compares only addon prices from today
        // until ActiveTo, so neither plan's base cost is counted; ActiveTo must have a value here
        // or .Value throws InvalidOperationException.
        if (NewPeriod == 0)
        {
            // Example: with ActiveTo exactly one month after today, each range overload charges
            // one full month with no day correction, so new addons at 6 per month and current ones
            // at 3 give 6 - 3 = 3.
            return NewTariff.GetAddonCost(DateTime.Today, ActiveTo.Value) - CurrentTariff.GetAddonCost(DateTime.Today, ActiveTo.Value);
        }
        else
        {
            // A non-zero NewPeriod prices the whole new tariff for that many months, period
            // discount included, with no credit for the current tariff.
            return NewTariff.GetCost(NewPeriod);
        }
    }

    /// <summary>
    /// Получить минимальный состав заказа для оплаты
    /// </summary>
    /// <returns>Список позиций заказа</returns>
    public List<InvoiceItem> GetChangeItems(string lang)
    {
        // The localizer comes from GetService on this ISystemDI instance; the null-forgiving
        // operators below only silence the compiler, so a null result throws
        // NullReferenceException at the first GetOrCreate call.
        var serv = this.GetService<ISysLocalizer>();
        var result = new List<InvoiceItem>();
        // An ACTIVE order is billed for CurrentPeriod and any other state for NewPeriod; both
        // branches price through NewTariff.GetCost, and the list always holds exactly one line.
        if(State == OrderState.ACTIVE)
        {
            // GetOrCreate is awaited synchronously with GetAwaiter().GetResult(), which blocks the
            // thread and rethrows the task's exception unwrapped; order 42 for 12 months is named
            // '<Type> #42 12 <localized mon>'.
            result.Add(new InvoiceItem { Count = 1, Name = $"{Type} #{Number} {CurrentPeriod} {serv!.GetOrCreate(lang, "mon").GetAwaiter().GetResult()}", Unit = serv!.GetOrCreate(lang, "pcs").GetAwaiter().GetResult(), Amount = NewTariff.GetCost(CurrentPeriod) });
        }
        else
        {
            // Same line shape with NewPeriod in both name and price; with NewPeriod 0 the amount
            // is GetCost(0), which is zero because every term is multiplied by months.
            result.Add(new InvoiceItem { Count = 1, Name = $"{Type} #{Number} {NewPeriod} {serv!.GetOrCreate(lang, "mon").GetAwaiter().GetResult()}", Unit = serv!.GetOrCreate(lang, "pcs").GetAwaiter().GetResult(), Amount = NewTariff.GetCost(NewPeriod) });
        }

        return result;
    }

}

/// <summary>
/// One service row in the admin transfer search, with service identity and display data, its
/// current owner, and the flags and message lists shown before a transfer starts.
/// </summary>
public class AdminServiceTransferSearchItem
{
    public string ServiceInstanceId { get; set; } = string.Empty;
    public int Number { get; set; }
    public ServiceType Type { get; set; }
    public OrderState Status { get; set; }
    public string Location { get; set; } = string.Empty;
    public string TariffPlan { get; set; } = string.Empty;
    public string Title { get; set; } = string.Empty;

    /// <summary>Домен услуги.</summary>
    public string DomainName { get; set; }

    /// <summary>Адреса для отображения.</summary>
    public List<string> IpAddresses { get; set; } = new List<string>();

    /// <summary>Дата окончания услуги.</summary>
    public DateTime? ActiveTo { get; set; }

    /// <summary>Автопродление услуги.</summary>
    public bool AutoProlong { get; set; }

    public string OwnerId { get; set; } = string.Empty;
    public string OwnerEmail { get; set; } = string.Empty;
    public string OwnerName { get; set; } = string.Empty;

    public bool OwnerLocked { get; set; }

    public bool CanTransfer { get; set; }
    /// <summary>
    /// BlockReasons and Warnings start as empty lists, so readers can iterate them without a null
    /// check unless null is assigned.
    /// </summary>
    public List<string> BlockReasons { get; set; } = new List<string>();

    /// <summary>Идентификатор активного процесса перемещения.</summary>
    public string ActiveTransferId { get; set; }
    public List<string> Warnings { get; set; } = new List<string>();

    /// <summary>Домен услуги зарегистрирован через регистратора.</summary>
    public bool IsDomainWithRegistrar { get; set; }

    /// <summary>Услуга связана с другими услугами.</summary>
    public bool HasHostingLinks { get; set; }
}

/// <summary>
/// Кандидат-получатель для админки
/// </summary>
public class AdminRecipientContactDto
{
    /// <summary>Флаг person(true) или company(false)</summary>
    public bool IsPerson { get; set; } = true;

    public string Id { get; set; } = string.Empty;

    /// <summary>Имя/Название компании</summary>
    public string DisplayName { get; set; } = string.Empty;

    /// <summary>Название компании</summary>
    public string CompanyName { get; set; }

    public string Email { get; set; } = string.Empty;

    public string Phone { get; set; } = string.Empty;

    public string Country { get; set; } = string.Empty;
}

/// <summary>
/// Создание контакта получателя
/// </summary>
public class AdminCreateRecipientDomainContactRequest
{
    /// <summary>Флаг person(true) или company(false)</summary>
    public bool IsPerson { get; set; } = true;

    public string Firstname { get; set; } = string.Empty;

    public string Lastname { get; set; } = string.Empty;

    /// <summary>Название компании</summary>
    public string CompanyName { get; set; }

    public string MiddleName { get; set; }

    /// <summary>
    /// Country and CountryCode default to a matching pair, so setting one without the other leaves
    /// them inconsistent.
    /// </summary>
    public string Country { get; set; } = 
        "Ukraine";

    public string CountryCode { get; set; } =
        "UA";

    public string Region { get; set; } = string.Empty;

    public string City { get; set; } = string.Empty;

    public string Index { get; set; } = string.Empty;

    public string Street { get; set; } = string.Empty;

    public string Buiding { get; set; } = string.Empty;
    
    public string Office { get; set; }

    public string Phone { get; set; } = string.Empty;

    public string Email { get; set; } = string.Empty;
}

/// <summary>
/// Запрос от админа на смену владельца услуги.
/// </summary>
public class InitiateServiceTransferRequest
{
    /// <summary>
    /// ID услуги.
    /// </summary>
    public string ServiceInstanceId { get; set; } = string.Empty;

    /// <summary>
    /// ID контакта домена получателя.
    /// </summary>
    public string TargetDomainContactId { get; set; }
    
    /// <summary> Существующий аккаунт получателя.
    /// </summary>
    public string TargetUserAccountId { get; set; } = string.Empty;

    /// <summary>
    /// Отвязать ссылки хостинга. По умолчанию true.
    /// </summary>
    public bool DetachHostingLinks { get; set; } = true;

    /// <summary>
    /// Ссылка на обращение в поддержку.
    /// </summary>
    public string SupportTicketRef { get; set; }

    public string AdminNote { get; set; }

    /// <summary>
    /// BaseUrl is supplied by the caller; the same field appears on the resend and confirm
    /// requests.
    /// </summary>
    public string BaseUrl { get; set; }
}

/// <summary>
/// Carries only BaseUrl; the transfer to resend is not identified in this body.
/// </summary>
public class ResendServiceTransferEmailRequest
{
    public string BaseUrl { get; set; }
}

/// <summary>
/// Carries only an optional reason; the transfer being cancelled is not identified in this body.
/// </summary>
public class CancelServiceTransferRequest
{
    public string Reason { get; set; }
}

/// <summary>
/// Admin-side view of one transfer: both parties, the initiating admin, the transfer and
/// registrar-sync statuses, lifecycle timestamps and attempt counters.
/// </summary>
public class ServiceTransferItemDto
{
    public string Id { get; set; } = string.Empty;

    public string ServiceInstanceId { get; set; } = string.Empty;

    public string ServiceSummary { get; set; } = string.Empty;

    /// <summary>
    /// Текущий владелец услуги.
    /// </summary>
    public string FromUserId { get; set; } = string.Empty;

    public string FromUserEmail { get; set; } = string.Empty;

    public string FromUserName { get; set; } = string.Empty;

    /// <summary>
    /// Новый владелец.
    /// </summary>
    public string ToUserId { get; set; } = string.Empty;

    public string ToUserEmail { get; set; } = string.Empty;

    public string ToUserName { get; set; } = string.Empty;

    /// <summary>
    /// Кто создал процесс в админке.
    /// </summary>
    public string InitiatedByAdminId { get; set; } = string.Empty;

    public string InitiatedByAdminEmail { get; set; } = string.Empty;

    public ServiceTransferStatus Status { get; set; }

    public RegistrarContactSyncStatus RegistrarSyncStatus { get; set; }

    public string RegistrarSyncMessage { get; set; }

    public int ServiceNumber { get; set; }

    public ServiceType ServiceType { get; set; }

    public string TargetDomainContactId { get; set; }

    public string TargetDomainContactSummary { get; set; }

    /// <inheritdoc cref="InitiateServiceTransferRequest.DetachHostingLinks" />
    public bool DetachHostingLinks { get; set; }

    public string SupportTicketRef { get; set; }

    public string AdminNote { get; set; }

    public DateTime CreatedAt { get; set; }

    public DateTime ExpiresAt { get; set; }

    public DateTime? LastEmailSentAt { get; set; }

    public DateTime? CompletedAt { get; set; }

    public DateTime? CancelledAt { get; set; }

    public string CancelledBy { get; set; }

    public string CancelReason { get; set; }

    /// <summary>
    /// FailedAttempts and MaxAttempts are kept here, while the public response exposes AttemptsLeft
    /// and MaxAttempts instead.
    /// </summary>
    public int FailedAttempts { get; set; }

    public int MaxAttempts { get; set; }
}

/// <summary>
/// Публичное состояние ссылки перемещения после открытия страницы.
/// </summary>
public class ServiceTransferPublicInfoResponse
{
    /// <summary>
    /// Состояние ссылки: pending_confirmation | completed | invalidated | expired | cancelled | not_found.
    /// </summary>
    public string State { get; set; } = "not_found";

    public ServiceType ServiceType { get; set; }

    public int ServiceNumber { get; set; }

    public string ServiceSummary { get; set; } = string.Empty;

    public string FromUserEmail { get; set; } = string.Empty;

    public string ToUserEmail { get; set; } = string.Empty;

    public string ToUserName { get; set; } = string.Empty;

    public DateTime? ExpiresAt { get; set; }

    public DateTime? CompletedAt { get; set; }

    public int AttemptsLeft { get; set; }

    public int MaxAttempts { get; set; }

    /// <summary>
    /// Reports 8 unless the builder sets another length.
    /// </summary>
    public int CodeLength { get; set; } = 8;

    public bool RegistrarManualRequired { get; set; }
}

/// <summary>
/// A confirmation attempt carries the entered code together with the client's IP, user agent and
/// base URL.
/// </summary>
public class ConfirmServiceTransferRequest
{
    public string Code { get; set; } = string.Empty;

    public string ClientIp { get; set; }

    public string UserAgent { get; set; }

    public string BaseUrl { get; set; }
}

/// <summary>
/// AttemptsLeft is returned alongside Success and ErrorCode, so a wrong_code answer can also say
/// how many tries remain.
/// </summary>
public class ConfirmServiceTransferResponse
{
    public bool Success { get; set; }

    /// <summary>
    /// wrong_code | expired | exhausted | invalidated | registrar_sync_pending | already_completed.
    /// </summary>
    public string ErrorCode { get; set; }

    public string Message { get; set; }

    public int AttemptsLeft { get; set; }

    public string ServiceSummary { get; set; } = string.Empty;

    public string ToUserEmail { get; set; } = string.Empty;

    public int ServiceNumber { get; set; }

    public ServiceType ServiceType { get; set; }

    public bool RegistrarManualRequired { get; set; }
}
