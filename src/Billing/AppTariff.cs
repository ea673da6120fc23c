/*
 * Prices one application add-on, such as a CDN, email or domain item, by location and a key name
 * and value pair, with a monthly cost and display text.
 */
namespace velrora.pro.api.Billing;

public class AppTariff
{
    // PK for stored application tariff 
    public virtual string ID { get; set; } = string.Empty;

    /// <summary>
    /// No default, so every tariff that is never given a priority shares 0.
    /// </summary>
    public int Priority { get; set; }

    // App types: CDN, EMAIL, DOMAIN
    public string AppType { get; set; } = string.Empty;

    // The specific database column storing the price (e.g., "CDNTariff", "DomainTariffUA")
    public string QuotaName { get; set; } = string.Empty;

    // Location name (e.g. "default", "ua")
    public string Location { get; set; } = string.Empty;

    // User-facing identifier key for the item (e.g., specific domain extension or email tier)
    public string KeyName { get; set; } = string.Empty;

    // User-facing identifier value for the item (e.g., ".com.ua" or "Standard Plan")
    public string KeyValue { get; set; } = string.Empty;

    // Commercial monthly cost for this application add-on
    public decimal Cost { get; set; }

    // User interface properties
    public string Title { get; set; } = string.Empty;
    /// <summary>
    /// Title and Description start as empty strings and are never null after construction.
    /// </summary>
    public string Description { get; set; } = string.Empty;
}
