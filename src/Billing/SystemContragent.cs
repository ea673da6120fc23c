namespace velrora.pro.api.Billing;

/// <summary>
/// Реквизиты юр.лица компании
/// </summary>
public class SystemContragent
{
    /// <summary>
    /// Внутренний идентификатор
    /// </summary>
    public virtual string ID { get; set; } = string.Empty;

    /// <summary>
    /// Контрагент
    /// </summary>
    public Contragent Info { get; set; } = new Contragent();

    /// <summary>
    /// Валюта
    /// </summary>
    public string Currency { get; set; } = string.Empty;

    /// <summary>
    /// Применение
    /// </summary>
    public bool Enabled { get; set; }

    /// <summary>
    /// По умолчанию
    /// </summary>
    public bool Default { get; set; }
}
