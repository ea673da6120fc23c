using System.ComponentModel.DataAnnotations;

namespace velrora.pro.api.Billing;

/// <summary>
/// Учетная запись пользователя/компании
/// </summary>
public class UserAccount
{
    /// <summary>
    /// Внутренний идентификатор
    /// </summary>
    public virtual string ID { get; set; } = string.Empty;

    /// <summary>
    /// Идентификатор пользователя в таблице asp.net аккаунтов
    /// </summary>
    [Required(ErrorMessage = "Required field")]
    public string UserIdentity { get; set; } = string.Empty;

    /// <summary>
    /// Дата создания
    /// </summary>
    [Required]
    public DateTime Created { get; set; }

    /// <summary>
    /// Наименование пользователя
    /// </summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Телефон
    /// </summary>
    public string Phone { get; set; } = string.Empty;

    /// <summary>
    /// Статус блокировки
    /// </summary>
    [Required]
    public bool Locked { get; set; }

    /// <summary>
    /// Баланс аккаунта
    /// </summary>
    [Required]
    public decimal Balance { get; set; }

    /// <summary>
    /// Предпочитаемый язык интерфейса
    /// </summary>
    [Required]
    public string PrefLang { get; set; } = "en";

    /// <summary>
    /// Права доступа пользователя
    /// </summary>
    public int Role { get; set; } = 1;

    /// <summary>
    /// Каналы уведомлений по услугам
    /// </summary>
    public int ServiceNofiticationChannels { get; set; }

    /// <summary>
    /// Каналы уведомлений по финансам
    /// </summary>
    public int FinanceNotificationChannels { get; set; }

    /// <summary>
    /// Расширенный интерфейс
    /// </summary>
    public bool AdvancedClient { get; set; }

    /// <summary>
    /// Идентификатор в системе телеграм
    /// </summary>
    public long TelegramId { get; set; }

    /// <summary>
    /// Настройки системы телеграм
    /// </summary>
    public int TgMode { get; set; }

    /// <summary>
    /// Настройки уведомлений
    /// </summary>
    public virtual string TelegramMode { get; set; } = string.Empty;

    /// <summary>
    /// Согласие на маркетинговые рассылки
    /// </summary>
    public bool MarketingOptIn { get; set; } = true;

    /// <summary>
    /// Файл аватара
    /// </summary>
    public string AvatarFile { get; set; }

    /// <summary>
    /// Публичный ключ токена
    /// </summary>
    public string PublicKey { get; set; }

    /// <summary>
    /// Кредитный лимит
    /// </summary>
    public int CreditLimit { get; set; }

    /// <summary>
    /// Состояние жизненного цикла аккаунта
    /// </summary>
    public AccountLifecycleState LifecycleState { get; set; }

    /// <summary>
    /// Дата запроса удаления
    /// </summary>
    public DateTime? DeletionRequestedAt { get; set; }

    /// <summary>
    /// Дата запланированного удаления
    /// </summary>
    public DateTime? DeletionScheduledAt { get; set; }

    /// <summary>
    /// Дата анонимизации
    /// </summary>
    public DateTime? AnonymizedAt { get; set; }

    /// <summary>
    /// Дата изменения маркетингового согласия
    /// </summary>
    public DateTime? MarketingConsentUpdatedAt { get; set; }

    /// <summary>
    /// Дата принятия пользовательского соглашения
    /// </summary>
    public DateTime? TermsAcceptedAt { get; set; }

    /// <summary>
    /// Версия пользовательского соглашения
    /// </summary>
    public string TermsVersion { get; set; }

    /// <summary>
    /// Версия политики конфиденциальности
    /// </summary>
    public string PrivacyVersion { get; set; }

    /// <summary>
    /// Признак legal hold
    /// </summary>
    public bool LegalHold { get; set; }

    /// <summary>
    /// Причина legal hold
    /// </summary>
    public string LegalHoldReason { get; set; }

    /// <summary>
    /// Дата установки legal hold
    /// </summary>
    public DateTime? LegalHoldAt { get; set; }

    /// <summary>
    /// Кем установлен legal hold
    /// </summary>
    public string LegalHoldBy { get; set; }
}
