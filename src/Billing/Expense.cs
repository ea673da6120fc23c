/*
 * Describes one billing charge over a day range within a given year and month. A charge can be
 * tied to a service order and to the payment that covers it.
 */
using Humanizer;
using System.ComponentModel.DataAnnotations;

namespace velrora.pro.api.Billing;

public class Expense
{
    public virtual string ID { get; set; } = string.Empty;
    [Required(ErrorMessage = "Required field")]
    public string Name { get; set; } = string.Empty;
    public int Year { get; set; }
    public int Month { get; set; }
    public int StartDay { get; set; }
    public int EndDay { get; set; }
    [Required(ErrorMessage = "Required field")]
    public string Unit { get; set; } = "pcs";
    public bool IsAddon { get; set; }
    public int Count { get; set; }
    /// <summary>
    /// Required on Amount and DiscountAmount never rejects a value, because a decimal is never
    /// null; zero passes validation.
    /// </summary>
    [Required(ErrorMessage = "Required field")]
    public decimal Amount { get; set; }
    [Required(ErrorMessage = "Required field")]
    public decimal DiscountAmount { get; set; }
    public string? ServiceOrderID { get; set; }
    public virtual Payment? PaymentInfo { get; set; }
}
