namespace velrora.pro.api.Billing;

/// <summary>Одна операция за пользование услугой.</summary>
public class PostpaidAccrualItem
{
    /// <summary>Параметр тарифа.</summary>
    public string ParameterName { get; set; } = string.Empty;

    /// <summary>Измерение цены тарифа для параметра.</summary>
    public BillingTimeUnit PriceUnit { get; set; } = BillingTimeUnit.Hour;

    /// <summary>Начало интервала.</summary>
    public DateTime StartDate { get; set; }

    /// <summary>Конец интервала; <c>null</c> — интервал ещё открыт.</summary>
    public DateTime? EndDate { get; set; }

    /// <summary>Интервал открыт.</summary>
    public bool IsOpen => EndDate == null;

    /// <summary>Количество*период в единицах тарифа.</summary>
    public decimal BillingCount { get; set; }

    /// <summary>Цена за одну единицу*период.</summary>
    public decimal Price { get; set; }

    /// <summary>Часы для отображения и расчёта стоимости.</summary>
    public double Hours { get; set; }

    /// <summary>
    /// Начисленная стоимость.
    /// </summary>
    public decimal AccruedCost { get; set; }
}

/// <summary>Сводка операций за пользование: открытые, ожидают списания, оплачено за период.</summary>
public class PostpaidAccrualSummary
{
    /// <summary>Момент расчёта.</summary>
    public DateTime CalculatedAtUtc { get; set; }

    /// <summary>Сумма открытых операций.</summary>
    public decimal OpenTotal { get; set; }

    /// <summary>Сумма закрытых операций до <see cref="NextCutoffUtc"/> (ожидает списания).</summary>
    public decimal PendingClosedTotal { get; set; }

    /// <summary>Итого за пользование по открытым и закрытым операциям до следующего списания.</summary>
    public decimal TotalAccrued { get; set; }

    /// <summary>Ставка в час.</summary>
    public decimal HourlyRate { get; set; }

    /// <summary>Начало текущего открытого интервала ресурсов; <c>null</c> если открытых интервалов нет.</summary>
    public DateTime? OpenSinceUtc { get; set; }

    /// <summary>Ближайшая граница списания.</summary>
    public DateTime? NextCutoffUtc { get; set; }

    /// <summary>Часов с <see cref="OpenSinceUtc"/>.</summary>
    public double HoursElapsed { get; set; }

    /// <summary>Открытые и закрытые до следующего списания операции.</summary>
    public List<PostpaidAccrualItem> Items { get; set; } = new();
}
