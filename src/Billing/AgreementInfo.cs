/*
 * Signer details for one side of an agreement: name and position in the base form and in genitive
 * and dative forms, plus the basis the signer acts on. All seven fields are required for
 * validation; the dative ones are nullable and start as null, and the rest start as empty strings,
 * which Required also rejects.
 */
using System.ComponentModel.DataAnnotations;

namespace velrora.pro.api.Billing;

public class AgreementInfo
{
    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Signer name")]
    public string FIO { get; set; } = string.Empty;

    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Position")]
    public string Position { get; set; } = string.Empty;

    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Signer name in genitive")]
    public string FIOGenitive { get; set; } = string.Empty;

    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Position in genitive")]
    public string PositionGenitive { get; set; } = string.Empty;

    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Signer name in dative")]
    public string? FIODative { get; set; }

    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Position in dative")]
    public string? PositionDative { get; set; }

    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Acts basis on")]
    public string ActsBasis { get; set; } = string.Empty;
}
