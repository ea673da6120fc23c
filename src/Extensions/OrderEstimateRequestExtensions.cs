/*
 * Builds an order cost estimate from a tariff. It picks localized labels and a multiplier: 1 for
 * postpaid, the number of prepaid months otherwise. It adds a base line from the BaseSubscription
 * rule, or from BasePrice when there is no such rule. Each other non-informational rule then bills
 * the requested quantity above its included count as a fixed, volume-tiered or graduated line.
 * Every line's cost is added to the estimate's TotalCost, which CalculatePostpaidMinimumBalance
 * reads.
 */
using velrora.pro.api.Billing;

namespace velrora.pro.api.Extensions
{
    /// <summary>
    /// Extension helpers for order estimate calculation and payload construction.
    /// </summary>
    public static class OrderEstimateRequestExtensions
    {
        /// <summary>
        /// Calculates an estimate locally based on a tariff.
        /// </summary>
        /// <param name="request">Estimate request containing requested item quantities and lines.</param>
        /// <param name="tariff">Tariff plan to calculate against.</param>
        /// <param name="lang">Language for generated line item descriptions.</param>
        /// <returns>Calculated <see cref="OrderEstimateResponse"/> with line items and total.</returns>
        public static OrderEstimateResponse Calc(this OrderEstimateRequest request, TariffPlan tariff, string lang = "en")
        {
            // Keep method-level localized strings small and simple. The goal is only to provide
            // user-facing descriptions for generated line items; price math remains unchanged.
            var normalizedLang = lang.NormalizeLang();
            // NormalizeLang maps "ua" to "uk" and keeps any other two-letter code, which falls
            // through to the English labels here.
            var baseLabel = normalizedLang switch
            {
                "uk" => "Базовий тариф",
                "ru" => "Базовый тариф",
                _ => "Base tariff"
            };

            // additionalLabel describes billed units beyond included thresholds.
            var additionalLabel = normalizedLang switch
            {
                "uk" => "додатково",
                "ru" => "дополнительно",
                _ => "additional"
            };

            // tierLabel describes the real pricing tier that was applied (for example, 10-50 Acc).
            var tierLabel = normalizedLang switch
            {
                "uk" => "Рівень",
                "ru" => "Ступень",
                _ => "Tier"
            };

            var estimate = new OrderEstimateResponse { Tariff = tariff };
            // Prepaid prices are multiplied by PrepayMonths, and a value of zero or less counts as
            // 1. Postpaid tariffs ignore PrepayMonths.
            var multiplier = tariff.CycleType == BillingType.Postpaid ? 1 : (request.PrepayMonths > 0 ? request.PrepayMonths : 1);

            // Base subscription (if present)
            var baseRule = tariff.Rules.GetRule("BaseSubscription");
            if (baseRule != null)
            {
                // A non-fixed base rule picks its tier by period count, so a longer prepay can
                // land in a cheaper tier. If no tier matches, no base line is added and BasePrice
                // is not used instead.
                var tier = baseRule.PricingModel == PricingModel.Fixed
                    ? baseRule.Tiers.FirstOrDefault()
                    : baseRule.Tiers.FindTier(multiplier);

                if (tier != null)
                {
                    // Example: tier price 5 with 12 prepaid months gives a base line of 60.
                    var price = tier.Price * multiplier;
                    estimate.LineItems.Add(new EstimateLineItem
                    {
                        Title = tariff.Name,
                        Description = baseLabel,
                        RequestedValue = multiplier,
                        BilledValue = multiplier,
                        UnitPrice = tier.Price,
                        TotalCost = price,
                        Unit = tariff.BasePriceUnit.ToString()
                    });

                    estimate.TotalCost += price;
                }
            }
            else if (tariff.BasePrice > 0)
            {
                // Fallback to plain base price when no BaseSubscription rule exists.
                var price = tariff.BasePrice * multiplier;
                estimate.LineItems.Add(new EstimateLineItem
                {
                    Title = tariff.Name,
                    Description = baseLabel,
                    RequestedValue = multiplier,
                    BilledValue = multiplier,
                    UnitPrice = tariff.BasePrice,
                    TotalCost = price,
                    Unit = tariff.BasePriceUnit.ToString()
                });

                estimate.TotalCost += price;
            }

            // Global/custom pricing rules.
            // Exclude the base subscription rule here because it has been evaluated above
            // with the selected prepay multiplier. Re-evaluating the unadjusted value will
            // double-bill prepaid orders (for example 1 month period + 1 account).
            var parameterRules = tariff.Rules.Where(r => !r.IsInformational && !r.ParameterName.Equals("BaseSubscription", StringComparison.CurrentCultureIgnoreCase));

            foreach (var rule in parameterRules)
            {
                // Rules whose parameter is missing from Details add no line.
                if (request.Details.TryGetValue(rule.ParameterName, out var requestedValue))
                {
                    // Calculate the chargeable overage after included units are subtracted.
                    var billed = Math.Max(0, requestedValue - rule.IncludedCount);
                    // Only the overage is billed: requested 15 with 5 included bills 10, while
                    // requested 4 with 5 included bills 0 and adds no line.
                    if (billed > 0)
                    {
                        if (rule.PricingModel == PricingModel.Fixed || rule.PricingModel == PricingModel.TieredVolume)
                        {
                            // Fixed/tiered-volume: one tier price is applied to all billed units.
                            decimal unitPrice = 0;
                            if (rule.PricingModel == PricingModel.Fixed)
                            {
                                unitPrice = rule.Tiers.FirstOrDefault()?.Price ?? 0;
                            }
                            else if (rule.PricingModel == PricingModel.TieredVolume)
                            {
                                // The volume tier is chosen by billed units, not requested units,
                                // and its price applies to all of them. If no tier matches, the
                                // price is 0 and the line costs nothing.
                                unitPrice = rule.Tiers.FindTier(billed)?.Price ?? 0;
                            }

                            // Example: 10 billed units at 2 over 3 prepaid months cost 60.
                            var price = billed * unitPrice * multiplier;
                            // IsIntegerOnly only changes the description, where billed is rounded
                            // to an integer. BilledValue and the price keep any fraction.
                            estimate.LineItems.Add(new EstimateLineItem
                            {
                                Title = rule.ParameterName,
                                Description = rule.IsIntegerOnly ? $"+{Convert.ToInt32(billed)} {rule.Unit.ToUpper()} {additionalLabel}" : $"+{billed} {rule.Unit.ToUpper()} {additionalLabel}",
                                RequestedValue = requestedValue,
                                BilledValue = billed,
                                UnitPrice = unitPrice,
                                TotalCost = price,
                                Unit = rule.Unit
                            });

                            estimate.TotalCost += price;
                        }
                        else if (rule.PricingModel == PricingModel.TieredGraduated)
                        {
                            // Graduated pricing: split units by tier ranges and apply each range price independently.
                            decimal alreadyBilled = 0;
                            // Tiers are taken by MinCount, but only MaxCount bounds how many units
                            // each tier takes.
                            foreach (var tier in rule.Tiers.OrderBy(t => t.MinCount).ToList())
                            {
                                if (alreadyBilled >= billed) break;

                                // Calculate how many units fall inside the current tier range (if any are left).
                                decimal tierCapacity = (tier.MaxCount == null) ? billed : Math.Min(billed, tier.MaxCount.Value);
                                // Example with tiers 0–10 at 1, 10–50 at 0.8 and 50–∞ at 0.5,
                                // billed 60, multiplier 1: the first tier takes 10 (cost 10), the
                                // second takes 50 − 10 = 40 (32), the third takes 60 − 50 = 10
                                // (5), for 47 in total.
                                decimal unitsInTier = tierCapacity - alreadyBilled;

                                // A tier whose bound does not exceed the units already billed adds
                                // nothing and is skipped.
                                if (unitsInTier > 0)
                                {
                                    var price = unitsInTier * tier.Price * multiplier;
                                    var tierUpperLabel = tier.MaxCount == null ? "∞" : tier.MaxCount.ToString();
                                    estimate.LineItems.Add(new EstimateLineItem
                                    {
                                        Title = rule.ParameterName,
                                        Description = rule.IsIntegerOnly ? $"+{Convert.ToInt32(unitsInTier)} {rule.Unit.ToUpper()} ({tierLabel} {tier.MinCount}-{tierUpperLabel})" : $"+{unitsInTier} {rule.Unit.ToUpper()} ({tierLabel} {tier.MinCount}-{tierUpperLabel})",
                                        RequestedValue = unitsInTier,
                                        BilledValue = unitsInTier,
                                        UnitPrice = tier.Price,
                                        TotalCost = price,
                                        Unit = rule.Unit
                                    });

                                    estimate.TotalCost += price;
                                    // The running count makes each later tier start where the
                                    // previous one stopped, and the break above stops once all
                                    // billed units are assigned.
                                    alreadyBilled += unitsInTier;
                                }
                            }
                        }
                    }
                }
            }

            return estimate;
        }
    }
}
