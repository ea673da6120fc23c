/*
 * Defines a priced tariff for one service type and location: a base price per billing unit and
 * cycle, a validity window, display and ordering settings for the website, and the TariffRule list
 * that prices individual parameters. JsonStringEnumConverter writes the enum fields as their names
 * rather than numbers, and both dates go through DateFormatConverter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace velrora.pro.api.Billing;

public class TariffPlan
{
    public virtual string ID { get; set; } = string.Empty;

    [JsonConverter(typeof(JsonStringEnumConverter))]
    [Required]
    [Display(Name = "Service Type")]
    public ServiceType Type { get; set; }

    /// <summary>
    /// Location and Name have no initializer, so they are null until set even though validation
    /// requires them.
    /// </summary>
    [Required]
    [Display(Name = "Location")]
    public string Location { get; set; }

    [Display(Name = "Tariff name")]
    [Required(ErrorMessage = "Required field")]
    public string Name { get; set; }

    [Display(Name = "Label / Group")]
    public string? Label { get; set; }

    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Base price")]
    public decimal BasePrice { get; set; }

    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Start date")]
    [JsonConverter(typeof(DateFormatConverter))]
    public DateTime ValidFrom { get; set; }

    /// <summary>
    /// ValidTo is nullable while ValidFrom is not, so a plan can have a start date without an end
    /// date.
    /// </summary>
    [JsonConverter(typeof(DateFormatConverter))]
    [Display(Name = "End date")]
    public DateTime? ValidTo { get; set; }

    [JsonConverter(typeof(JsonStringEnumConverter))]
    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Billing period")]
    public BillingTimeUnit BasePriceUnit { get; set; }

    [JsonConverter(typeof(JsonStringEnumConverter))]
    [Required(ErrorMessage = "Required field")]
    [Display(Name = "Billing cycle")]
    public BillingType CycleType { get; set; }

    [Display(Name = "Allow to use")]
    public bool Enabled { get; set; }

    [Display(Name = "Show on website")]
    public bool ShowOnSite { get; set; }

    /// <summary>
    /// Defaults to 100, the same default TariffRule uses for its own Priority.
    /// </summary>
    [Display(Name = "Display priority")]
    public int Priority { get; set; } = 100;

    [Display(Name = "Popular tariff")]
    public bool IsPopular { get; set; }

    [Display(Name = "Badge text")]
    public string? BadgeText { get; set; }

    [Display(Name = "Display name")]
    public string? DisplayName { get; set; }

    [Display(Name = "Description")]
    public string? Description { get; set; }

    [Display(Name = "Icon")]
    public string? Icon { get; set; }

    /// <summary>
    /// Starts as an empty list so rules can be added without a null check.
    /// </summary>
    public List<TariffRule> Rules { get; set; } = [];
}
