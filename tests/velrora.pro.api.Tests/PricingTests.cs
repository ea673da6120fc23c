/*
 * Checks the billing calculations by building small tariff plans, rules and tiers in memory,
 * running the pricing methods on them and comparing amounts, descriptions and orderings with
 * hand-worked numbers. The Tier, Rule and Plan helpers compose bottom-up: tiers go into rules and
 * rules into a prepaid monthly plan. Single tests then adjust fields such as IncludedCount,
 * Priority or CycleType before calling. Later tests cover service instances converted through an
 * exchange rate, the Tariff and TariffAddon types with date-range proration, and amounts written
 * in words.
 */
using velrora.pro.api;
using velrora.pro.api.Billing;
using velrora.pro.api.Extensions;

namespace velrora.pro.api.Tests;

// Order estimates, tariff plan pricing, service cost, classic tariffs, proration.
public class PricingTests
{
    static PricingTier Tier(decimal min, decimal? max, decimal price) => new() { MinCount = min, MaxCount = max, Price = price };

    static TariffRule Rule(string name, PricingModel model, params PricingTier[] tiers) =>
        new() { ParameterName = name, PricingModel = model, Tiers = [.. tiers] };

    /// <summary>
    /// Every plan starts prepaid with a monthly base unit, so tests needing postpaid behaviour or a
    /// base price set those fields afterwards.
    /// </summary>
    static TariffPlan Plan(params TariffRule[] rules) =>
        new() { Name = "Mail-Pro", BasePriceUnit = BillingTimeUnit.Month, CycleType = BillingType.Prepaid, Rules = [.. rules] };

    [Fact]
    public void Calc_PricesBaseFixedAndGraduatedRulesOverThePrepaidMonths()
    {
        var disk = Rule("Disk", PricingModel.Fixed, Tier(0, null, 2));
        disk.IncludedCount = 5;
        disk.Unit = "gb";
        var accounts = Rule("Accounts", PricingModel.TieredGraduated, Tier(0, 10, 1), Tier(10, 50, 0.8m), Tier(50, null, 0.5m));
        accounts.Unit = "acc";
        var support = Rule("Support", PricingModel.Fixed, Tier(0, null, 100));
        support.IsInformational = true;
        var tariff = Plan(Rule("BaseSubscription", PricingModel.TieredVolume, Tier(1, 3, 10), Tier(3, null, 8)), disk, accounts, support);

        // "disk" matches the rule "Disk" and its value arrives as the string "15", so the lookup
        // ignores case and the value is parsed; the 3 months pick the 3-and-up base tier priced 8.
        var estimate = new OrderEstimateRequest("t1", 3, [new("disk", "15"), new("Accounts", 60), new("Support", 1)]).Calc(tariff, "en");

        // Base 8 x 3, disk (15 - 5) x 2 x 3, accounts (10 + 32 + 5) x 3; the informational rule adds nothing.
        Assert.Equal([24m, 60m, 30m, 96m, 15m], estimate.LineItems.Select(l => l.TotalCost));
        // 24 + 60 + 30 + 96 + 15 = 225, and the graduated rule yields one line item per tier it
        // reaches.
        Assert.Equal(225m, estimate.TotalCost);
        Assert.Equal("+10 GB additional", estimate.LineItems[1].Description);
        // The second graduated band holds 50 - 10 = 40 units, shown with the rule unit
        // upper-cased.
        Assert.Equal("+40 ACC (Tier 10-50)", estimate.LineItems[3].Description);
    }

    [Fact]
    public void Calc_VolumeTierByBilledUnits_IncludedCount_BasePriceFallback_PostpaidMultiplier()
    {
        var cpu = Rule("Cpu", PricingModel.TieredVolume, Tier(0, 10, 2), Tier(10, null, 1));
        cpu.IncludedCount = 5;
        var tariff = Plan(cpu);
        tariff.BasePrice = 7;
        tariff.CycleType = BillingType.Postpaid;

        // 14 requested, 9 billed: the 0-10 tier prices them, and postpaid ignores the 12 months.
        var estimate = new OrderEstimateRequest("t1", 12, [new("Cpu", 14)]).Calc(tariff);
        Assert.Equal([7m, 18m], estimate.LineItems.Select(l => l.TotalCost));

        // 4 units stay under the 5 included, so no Cpu line appears and only the base price
        // remains.
        var belowIncluded = new OrderEstimateRequest("t1", 12, [new("Cpu", 4)]).Calc(tariff);
        Assert.Equal(7m, Assert.Single(belowIncluded.LineItems).TotalCost);
    }

