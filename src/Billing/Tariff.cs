/*
 * Prices a tariff plan from its base cost and its addons. The base part gets a period discount of
 * half a percent per month for periods over one month, except for plans labelled dns. Each addon
 * is charged per whole Step of usage above Included, either per month or across a date range, with
 * a day correction based on the starting month. GetCost combines the discounted base with monthly
 * addon cost, and ServiceOrder uses the date-range overload for in-term changes. TariffAddon also
 * renders its unit for display.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using velrora.pro.api;

namespace velrora.pro.api.Billing;

/// <summary>
/// Тарифный план услуги
/// </summary>
public class Tariff
{
    /// <summary>
    /// Внутренний идентификатор плана
    /// </summary>
    public virtual string ID { get; set; } = string.Empty;

    /// <summary>
    /// Наименование плана
    /// </summary>
    [Required(ErrorMessage = "Required field")]
    [RegularExpression("^[A-Za-z0-9\\-]+$")]
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Описание тарифа
    /// </summary>
    [Required(ErrorMessage = "Required field")]
    [DisplayName("Tariff description")]
    public string Description { get; set; } = string.Empty;

    /// <summary>
    /// Метка
    /// </summary>
    [Required(ErrorMessage = "Required field")]
    public string Label { get; set; } = string.Empty;

    /// <summary>
    /// Базовая стоимость плана
    /// </summary>
    [Required(ErrorMessage = "Required field")]
    [Range(0, Int32.MaxValue, ErrorMessage = "Must be greater then zero")]
    public decimal BaseCost { get; set; }

    /// <summary>
    /// Приоритет показа
    /// </summary>
    [DisplayName("Show priority")]
    [Required(ErrorMessage = "Required field")]
    public int Priority { get; set; }

    /// <summary>
    /// Локация ноды
    /// </summary>
    [Required(ErrorMessage = "Required field")]
    [DisplayName("Location")]
    public string Location { get; set; } = string.Empty;

    /// <summary>
    /// Варианты дополнительных параметров
    /// </summary>
    public List<TariffAddon> Addons { get; set; } = new List<TariffAddon>();

    /// <summary>
    /// Базовая стоимость выбранного тарифа (без учета использованных параметров) с учетом скидки за период
    /// </summary>
    /// <param name="months">Периоды оплаты</param>
    /// <returns>Стоимость</returns>
    public decimal GetBaseCost(int months = 1)
    {
        // Discount rate per month: 0.5 percent for every label except dns, which gets none.
        var percent = Label == "dns" ? 0 : 0.5m;
        // A single month is never discounted; longer periods get months times the rate, e.g. 12
        // months gives 6 percent.
        var prc = months == 1 ? 0 : months * percent;
        // Example: BaseCost 10 for 12 months is 120 minus 120/100*6 = 7.2, giving 112.8, rounded
        // to four decimals with Math.Round's default midpoint-to-even rule.
        return Math.Round(BaseCost * months - (BaseCost * months) / 100 * prc, 4);
    }

    /// <summary>
    /// Стоимость выбранного тарифа (с учетом использованных параметров) с учетом скидки за период
    /// </summary>
    /// <param name="months">Периоды оплаты</param>
    /// <returns>Стоимость</returns>
    public decimal GetCost(int months = 1)
    {
        // Only the base part is discounted; addons are added at full monthly price.
        return GetBaseCost(months) + GetAddonCost(months);
    }

    /// <summary>
    /// Стоимость дополнительных параметров выбранного плана с учетом скидки за период
    /// </summary>
    /// <param name="months">Периоды оплаты</param>
    /// <returns>Стоимость</returns>
    public decimal GetAddonCost(int months = 1)
    {
        // Integer subtraction and division count only whole Steps above Included; e.g. Used 7,
        // Included 2, Step 2, Cost 3 gives 5/2 = 2 steps, 6 per month, 18 for three months. A Step
        // of zero throws DivideByZeroException.
        return Math.Round(Addons.Sum(x => ((x.Used - x.Included) / x.Step) * x.Cost) * months, 4);
    }

    /// <summary>
    /// Стоимость дополнительных параметров выбранного плана за указанный диапазон дат (с учетом кол-ва дней в месяце)
    /// </summary>
    /// <param name="fromDate">Дата начала</param>
    /// <param name="toDate">Дата окончания</param>
    /// <returns>Стоимость</returns>
    public decimal GetAddonCost(DateTime fromDate, DateTime toDate)
    {
        // Each addon's share is rounded to four decimals before summing, and the sum is rounded
        // again.
        return Math.Round(Addons.Sum(x => GetAddonCost(fromDate, toDate, x)), 4);
    }

    /// <summary>
    /// Стоимость дополнительных параметров выбранного плана за указанный диапазон дат (с учетом кол-ва дней в месяце)
    /// </summary>
    /// <param name="fromDate">Дата начала</param>
    /// <param name="toDate">Дата окончания</param>
    /// <param name="addon">Параметр</param>
    /// <returns>Стоимость</returns>
    public decimal GetAddonCost(DateTime fromDate, DateTime toDate, TariffAddon addon)
    {
        // The length of fromDate's month sets the daily rate for the whole correction, whatever
        // month toDate falls in.
        var dim = DateTime.DaysInMonth(fromDate.Year, fromDate.Month);
        var costs = default(decimal);
        var inDate = fromDate;
        // Adds a full month for each step from fromDate while it is before toDate, so inDate ends
        // on the first step at or past toDate; if fromDate is not before toDate, nothing is added.
        for (; inDate < toDate; inDate = inDate.AddMonths(1))
        {
            costs += ((addon.Used - addon.Included) / addon.Step) * addon.Cost;
        }
        // Overshoot of the last step past toDate, rounded to whole days by Convert.ToInt32 with
        // ties to even.
        var delta = Convert.ToInt32((inDate - toDate).TotalDays);
        // Example: 10 January to 25 March at 6 per month adds 18 over three steps, the last step
        // ends on 10 April, delta is 16, and 6/31*16 ≈ 3.0968 is taken off, leaving 14.9032.
        costs -= (((addon.Used - addon.Included) / addon.Step) * addon.Cost) / dim * delta;
        return Math.Round(costs, 4);
    }

    /// <summary>
    /// Клонировать объект
    /// </summary>
    /// <returns>Копия объекта</returns>
    public Tariff Clone()
    {
        // MemberwiseClone is shallow: the copy shares the same Addons list and TariffAddon
        // objects, so addon edits through either copy affect both.
        return (Tariff)this.MemberwiseClone();
    }
}

/// <summary>
/// Свойства тарифного плана
/// </summary>
public class TariffAddon
{
    /// <summary>
    /// Наименование параметра
    /// </summary>
    [Required(ErrorMessage = "Required field")]
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Включенное значение параметра бесплатно
    /// </summary>
    [Required(ErrorMessage = "Required field")]
    public int Included { get; set; }

    /// <summary>
    /// Единица измерения
    /// </summary>
    [Required(ErrorMessage = "Required field")]
    public string Unit { get; set; } = "pcs";

    /// <summary>
    /// Единица измерения(формат для печати)
    /// </summary>
    /// <param name="lang">Язык интерфейса</param>
    /// <returns>Формат строки для печати</returns>
    public string UnitString(string lang)
    {
        var res = Unit;
        switch (Unit)
        {
            case "gb":
                res = lang == "en" ? "GB" : "ГБ";
                break;
            case "mb":
                res = lang == "en" ? "МB" : "МБ";
                break;
            case "kb":
                res = lang == "en" ? "KB" : "КБ";
                break;
            case "tb":
                res = lang == "en" ? "TB" : "ТБ";
                break;
            case "exists":
                res = "EXISTS";
                break;
            case "pcs":
                // For cpu only, the word depends on Used: English gives CORE for exactly 1 and
                // CORES otherwise, while Russian picks the form by the last digit.
                if (Name == "cpu")
                {
                    if (lang == "en")
                    {
                        res = Used == 1 ? "CORE" : "CORES";
                    }
                    else
                    {
                        // Last digit 1 gives ЯДРО, 2 to 4 give ЯДРА, and anything else gives ЯДЕР;
                        // e.g. Used 2 gives ЯДРА and Used 8 gives ЯДЕР.
                        if (Used.ToString().EndsWith("1"))
                        {
                            res = "ЯДРО";
                        }
                        else if (Used.ToString().EndsWith("2") || Used.ToString().EndsWith("3") || Used.ToString().EndsWith("4"))
                        {
                            res = "ЯДРА";
                        }
                        else
                        {
                            res = "ЯДЕР";
                        }
                    }
                }
                else
                {
                    res = lang == "en" ? "PCS" : "ШТ";
                }
                break;
            default:
                break;
        }
        return res;
    }

    /// <summary>
    /// Максимальное значение параметра
    /// </summary>
    [Required(ErrorMessage = "Required field")]
    public int Max { get; set; }

    /// <summary>
    /// Дополнительная стоимость(подключение) параметра
    /// </summary>
    [Required(ErrorMessage = "Required field")]
    public decimal Cost { get; set; }

    /// <summary>
    /// Шаг предолжения
    /// </summary>
    [Required(ErrorMessage = "Required field")]
    public int Step { get; set; }

    /// <summary>
    /// Используется
    /// </summary>
    [DisplayName("Used")]
    [Required(ErrorMessage = "Required field")]
    public int Used { get; set; }

    /// <summary>
    /// Приоритет показа
    /// </summary>
    [DisplayName("Show priority")]
    [Required(ErrorMessage = "Required field")]
    public int Priority { get; set; }

    /// <summary>
    /// Клонировать объект
    /// </summary>
    /// <returns>Копия объекта</returns>
    public TariffAddon Clone()
    {
        // Every field of TariffAddon is a value type or a string, so this shallow copy can be
        // edited without touching the original.
        return (TariffAddon)this.MemberwiseClone();
    }
}
