using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace velrora.pro.api
{
    public enum PricingModel
    {
        Flat, // Фиксированная цена независимо от объема (Flat Fee)
        TieredVolume, // Блочная модель: применяется одна цена за весь объем (Block)
        TieredGraduated // Ступенчатая модель: оценка идет по частям (где 100 ядер : 0-2 бесплатно, 3-4 по 500 р., 5-64 по 400 р., 65+ по 600 р.)
    }
    public enum ResourceType
    {
        APPLICATION,
        FILES,
        DATABASE,
    }

    public enum BillingType
    {
        Prepaid, // Предоплата (списание в начале периода)
        Postpaid // Постоплата 
    }

    public enum BillingTimeUnit
    {
        Hour = 1,
        Day = 24,
        Month = 720,
        Year = 8760,
    }
}

namespace velrora.pro.api.Billing
{
    public class TariffPlan
    {
        // === СИСТЕМНЫЙ ИДЕНТИФИКАТОР ===
        public virtual string ID { get; set; } = string.Empty; // UUID

        [JsonConverter(typeof(JsonStringEnumConverter))]
        [Required, Display(Name = "Service Type")]
        public ServiceType Type { get; set; }

        [Required, Display(Name = "Location")]
        public string Location { get; set; }

        [Display(Name = "Tariff name"), Required(ErrorMessage = "Required field")]
        public string Name { get; set; } // "VPS Start", "Dedicated Pro", "Cloud S3 Storage"

        // === ПРАВИЛА БИЛЛИНГА И IP-КВОТЫ ===
        [Required(ErrorMessage = "Required field"), Display(Name = "Base price")]
        public decimal BasePrice { get; set; }

        [Required(ErrorMessage = "Required field"), Display(Name = "Start date")]
        [JsonConverter(typeof(DateFormatConverter))]
        public DateTime ValidFrom { get; set; }
        [JsonConverter(typeof(DateFormatConverter))]
        [Display(Name = "End date")]
        [RegularExpression(@"^\d{4}-(0[1-9]|1[0-2])-(0[1-9]|[12][0-9]|3[01])$", ErrorMessage = "Valid date format is YYYY-DD-MM")]
        public DateTime? ValidTo { get; set; }
        [JsonConverter(typeof(JsonStringEnumConverter))]
        [Required(ErrorMessage = "Required field"), Display(Name = "Billing period")]
        public BillingTimeUnit BasePriceUnit { get; set; }
        [JsonConverter(typeof(JsonStringEnumConverter))]
        [Required(ErrorMessage = "Required field"), Display(Name = "Billing cycle")]
        public BillingType CycleType { get; set; }
        
        [Display(Name = "Allow to use")]
        public bool Enabled { get; set; }

        public List<TariffRule> Rules { get; set; } = new();
    }

    public class TariffRule
    {
        public string Id { get; set; } = string.Empty;
        
        [Required(ErrorMessage = "Required field"), Display(Name = "Parameter name")]
        public string ParameterName { get; set; } // "vCPU", "Nodes"

        [Display(Name = "Units")]
        [Required(ErrorMessage = "Required field")]
        public string Unit { get; set; } = string.Empty; // "Core", "Node", "GB"

        [JsonConverter(typeof(JsonStringEnumConverter))]
        [Required(ErrorMessage = "Required field"), Display(Name = "Pricing type")]
        public PricingModel PricingModel { get; set; }

        [Display(Name = "Service volume included in the basic plan price")]
        [Required(ErrorMessage = "Required field")]
        public decimal IncludedCount { get; set; } = 0; // Сколько ресурса включено в базовый тариф

        public bool IsIntegerOnly { get; set; }

        public List<PricingTier> Tiers { get; set; } = new();
    }

    public class PricingTier
    {
        public string Id { get; set; } = string.Empty;

        [Display(Name = "Minimum value"), Required(ErrorMessage = "Required field")]
        [Range(0, 999999999)]
        public decimal MinCount { get; set; }

        [Display(Name = "Maximum value")]
        [Range(0, 999999999)]
        [JsonConverter(typeof(Attributes.EmptyStringToNullDecimalConverter))]
        public decimal? MaxCount { get; set; }
        [Required(ErrorMessage = "Required field"), Display(Name = "Price")]
        public decimal Price { get; set; }
        [Display(Name = "Frequency of accrual")]
        [Range(1, 8760)]
        public decimal MinimumBillingUnits { get; set; } = 1; // 1 - почасово, 24 - посуточно, 720 - помесячно
        [JsonConverter(typeof(JsonStringEnumConverter))]
        [Required(ErrorMessage = "Required field"), Display(Name = "Price unit")]
        public BillingTimeUnit PriceUnit { get; set; } // Цена за Month, Hour, Day
        public int? ValidFromHour { get; set; }
    }
}
