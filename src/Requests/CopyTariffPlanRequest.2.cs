using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;


namespace velrora.pro.api.Requests
{
    public class CopyTariffPlanRequest
    {
        [Display(Name = "Tariff name")]
        [Required(ErrorMessage = "Required field")]        
        public string Name { get; set; } = string.Empty;

        [Required(ErrorMessage = "Required field")]
        [Display(Name = "Start date")]
        [JsonConverter(typeof(DateFormatConverter))]
        public DateTime Date { get; set; }

        [Required(ErrorMessage = "Required field")]
        [Display(Name = "Base price")]
        public decimal BasePrice { get; set; }

        [Required]
        [Display(Name = "Location")]
        public string Location { get; set; } = string.Empty;
    }
}
