using System.ComponentModel.DataAnnotations;

namespace velrora.pro.api.Billing;

public class Contragent
{
    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Contragent name")]
    public string Name { get; set; } = string.Empty;

    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Contact person")]
    public string ContactPerson { get; set; } = string.Empty;
    [Required(ErrorMessage = "Required field")]
    [EmailAddress(ErrorMessage = "Invalid email")]
    [Display(Name = "E-mail address")]
    public string Email { get; set; } = string.Empty;

    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Phone")]
    public string Phone { get; set; } = string.Empty;

    [Display(Name = "Description")]
    public string? Description { get; set; } = null;

    public Address PhysicalAddress { get; set; } = new Address();
    public Address ActualAddress { get; set; } = new Address();

    public BankInfo BankInfo { get; set; } = new BankInfo();
    public AgreementInfo AgreementInfo { get; set; } = new AgreementInfo();

    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Document language")]
    public string DocumentLanguage { get; set; }
}
