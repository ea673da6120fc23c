/*
 * One price band within a TariffRule: a count range that starts at MinCount with an optional
 * MaxCount, a price per billing time unit, a minimum number of billed units and an optional
 * starting hour. Clone copies these with a fresh GUID Id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using velrora.pro.api.Attributes;

namespace velrora.pro.api.Billing;

public class PricingTier
{
    public string Id { get; set; } = string.Empty;

    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Minimum value")]
    [Range(0, 999999999)]
    public decimal MinCount { get; set; }

    [Display(Name = "Maximum value")]
    [Range(0, 999999999)]
    [JsonConverter(typeof(EmptyStringToNullDecimalConverter))]
    public decimal? MaxCount { get; set; }

    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Price")]
    public decimal Price { get; set; }

    [JsonConverter(typeof(JsonStringEnumConverter))]
    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Price unit")]
    public BillingTimeUnit PriceUnit { get; set; }

    /// <summary>
    /// Defaults to 1, and the Range attribute limits it to 1 through 8760.
    /// </summary>
    [Display(Name = "Frequency of accrual")]
    [Range(1, 8760)]
    public decimal MinimumBillingUnits { get; set; } = 1;

    /// <summary>
    /// Nullable, and Clone copies it unchanged, including null.
    /// </summary>
    public int? ValidFromHour { get; set; }

    public PricingTier Clone()
    {
        return new PricingTier
        {
            Id = Guid.NewGuid().ToString(),
            MinCount = MinCount,
            MaxCount = MaxCount,
            Price = Price,
            PriceUnit = PriceUnit,
            MinimumBillingUnits = MinimumBillingUnits,
            ValidFromHour = ValidFromHour
        };
    }
}