    [Fact]
    public void GetPeriodPricing_DiscountsTheLongerPeriodAgainstTheOnePeriodListPrice()
    {
        var tariff = Plan(Rule("BaseSubscription", PricingModel.TieredVolume, Tier(1, 12, 10), Tier(12, null, 8)));

        var pricing = tariff.GetPeriodPricing(12);

        // Unit price 8 comes from the 12-and-up tier; the original total uses the one-period price
        // 10 for all 12 months, 120, and (120 - 96) / 120 is 20 percent.
        Assert.Equal((8m, 96m, 120m, 20.0m, true), (pricing.UnitPrice, pricing.TotalCost, pricing.OriginalTotalCost, pricing.DiscountPercent, pricing.HasDiscount));
        Assert.Equal("1.50", tariff.FormatPrice(1.5m));
        Assert.False(tariff.IsHourlyPostpaid());
        Assert.Equal(9.13m, ProductExtensions.EstimateMonthlyEquivalent(0.0125m));
    }

    [Fact]
    public void FindTier_UpperBoundFallbackAndNoMatch()
    {
        List<PricingTier> tiers = [Tier(1, 12, 10), Tier(12, 24, 8)];

        Assert.Equal(10, tiers.FindTier(5)!.Price);
        // 24 is the last tier's upper bound and still matches it rather than giving null.
        Assert.Equal(8, tiers.FindTier(24)!.Price);
        Assert.Null(tiers.FindTier(0.5m));
        Assert.Null(new List<PricingTier>().FindTier(1));
    }

    [Fact]
    public void CalculatePostpaidMinimumBalance_RoundsOneHourUpToCentsWithAFloor()
    {
        OrderEstimateResponse Estimate(BillingTimeUnit unit, BillingType cycle, decimal total) =>
            new() { TotalCost = total, Tariff = new TariffPlan { BasePriceUnit = unit, CycleType = cycle } };

        Assert.Equal(0.02m, Estimate(BillingTimeUnit.Month, BillingType.Postpaid, 10).CalculatePostpaidMinimumBalance());
        // 24.5 a day is about 1.0208 an hour, which rounds up to 1.03 rather than to the nearest
        // cent.
        Assert.Equal(1.03m, Estimate(BillingTimeUnit.Day, BillingType.Postpaid, 24.5m).CalculatePostpaidMinimumBalance());
        // Tiny or zero hourly totals are lifted to the 0.01 floor; a prepaid cycle returns 0.
        Assert.Equal(0.01m, Estimate(BillingTimeUnit.Hour, BillingType.Postpaid, 0.001m).CalculatePostpaidMinimumBalance());
        Assert.Equal(0.01m, Estimate(BillingTimeUnit.Hour, BillingType.Postpaid, 0).CalculatePostpaidMinimumBalance());
        Assert.Equal(0m, Estimate(BillingTimeUnit.Hour, BillingType.Prepaid, 10).CalculatePostpaidMinimumBalance());
    }

