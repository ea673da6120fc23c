/*
 * Describes a numbered, dated agreement with an HTML template and signer details for both the
 * provider and the customer. Both AgreementInfo objects are created empty, so neither is null
 * after construction.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace velrora.pro.api.Billing;

public class Agreement
{
    public virtual string ID { get; set; } = string.Empty;

    [Required(ErrorMessage = "Mandatory field")]
    public string Number { get; set; } = string.Empty;

    [Required(ErrorMessage = "Mandatory field")]
    public DateTime Date { get; set; }

    [Required]
    public DateTime Created { get; set; }

    public string HTMLTemplate { get; set; } = string.Empty;

    public AgreementInfo ProviderInfo { get; set; } = new();

    public AgreementInfo CustomerInfo { get; set; } = new();
}
