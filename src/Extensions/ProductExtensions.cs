/*
 * Prices tariffs in several ways: it flags hourly postpaid plans, formats prices to the unit's
 * precision, turns an hourly price into a 730-hour month, and derives a one-hour minimum balance
 * from an estimate's total. GetRule finds a parameter rule and FindTier picks a range within it.
 * GetPeriodPricing uses both: the BaseSubscription tier for one period gives the list price, the
 * tier for the requested period gives the sell price, and the totals and discount go into
 * TariffPeriodPricing. GetVisibleCardRules sorts the other rules for display.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using velrora.pro.api.Billing;

namespace velrora.pro.api.Extensions
{
    /// <summary>
    /// Billing helpers for unit-based (postpaid) products/tariffs, including estimation and prepaid cost preview.
    /// </summary>
    public static class ProductExtensions
    {
        /// <summary>
        /// Returns true when tariff is explicitly marked as hourly postpaid.
        /// </summary>
        public static bool IsHourlyPostpaid(this TariffPlan tariff)
        {
            // A null tariff returns false rather than throwing.
            return tariff != null &&
                   tariff.CycleType == BillingType.Postpaid &&
                   tariff.BasePriceUnit == BillingTimeUnit.Hour;
        }

        /// <summary>
        /// 730 equals 8760 hours in a 365-day year divided by 12 months.
        /// </summary>
        public const decimal HoursPerMonth = 730;

        /// <summary>
        /// Estimates monthly equivalent cost from hourly price.
        /// </summary>
        public static decimal EstimateMonthlyEquivalent(decimal hourlyPrice)
        {
            // Zero and negative hourly prices give 0 instead of a negative monthly figure.
            if (hourlyPrice <= 0)
            {
                return 0;
            }

            // Example: 0.0125 per hour times 730 gives 9.125, which rounds away from zero to 9.13.
            return decimal.Round(hourlyPrice * HoursPerMonth, 2, MidpointRounding.AwayFromZero);
        }

        public const decimal PostpaidMinBalanceHours = 1;

        /// <summary>
        /// Estimates minimum balance required to start postpaid (unit) purchase.
        /// UI should not invent this number directly; use this helper.
        /// </summary>
        public static decimal CalculatePostpaidMinimumBalance(this OrderEstimateResponse estimate)
        {
            // A missing estimate, a missing tariff or a prepaid tariff needs no minimum balance.
            if (estimate?.Tariff == null || estimate.Tariff.CycleType != BillingType.Postpaid)
            {
                return 0;
            }

            // Under current plan minimum is one hour, expressed in tariff base unit.
            if (estimate.TotalCost <= 0)
            {
                // A total of zero or less still requires the smallest non-zero cent amount.
                return 0.01m;
            }

            // The factor turns a total priced per base unit into the cost of one hour. Units not
            // listed are treated as hourly.
            var unitsPerHour = estimate.Tariff.BasePriceUnit switch
            {
                BillingTimeUnit.Hour => 1m,
                BillingTimeUnit.Day => 1m / 24m,
                BillingTimeUnit.Month => 1m / HoursPerMonth,
                BillingTimeUnit.Year => 1m / 8760m,
                _ => 1m
            };

            var minHourlyCost = estimate.TotalCost * unitsPerHour;
            // Rounds up to whole cents so the balance never falls short of one hour. A monthly
            // total of 10 gives 10 / 730 ≈ 0.0137, which becomes 0.02.
            var minHourlyCost100 = Math.Ceiling(minHourlyCost * 100m) / 100m;
            return Math.Max(0.01m, minHourlyCost100);            
        }        

        /// <summary>
        /// Formats price according to tariff billing unit: hourly tariffs keep 4 decimals, others keep 2.
        /// </summary>
        public static string FormatPrice(this TariffPlan tariff, decimal price)
        {
            // Invariant culture always prints a dot separator: 1.5 shows as "1.5000" on an hourly
            // tariff and "1.50" on others.
            if (tariff != null && tariff.BasePriceUnit == BillingTimeUnit.Hour)
            {
                return price.ToString("0.0000", CultureInfo.InvariantCulture);
            }

            return price.ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Fast rule lookup by case-insensitive parameter key.
        /// </summary>
        /// <param name="tariff">Tariff plan object.</param>
        /// <param name="name">Rule name/parameter key.</param>
        /// <returns>Matching rule or null.</returns>
        public static TariffRule? GetRule(this TariffPlan tariff, string name)
        {
            // tariff must not be null. When it has no rules list, the result is null.
            var rules = tariff.Rules;

            if (rules == null)
            {
                return null;
            }

            // OrderBy on a bool puts false first, so a non-informational rule wins over an
            // informational rule with the same name. Because the sort is stable, equal rules keep
            // their list order.
            return rules
                .Where(x => string.Equals(x.ParameterName, name, StringComparison.OrdinalIgnoreCase))
                .OrderBy(x => x.IsInformational)
                .FirstOrDefault();
        }

        /// <summary>
        /// Fast rule lookup by case-insensitive parameter key.
        /// </summary>
        /// <param name="rules">Rules list.</param>
        /// <param name="name">Rule name/parameter key.</param>
        /// <returns>Matching rule or null.</returns>
        public static TariffRule? GetRule(this List<TariffRule> rules, string name)
        {
            if (rules == null)
            {
                return null;
            }

            // Same selection as the TariffPlan overload: non-informational rules come first, then
            // list order.
            return rules
                .Where(x => string.Equals(x.ParameterName, name, StringComparison.OrdinalIgnoreCase))
                .OrderBy(x => x.IsInformational)
                .FirstOrDefault();
        }

        /// <summary>
        /// Finds tier that contains requested value.
        /// Fallback: returns a tier whose upper bound equals the value.
        /// </summary>
        public static PricingTier? FindTier(this List<PricingTier> tiers, decimal value)
        {
            if (tiers == null || tiers.Count == 0)
            {
                return null;
            }

            // The first pass checks tiers in list order. The lower bound is inclusive, the upper
            // bound exclusive, and a null MaxCount means the range has no upper end.
            var matched = tiers.FirstOrDefault(x => x.MinCount <= value && (!x.MaxCount.HasValue || value < x.MaxCount.Value));
            if (matched != null)
            {
                return matched;
            }

            // The fallback also accepts a value equal to an upper bound and takes the
            // highest-starting such tier. With tiers 1–12 and 12–24 and value 24, the first pass
            // finds nothing and this returns 12–24. A value below every MinCount returns null.
            return tiers.OrderBy(x => x.MinCount)
                .LastOrDefault(x => x.MinCount <= value && x.MaxCount.HasValue && value <= x.MaxCount.Value);
        }

        /// <summary>
        /// Returns visible panel rules in display order for UI rendering.
        /// </summary>
        public static List<TariffRule> GetVisibleCardRules(this TariffPlan tariff, bool forPanel=false)
        {
            if (tariff?.Rules == null)
            {
                return [];
            }

            // BaseSubscription is excluded because it is priced on its own. forPanel chooses
            // between ShowInPanel and ShowOnCard, and rules with equal Priority are ordered by
            // name ignoring case.
            return tariff.Rules
                .Where(r => !string.Equals(r.ParameterName, "BaseSubscription", StringComparison.OrdinalIgnoreCase) && (forPanel ? r.ShowInPanel : r.ShowOnCard))
                .OrderBy(r => r.Priority)
                .ThenBy(r => r.ParameterName, StringComparer.OrdinalIgnoreCase)
                .ToList();
        }

        /// <summary>
        /// Returns SELL per-period price and total for prepaid tariffs.
        /// Prioritizes BaseSubscription tiers (by requested period) and falls back to BasePrice.
        /// </summary>
        public static TariffPeriodPricing GetPeriodPricing(this TariffPlan tariff, int period = 1)
        {
            // tariff must not be null. Postpaid tariffs always price a single period, and a period
            // of zero or less is treated as one.
            if (period <= 0 || tariff.CycleType == BillingType.Postpaid)
            {
                period = 1;
            }

            var baseRule = GetRule(tariff, "BaseSubscription");
            decimal unitPrice;
            decimal listUnitPrice;
            // For a non-fixed rule, the tier that holds one period gives the list unit price. A
            // Fixed rule uses its first tier for any period. With no rule, or no matching tier,
            // BasePrice is used.
            if (baseRule == null || baseRule.PricingModel != PricingModel.Fixed)
            {
                var priceNoPeriod = baseRule?.Tiers?.FindTier(1)?.Price;
                unitPrice = priceNoPeriod ?? tariff.BasePrice;
            }
            else
            {
                var priceNoPeriod = baseRule?.Tiers?.FirstOrDefault()?.Price;
                unitPrice = priceNoPeriod ?? tariff.BasePrice;                
            }

            listUnitPrice = unitPrice;
            // A list price of zero or less falls back to a positive BasePrice, so the discount has
            // a non-zero base.
            if (listUnitPrice <= 0 && tariff.BasePrice > 0)
            {
                listUnitPrice = tariff.BasePrice;
            }

            // The same lookup with the requested period gives the sell unit price. A 12-period
            // tier priced below the 1-period tier therefore shows as a discount.
            if (baseRule == null || baseRule.PricingModel != PricingModel.Fixed)
            {
                var priceForPeriod = baseRule?.Tiers?.FindTier(period)?.Price;
                unitPrice = priceForPeriod ?? tariff.BasePrice;
            }
            else
            {
                var priceForPeriod = baseRule?.Tiers?.FirstOrDefault()?.Price;
                unitPrice = priceForPeriod ?? tariff.BasePrice;
            }

            // BasePrice replaces a sell price of zero or less only when there is no
            // BaseSubscription rule. A rule tier priced at zero keeps the price at zero.
            if (unitPrice <= 0 && tariff.BasePrice > 0 && baseRule == null)
            {
                unitPrice = tariff.BasePrice;
            }

            // Hourly tariffs keep 4 decimals, the same precision FormatPrice shows.
            var totalScale = tariff.BasePriceUnit == BillingTimeUnit.Hour ? 4 : 2;
            var total = decimal.Round(unitPrice * period, totalScale, MidpointRounding.AwayFromZero);
            var listTotal = decimal.Round(listUnitPrice * period, totalScale, MidpointRounding.AwayFromZero);
            // The listTotal > 0 test runs first, so the division never meets a zero list price.
            // Example: list price 10, 12-period tier 8, total 96, list total 120, discount (1 −
            // 0.8) × 100 = 20.0.
            var discountPercent = listTotal > 0 && total < listTotal
                ? decimal.Round((1m - (unitPrice / listUnitPrice)) * 100m, 1, MidpointRounding.AwayFromZero)
                : 0m;

            return new TariffPeriodPricing
            {
                Period = period,
                UnitPrice = unitPrice,
                TotalCost = total,
                OriginalTotalCost = listTotal,
                DiscountPercent = discountPercent
            };
        }
    }

    /// <summary>
    /// SELL side price aggregation for a selected prepaid period.
    /// </summary>
    public class TariffPeriodPricing
    {
        /// <summary>
        /// Selected period in tariff base-period units (for example month/day).
        /// </summary>
        public int Period { get; set; }

        /// <summary>
        /// SELL unit price for the selected period.
        /// </summary>
        public decimal UnitPrice { get; set; }

        /// <summary>
        /// SELL total cost for the selected period.
        /// </summary>
        public decimal TotalCost { get; set; }

        /// <summary>
        /// SELL total cost for the selected period at the single-period list price.
        /// </summary>
        public decimal OriginalTotalCost { get; set; }

        /// <summary>
        /// Calculated percent between the period unit price and the list unit price when the period total is lower.
        /// </summary>
        public decimal DiscountPercent { get; set; }

        /// <summary>
        /// True when total cost is lower than the list-price total cost for the selected period.
        /// </summary>
        public bool HasDiscount => DiscountPercent > 0 && TotalCost < OriginalTotalCost;
    }
}
