using System.ComponentModel.DataAnnotations;

namespace velrora.pro.api.Billing;

/// <summary>
/// Сумма платежа
/// </summary>
public class Pay
{
    /// <summary>
    /// Сумма платежа
    /// </summary>
    [Required(ErrorMessage = "Required field")]
    [Range(1, 500, ErrorMessage = "Allowed amount between 1 and 500 USD")]
    [Display(Name = "Input amount")]
    public decimal Amount { get; set; }

    /// <summary>
    /// ID пополнения
    /// </summary>
    public string? Id { get; set; }
}
