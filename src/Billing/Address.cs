/*
 * Postal address with four required text fields; each starts as an empty string, which Required
 * rejects by default, so validation fails until every field is filled.
 */
using System.ComponentModel.DataAnnotations;

namespace velrora.pro.api.Billing;

public class Address
{
    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Country")]
    public string Country { get; set; } = string.Empty;

    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Post index")]
    public string Index { get; set; } = string.Empty;

    [Required(ErrorMessage = "Required field")]
    [Display(Name = "City")]
    public string City { get; set; } = string.Empty;

    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Address")]
    public string AddressLine { get; set; } = string.Empty;
}
