using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace velrora.pro.api.Billing;

public class Tariff
{
    public virtual string ID { get; set; } = string.Empty;
    [Required(ErrorMessage = "Required field")]
    [RegularExpression("^[A-Za-z0-9\\-]+$")]
    public string Name { get; set; } = string.Empty;
    [Required(ErrorMessage = "Required field")]
    [DisplayName("Tariff description")]
    public string Description { get; set; } = string.Empty;
    [Required(ErrorMessage = "Required field")]
    public string Label { get; set; } = string.Empty;
    [Required(ErrorMessage = "Required field")]
    [DisplayName("Location")]
    public string Location { get; set; } = string.Empty;
    [Required(ErrorMessage = "Required field")]
    [Range(0, int.MaxValue, ErrorMessage = "Must be greater then zero")]
    public decimal BaseCost { get; set; }

    [Required(ErrorMessage = "Required field")]
    [DisplayName("Show priority")]
    public int Priority { get; set; }

    public List<TariffAddon> Addons { get; set; } = new List<TariffAddon>();

    public decimal GetBaseCost(int months = 1)
    {
        var discount_percent = this.Label == "dns" ? 0m : 0.5m;
        var discount = months == 1 ? 0 : months * discount_percent;
        return Convert.ToDecimal(Math.Round(this.BaseCost * months - ((this.BaseCost * months / 100) * discount), 4));
    }

    public decimal GetCost(int months = 1)
    {
        return this.GetBaseCost(months) + this.GetAddonCost(months);
    }

    public decimal GetAddonCost(int months = 1)
    {
        return Math.Round(this.Addons.Sum(x => ((x.Used - x.Included) / x.Step) * x.Cost) * months, 4);
    }

    public decimal GetAddonCost(DateTime fromDate, DateTime toDate)
    {
        var days_in_month = DateTime.DaysInMonth(fromDate.Year, fromDate.Month);
        return Math.Round(this.Addons.Sum(x => GetAddonCost(fromDate, toDate, x)), 4);
    }

    public Tariff Clone()
    {
        return (Tariff)this.MemberwiseClone();
    }

    public decimal GetAddonCost(DateTime fromDate, DateTime toDate, TariffAddon addon)
    {
        var days_in_month = DateTime.DaysInMonth(fromDate.Year, fromDate.Month);
        decimal sum = 0;
        DateTime date = fromDate;
        for (; date < toDate; date = date.AddMonths(1))
        {
            sum += ((addon.Used - addon.Included) / addon.Step) * addon.Cost;
        }
        var lost_days = Convert.ToInt32((date - toDate).TotalDays);
        sum -= (((addon.Used - addon.Included) / addon.Step) * addon.Cost / days_in_month) * lost_days;
        return Math.Round(sum, 4);
    }
}
