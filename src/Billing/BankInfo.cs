/*
 * Bank details for a counterparty: an EDRPOU identity, a bank name and an IBAN, all required and
 * starting as empty strings, which validation rejects until filled.
 */
using System.ComponentModel.DataAnnotations;

namespace velrora.pro.api.Billing;

public class BankInfo
{
    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Contragent identity")]
    public string EDRPOU { get; set; } = string.Empty;

    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Bank name")]
    public string BankName { get; set; } = string.Empty;

    [Required(ErrorMessage = "Required field")]
    [Display(Name = "IBAN")]
    public string IBAN { get; set; } = string.Empty;
}
