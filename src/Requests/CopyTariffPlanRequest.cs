/*
 * Collects a validated form for copying a tariff plan under a new name, location, start date, base
 * price and optional label.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace velrora.pro.api.Requests
{
    public class CopyTariffPlanRequest
    {
        [Required(ErrorMessage = "Required field")]
        [Display(Name = "Tariff name")]
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Has no custom message, so a missing Location shows the default validation text.
        /// </summary>
        [Required]
        [Display(Name = "Location")]
        public string Location { get; set; } = string.Empty;

        /// <summary>
        /// Date is read and written through DateFormatConverter instead of the default JSON date
        /// format.
        /// </summary>
        [Required(ErrorMessage = "Required field")]
        [Display(Name = "Start date")]
        [JsonConverter(typeof(DateFormatConverter))]
        public DateTime Date { get; set; }

        [Required(ErrorMessage = "Required field")]
        [Display(Name = "Base price")]
        public decimal BasePrice { get; set; }

        [Display(Name = "Label / Group")]
        public string? Label { get; set; }
    }
}
