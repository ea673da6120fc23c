using System.ComponentModel.DataAnnotations;

namespace velrora.pro.api.Billing;

public class Pay
{
	[Required(ErrorMessage = "Required field")]
	[Range(1, 500, ErrorMessage = "Allowed amount between 1 and 500 USD")]
	[Display(Name = "Input amount")]
	public decimal Amount { get; set; } = 0;
	public string? Id { get; set; }
}
