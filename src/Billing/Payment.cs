/*
 * Records one payment for an order number and account, with its amounts, rate and currency,
 * status, online method and raw response text.
 */
using System.ComponentModel.DataAnnotations;

namespace velrora.pro.api.Billing;

public class Payment
{
    /// <summary>
    /// Required cannot fail on the int, decimal, DateTime and enum members, since they are never
    /// null, so zeros and default dates pass validation.
    /// </summary>
    [Required]
    public int OrderNumber { get; set; }
    [Required]
    public string AccountID { get; set; } = string.Empty;
    [Required]
    public DateTime Created { get; set; }
    [Required]
    public DateTime OrderDate { get; set; }
    [Required]
    public decimal Amount { get; set; }
    [Required]
    public decimal AmountRest { get; set; }
    [Required]
    public decimal PayedAmount { get; set; }
    /// <summary>
    /// Rate starts at 1, so an amount with no conversion set keeps its value when multiplied or
    /// divided by the rate.
    /// </summary>
    public decimal Rate { get; set; } = Decimal.One;
    public string Currency { get; set; } = string.Empty;
    public DateTime? PayDate { get; set; }
    [Required]
    public PaymentStatus Status { get; set; }
    public string Description { get; set; } = string.Empty;
    public string OnlineMethod { get; set; } = string.Empty;
    public string Response { get; set; } = string.Empty;
    public virtual string ID { get; set; } = string.Empty;
}
