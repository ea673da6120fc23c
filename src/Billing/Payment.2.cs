using System.ComponentModel.DataAnnotations;

namespace velrora.pro.api.Billing;

public class Payment
{
    public virtual string ID { get; set; } = string.Empty;
    [Required]
    public string AccountID { get; set; } = string.Empty;
    [Required]
    public int OrderNumber { get; set; }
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
    public string Currency { get; set; } = string.Empty;
    public decimal Rate { get; set; } = 1;
    public DateTime? PayDate { get; set; } = null;
    [Required]
    public PaymentStatus Status { get; set; }
    public string Description { get; set; } = string.Empty;
    public string OnlineMethod { get; set; } = string.Empty;
    public string Response { get; set; } = string.Empty;
}
