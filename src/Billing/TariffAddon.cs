using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace velrora.pro.api.Billing;

public class TariffAddon
{
    [Required(ErrorMessage = "Required field")]
    public string Name { get; set; } = string.Empty;
    [Required(ErrorMessage = "Required field")]
    public string Unit { get; set; } = "pcs";
    [Required(ErrorMessage = "Required field")]
    public int Included { get; set; }
    [Required(ErrorMessage = "Required field")]
    public int Step { get; set; }
    [Required(ErrorMessage = "Required field")]
    public decimal Cost { get; set; }
    [Required(ErrorMessage = "Required field")]
    public int Max { get; set; }
    [DisplayName("Used")]
    [Required(ErrorMessage = "Required field")]
    public int Used { get; set; }
    [DisplayName("Show priority")]
    [Required(ErrorMessage = "Required field")]
    public int Priority { get; set; }

    public TariffAddon Clone()
    {
        return (TariffAddon)this.MemberwiseClone();
    }

    public string UnitString(string lang)
    {
        string unit = this.Unit;
        switch (Unit)
        {
            case "exists":
            unit = "EXISTS";
            break;
            case "gb":
            unit = lang == "en" ? "GB" : "ГБ";
            break;
            case "mb":
            unit = lang == "en" ? "МB" : "МБ";
            break;
            case "kb":
            unit = lang == "en" ? "KB" : "КБ";
            break;
            case "tb":
            unit = lang == "en" ? "TB" : "ТБ";
            break;
            case "pcs":
            if (this.Name == "cpu")
            {
                if (lang == "en")
                {
                    unit = this.Used == 1 ? "CORE" : "CORES";
                }
                else
                {
                    if (this.Used.ToString().EndsWith("1"))
                    {
                        unit = "ЯДРО";
                    }
                    else if (this.Used.ToString().EndsWith("2") || this.Used.ToString().EndsWith("3") || this.Used.ToString().EndsWith("4"))
                    {
                        unit = "ЯДРА";
                    }
                    else
                    {
                        unit = "ЯДЕР";
                    }
                }
            }
            else
            {
                unit = lang == "en" ? "PCS" : "ШТ";
            }
            break;
        }
        return unit;
    }
}
