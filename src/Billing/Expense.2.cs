using System.ComponentModel.DataAnnotations;

namespace velrora.pro.api.Billing;

public class Expense
{
    public virtual string ID { get; set; } = string.Empty;
    [Required(ErrorMessage = "Required field")]
    public string Name { get; set; } = string.Empty;
    [Required(ErrorMessage = "Required field")]
    public string Unit { get; set; } = "pcs";
    public int Count { get; set; } = 0;
    [Required(ErrorMessage = "Required field")]
    public decimal Amount { get; set; } = 0;
    [Required(ErrorMessage = "Required field")]
    public decimal DiscountAmount { get; set; } = 0;
    public int Year { get; set; }
    public int Month { get; set; }
    public int StartDay { get; set; }
    public int EndDay { get; set; }
    public bool IsAddon { get; set; }
    public string? ServiceOrderID { get; set; }

    public virtual Payment? PaymentInfo { get; set; }
}
