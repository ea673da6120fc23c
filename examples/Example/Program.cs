// Uses the library as a caller does: estimates an order from a tariff plan, prices a tariff
// change through a localizer registered in its own service provider, and prints a service event
// log message in two languages.
using Microsoft.Extensions.DependencyInjection;
using velrora.pro;
using velrora.pro.api;
using velrora.pro.api.Billing;
using velrora.pro.api.Extensions;
using velrora.pro.api.Interfaces;

// A prepaid plan priced per month with two rules; both Calc and GetPeriodPricing below read it.
var tariff = new TariffPlan
{
    Name = "Mail-Pro",
    Location = "KV-01",
    BasePriceUnit = BillingTimeUnit.Month,
    CycleType = BillingType.Prepaid,
    Rules =
    [
        new TariffRule
        {
            // A volume-tier rule with no Unit; its two tiers meet at a count of 12.
            ParameterName = "BaseSubscription",
            PricingModel = PricingModel.TieredVolume,
            Tiers = [new PricingTier { MinCount = 1, MaxCount = 12, Price = 10 }, new PricingTier { MinCount = 12, Price = 8 }],
        },
        new TariffRule
        {
            ParameterName = "Accounts",
            Unit = "acc",
            PricingModel = PricingModel.TieredGraduated,
            IsIntegerOnly = true,
            Tiers =
            [
                new PricingTier { MinCount = 0, MaxCount = 10, Price = 1 },
                new PricingTier { MinCount = 10, MaxCount = 50, Price = 0.8m },
                new PricingTier { MinCount = 50, Price = 0.5m },
            ],
        },
    ],
};

// One month count feeds both the estimate and the period pricing, so both printouts cover the same
// term.
const int months = 12;
// The request names the plan, the term and a single detail of 60 accounts, and Calc gets the plan
// and the language code en, as the later calls get uk.
var estimate = new OrderEstimateRequest("mail-pro", months, [new OrderDetail("Accounts", 60)]).Calc(tariff, "en");
Console.WriteLine($"Estimate of {tariff.Name} for {months} months:");
foreach (var item in estimate.LineItems)
    Console.WriteLine($"  {item.Title}, {item.Description}: {item.UnitPrice} a unit a month, {item.TotalCost}");
Console.WriteLine($"  Total: {estimate.TotalCost} {estimate.Currency}");

// Yields the term's discounted total beside the undiscounted total and the percent taken off.
var pricing = tariff.GetPeriodPricing(months);
Console.WriteLine($"Period pricing: {pricing.TotalCost} instead of {pricing.OriginalTotalCost} ({pricing.DiscountPercent} % off)");

// GetChangeItems resolves ISysLocalizer from the provider stored by SetProvider, so registration
// and SetProvider must run before it.
var services = new ServiceCollection();
services.AddSingleton<ISysLocalizer, Localizer>();
SystemDIExtensions.SetProvider(services.BuildServiceProvider());

// With State NEW the change is priced for NewPeriod; the ram addon has Used 4 against Included 2.
var order = new ServiceOrder
{
    Type = ServiceType.VPS,
    Number = 42,
    State = OrderState.NEW,
    NewPeriod = 3,
    NewTariff = new Tariff { Name = "vps-start", BaseCost = 10, Addons = [new TariffAddon { Name = "ram", Unit = "gb", Included = 2, Step = 1, Used = 4, Cost = 2 }] },
};
Console.WriteLine("Invoice lines of the tariff change:");
foreach (var line in order.GetChangeItems("uk"))
    Console.WriteLine($"  {line.Name}: {line.Count} {line.Unit} = {line.Amount}");

// VPS_CREATED reads the address from ExecDetails; the two calls differ only in language.
var vps = new ServiceInstance { Type = ServiceType.VPS, ExecDetails = [new OrderDetail("IPv4_Address", "10.1.2.3")] };
Console.WriteLine(vps.VPS_CREATED("en"));
Console.WriteLine(vps.VPS_CREATED("uk"));

// The caller's localizer: a fixed table of the two keys that GetChangeItems asks for.
class Localizer : ISysLocalizer
{
    /// <summary>
    /// Keys join the language and the text key with a colon.
    /// </summary>
    static readonly Dictionary<string, string> Texts = new() { ["uk:mon"] = "міс.", ["uk:pcs"] = "шт.", ["en:mon"] = "mon.", ["en:pcs"] = "pcs" };

    /// <summary>
    /// A pair missing from the table comes back as the bare key, so an unknown language still
    /// prints something.
    /// </summary>
    public Task<string> GetOrCreate(string lang, string key) =>
        Task.FromResult(Texts.TryGetValue($"{lang}:{key}", out var text) ? text : key);
}
