using System;
using System.Text.Json;

namespace velrora.pro.api.Billing;

// Represents an application-level consumption record not tied to IaaS quotas.
public class AppUsage
{
    // PK for stored application usage 
    public virtual string ID { get; set; } = string.Empty;

    // FK pointing to the user account that owns this cost
    public virtual string UserAccountID { get; set; } = string.Empty;

    // FK pointing to the service instance that generated the charge
    public virtual string ServiceInstanceID { get; set; } = string.Empty;

    // The name of the tariff parameter mapped from your DB table (e.g., "CDN", "DomainUA", "MailTariff", "Computer")
    public string ParameterName { get; set; } = string.Empty;

    // When the billed service period or unit usage started
    public DateTime StartDate { get; set; }

    // Null for service addons billed monthly, populated for resource usage ticks
    public DateTime? EndDate { get; set; }

    // Commercial billing unit (Hour, Day, Month)
    public BillingTimeUnit PriceUnit { get; set; }

    // Number of resource units consumed (e.g., bandwidth amount, or quantity of licensed domains/emails)
    public decimal Count { get; set; }

    // Effective billed units after applying application minimums and increments
    public decimal BillingCount { get; set; }

    // Cost per unit of consumption
    public decimal Price { get; set; }

    // Total calculated cost (Count * Price)
    public decimal TotalCost { get; set; }

    // FK linking to the financial debiting transaction
    public virtual string? TransactionID { get; set; }

    // Migration compatibility
    public virtual string? LegacyId { get; set; }
}
