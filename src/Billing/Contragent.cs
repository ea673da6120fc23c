/*
 * Holds a counterparty's contact details, addresses, bank details and signatory details. Its
 * validation attributes drive the required-field checks, the e-mail format check and the form
 * labels. The nested Address, BankInfo and AgreementInfo objects start as new instances, so
 * callers can set their fields without null checks.
 */
using System.ComponentModel.DataAnnotations;

namespace velrora.pro.api.Billing;

public class Contragent
{
    [Required(ErrorMessage = "Required field"), Display(Name = "Contragent name")]
    public string Name { get; set; } = string.Empty;
    [Required(ErrorMessage = "Required field"), Display(Name = "Contact person")]
    public string ContactPerson { get; set; } = string.Empty;
    [Display(Name = "Description")]
    public string? Description { get; set; }
    [Required(ErrorMessage = "Required field"), EmailAddress(ErrorMessage = "Invalid email"), Display(Name = "E-mail address")]
    public string Email { get; set; } = string.Empty;
    [Required(ErrorMessage = "Required field"), Display(Name = "Phone")]
    public string Phone { get; set; } = string.Empty;
    [Required(ErrorMessage = "Required field"), Display(Name = "Document language")]
    public string? DocumentLanguage { get; set; }
    public Address PhysicalAddress { get; set; } = new();
    public Address ActualAddress { get; set; } = new();
    public BankInfo BankInfo { get; set; } = new();
    public AgreementInfo AgreementInfo { get; set; } = new();
}
