/*
 * Describes how one named parameter of a tariff plan is priced: the pricing model, the amount
 * included in the base price, optional pricing tiers and configurator step, and how the parameter
 * appears on the tariff card and in the service panel. Clone produces an independent copy with a
 * fresh ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using velrora.pro.api.Attributes;

namespace velrora.pro.api.Billing;

public class TariffRule
{
    /// <summary>
    /// Starts empty; Clone assigns a new GUID string, so a copied rule never shares its source's
    /// Id.
    /// </summary>
    public string Id { get; set; } = string.Empty;

    [Display(Name = "Parameter name")]
    public string ParameterName { get; set; } = string.Empty;

    [Display(Name = "Units")]
    public string Unit { get; set; } = string.Empty;

    [JsonConverter(typeof(JsonStringEnumConverter))]
    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Pricing type")]
    public PricingModel PricingModel { get; set; }

    [Display(Name = "Service volume included in the basic plan price")]
    [Required(ErrorMessage = "Required field")]
    public decimal IncludedCount { get; set; }

    public bool IsIntegerOnly { get; set; }

    [Display(Name = "Display name")]
    public string? DisplayName { get; set; }

    [Display(Name = "Display priority")]
    public int Priority { get; set; } = 100;

    /// <summary>
    /// ShowOnCard and ShowInPanel both default to true, so a new rule is visible in both places
    /// until turned off.
    /// </summary>
    [Display(Name = "Show on tariff card")]
    public bool ShowOnCard { get; set; } = true;

    [Display(Name = "Show in service panel")]
    public bool ShowInPanel { get; set; } = true;

    [Display(Name = "Icon")]
    public string? Icon { get; set; }

    [JsonConverter(typeof(JsonStringEnumConverter))]
    [Display(Name = "Display mode")]
    public RuleDisplayMode DisplayMode { get; set; }

    [Display(Name = "Display value")]
    public string? DisplayValue { get; set; }

    [Display(Name = "Tooltip")]
    public string? Tooltip { get; set; }

    [Display(Name = "Informational only")]
    public bool IsInformational { get; set; }

    [Display(Name = "Tiers")]
    public List<PricingTier> Tiers { get; set; } = [];

    /// <summary>
    /// Nullable and read through EmptyStringToNullDecimalConverter, the same converter PricingTier
    /// uses for MaxCount.
    /// </summary>
    [Display(Name = "Configurator step")]
    [JsonConverter(typeof(EmptyStringToNullDecimalConverter))]
    public decimal? Step { get; set; }

    /// <summary>
    /// Copies every property by value but rebuilds Tiers by cloning each PricingTier, so the copy's
    /// tiers are new objects with new IDs and editing them leaves the source untouched; a null
    /// Tiers list becomes an empty one.
    /// </summary>
    public TariffRule Clone()
    {
        TariffRule clone = new()
        {
            Id = Guid.NewGuid().ToString(),
            ParameterName = ParameterName,
            PricingModel = PricingModel,
            IncludedCount = IncludedCount,
            IsIntegerOnly = IsIntegerOnly,
            Unit = Unit,
            DisplayName = DisplayName,
            Priority = Priority,
            ShowOnCard = ShowOnCard,
            ShowInPanel = ShowInPanel,
            Icon = Icon,
            DisplayMode = DisplayMode,
            DisplayValue = DisplayValue,
            Tooltip = Tooltip,
            IsInformational = IsInformational,
            Tiers = Tiers?.Select(t => t.Clone()).ToList() ?? [],
            Step = Step
        };
        return clone;
    }
}