    [Fact]
    public void Rules_LookupPrefersBillableRule_CardsSortByPriority_ClonesAreDeep()
    {
        var info = Rule("RAM", PricingModel.Fixed);
        info.IsInformational = true;
        var ram = Rule("Ram", PricingModel.Fixed, Tier(0, null, 3));
        ram.Priority = 5;
        var hidden = Rule("Gpu", PricingModel.Fixed);
        hidden.ShowOnCard = false;
        var tariff = Plan(info, Rule("BaseSubscription", PricingModel.Fixed), ram, hidden, Rule("Cpu", PricingModel.Fixed));

        // "RAM" and "Ram" both match "ram"; the billable rule wins even though the informational
        // one comes first.
        Assert.Same(ram, tariff.GetRule("ram"));
        // The base subscription and the ShowOnCard false rule are left out; Priority 5 puts Ram
        // first and the informational RAM comes last.
        Assert.Equal(["Ram", "Cpu", "RAM"], tariff.GetVisibleCardRules().Select(r => r.ParameterName));
        // Four rules, one more than the card view, so the hidden Gpu rule is included for the
        // panel.
        Assert.Equal(4, tariff.GetVisibleCardRules(forPanel: true).Count);

        // Changing the clone's tier leaves the original at 3, and the clone gets its own Id.
        var copy = ram.Clone();
        copy.Tiers[0].Price = 9;
        Assert.NotEqual(ram.Id, copy.Id);
        Assert.Equal(3, ram.Tiers[0].Price);
        Assert.Equal(ram.Tiers[0].MinCount, ram.Tiers[0].Clone().MinCount);
    }

    [Fact]
    public void ServiceInstanceCalc_PricesAnItServiceInUahThroughTheRate_AndATariffThroughItsEstimate()
    {
        var spec = new ItServiceSpec { Title = "Audit", Price = 1000, PriceCurrency = "uah", Kind = ItServiceKind.RecurringMonthly };
        var it = new ServiceInstance { Type = ServiceType.ITSERVICE, ItService = spec, NbuUsdRate = 41.25m };

        var line = Assert.Single(it.Calc(3).LineItems);

        // 3 x 1000 UAH = 3000 UAH; 3000 / 41.25 = 72.727 rounds to 72.73, and 24.2433 is that
        // rounded total divided by 3, not 1000 / 41.25.
        Assert.Equal((72.73m, 24.2433m, 3000m, "UAH", "mo"), (line.TotalCost, line.UnitPrice, line.SourceTotalCost!.Value, line.SourceCurrency, line.Unit));
        Assert.Equal("3 mo · 3000.00 UAH (NBU 41.25)", line.Description);
        Assert.Equal("1000.00 UAH", spec.FormatFixedPrice());

        var vps = new ServiceInstance { Type = ServiceType.VPS, TariffData = new TariffPlan { BasePrice = 5 } };
        Assert.Equal(10m, vps.Calc(2).TotalCost);
        Assert.Empty(new ServiceInstance { Type = ServiceType.VPS }.Calc(2).LineItems);
    }

    [Fact]
    public void ItService_WithoutAPositiveRateCostsNothing_OneTimeBillsOnce_UsdNeedsNoRate()
    {
        var uah = new ItServiceSpec { Price = 1000, Kind = ItServiceKind.RecurringMonthly };
        // With no rate the cost is 0 and the description drops the currency part; an unset
        // PriceCurrency is read as UAH.
        var noRate = Assert.Single(new ServiceInstance { Type = ServiceType.ITSERVICE, ItService = uah }.Calc(3).LineItems);
        Assert.Equal((0m, "3 mo"), (noRate.TotalCost, noRate.Description));
        Assert.Equal(0m, uah.CalculateUsdCost(3, 0));
        // Zero months is priced as one: 1000 / 41.5 = 24.096, rounded to 24.10.
        Assert.Equal(24.1m, uah.CalculateUsdCost(0, 41.5m));

        var oneTime = new ServiceInstance { Type = ServiceType.ITSERVICE, ItService = new ItServiceSpec { Price = 1000, Kind = ItServiceKind.OneTime }, NbuUsdRate = 41.25m };
        // A one-time service ignores the 5 periods and bills one piece: 1000 / 41.25 = 24.24.
        var once = Assert.Single(oneTime.Calc(5).LineItems);
        Assert.Equal((24.24m, 1m, "pcs", "1000.00 UAH (NBU 41.25)"), (once.TotalCost, once.BilledValue, once.Unit, once.Description));

        var usd = new ItServiceSpec { Price = 10.125m, PriceCurrency = " usd ", Kind = ItServiceKind.OneTime };
        // " usd " is accepted despite spaces and case and needs no rate; the cost rounds 10.125 to
        // 10.13 while the formatted price shows $10.12.
        Assert.Equal((10.13m, "$10.12"), (usd.CalculateUsdCost(4, null), usd.FormatFixedPrice()));
    }

    static Tariff ClassicTariff(string label = "vps") =>
        new() { BaseCost = 10, Label = label, Addons = [new TariffAddon { Name = "ram", Unit = "gb", Used = 7, Included = 2, Step = 2, Cost = 3 }] };

    [Fact]
    public void Tariff_DiscountsTheBase_AddsWholeAddonSteps_AndProratesADateRange()
    {
        var tariff = ClassicTariff();

        // 10 x 12 = 120 less 6 percent gives 112.8; the addon bills 7 - 2 = 5 units in whole steps
        // of 2, so 2 steps at 3, 6 a month, 18 over 3 months; GetCost(12) is 112.8 + 72, the addon
        // part undiscounted.
        Assert.Equal((10m, 112.8m, 18m, 184.8m), (tariff.GetBaseCost(), tariff.GetBaseCost(12), tariff.GetAddonCost(3), tariff.GetCost(12)));
        Assert.Equal(120m, ClassicTariff("dns").GetBaseCost(12));
        // The 6 a month is prorated by days: 21 of January's 31, all of February and 25 of March's
        // 31, so 6 x 2.48387 = 14.9032.
        Assert.Equal(14.9032m, tariff.GetAddonCost(new DateTime(2025, 1, 10), new DateTime(2025, 3, 25)));

        // Tariff.Clone shares the Addons list, while TariffAddon.Clone is a separate object, so
        // setting Used on it leaves the original at 7.
        Assert.Same(tariff.Addons, tariff.Clone().Addons);
        var addon = tariff.Addons[0].Clone();
        addon.Used = 1;
        Assert.Equal((7, "GB", "ГБ"), (tariff.Addons[0].Used, addon.UnitString("en"), addon.UnitString("uk")));
    }

    [Fact]
    public void TariffAddonUnitString_NamesCpuCoresByCount()
    {
        string Cores(int used, string lang) => new TariffAddon { Name = "cpu", Used = used }.UnitString(lang);

        // Russian forms follow the last digits: 21 ends in 1 and takes ЯДРО, 3 takes ЯДРА, 8 takes
        // ЯДЕР; English only separates 1 from more.
        Assert.Equal(["CORE", "CORES", "ЯДРО", "ЯДРА", "ЯДЕР"], [Cores(1, "en"), Cores(2, "en"), Cores(21, "ru"), Cores(3, "ru"), Cores(8, "ru")]);
        Assert.Equal("ШТ", new TariffAddon { Name = "ip" }.UnitString("ru"));
    }

    [Fact]
    public void CostBetween_AndAmountsInWords()
    {
        Assert.Equal(216m, 100m.CostBetween(new DateTime(2025, 1, 15), new DateTime(2025, 3, 20)));
        // AmountInWord inflects the currency words chosen by the code RUB, while AmountInWords
        // keeps the given unit words as passed and puts the numerals in the feminine form.
        Assert.Equal("двадцать один  рубль двадцать три  копейки", 21.23m.AmountInWord("ru", "RUB"));
        Assert.Equal("двадцать одна гривна две копейка", 21.02m.AmountInWords("ru", "гривна", "копейка"));
        Assert.Equal("двенадцать гривна пятьдесят копейка", 12.5m.AmountInWords("ru", "гривна", "копейка"));
    }

    [Fact]
    public void CostBetween_PartialAndWholeMonths()
    {
        Assert.Equal(48m, 100m.CostBetween(new DateTime(2025, 3, 1), new DateTime(2025, 3, 16)));
        // The 10th of one month to the 10th of the next counts as exactly one month.
        Assert.Equal(100m, 100m.CostBetween(new DateTime(2025, 1, 10), new DateTime(2025, 2, 10)));
    }

    [Fact]
    public void AmountInWord_PicksTheWordFormByTheLastDigits()
    {
        // 11 takes "рублей" although it ends in 1, and zero kopecks are still written out.
        Assert.Equal("одиннадцать  рублей ноль копеек", 11m.AmountInWord("ru", "RUB"));
        Assert.Equal("два  рубля один  копейка", 2.01m.AmountInWord("ru", "RUB"));
    }
}
