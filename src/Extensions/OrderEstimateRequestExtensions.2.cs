using velrora.pro.api.Billing;
using System;
using System.Linq;

namespace velrora.pro.api.Extensions
{
    public static class OrderEstimateRequestExtensions
    {
        public static OrderEstimateResponse Calc(this OrderEstimateRequest request, TariffPlan tariff)
        {
            var response = new OrderEstimateResponse { Tariff = tariff };

            // 1. МЕСЯЧНАЯ ПОДПИСКА
            var subRule = tariff.Rules.GetRule("BaseSubscription");
            if (subRule != null)
            {
                var tier = subRule.Tiers.FirstOrDefault(t => request.PrepayMonths >= t.MinCount && (!t.MaxCount.HasValue || request.PrepayMonths < t.MaxCount.Value));
                if (tier != null)
                {
                    decimal subCost = tier.Price * request.PrepayMonths;
                    response.LineItems.Add(new EstimateLineItem
                    {
                        Title = tariff.Name,
                        Description = $"Base tariff",
                        RequestedValue = request.PrepayMonths,
                        BilledValue = request.PrepayMonths,
                        UnitPrice = tier.Price,
                        TotalCost = subCost
                    });
                    response.TotalCost += subCost;
                }
            }
            else if (tariff.BasePrice > 0)
            {
                decimal subCost = tariff.BasePrice * request.PrepayMonths;
                response.LineItems.Add(new EstimateLineItem
                {
                    Title = tariff.Name,
                    Description = $"Base tariff",
                    RequestedValue = request.PrepayMonths,
                    BilledValue = request.PrepayMonths,
                    UnitPrice = tariff.BasePrice,
                    TotalCost = subCost
                });
                response.TotalCost += subCost;
            }

            // 2. ПРАВИЛА
            var usageRules = tariff.Rules.Where(r => !r.ParameterName.Equals("BaseSubscription", StringComparison.CurrentCultureIgnoreCase));

            foreach (var rule in usageRules)
            {
                if (request.Details.TryGetValue(rule.ParameterName, out var userValue))
                {
                    decimal billableQuantity = Math.Max(0, userValue - rule.IncludedCount);

                    if (billableQuantity > 0)
                    {
                        if (rule.PricingModel == PricingModel.FlatRate || rule.PricingModel == PricingModel.TieredVolume)
                        {
                            decimal unitPrice = 0;
                            if (rule.PricingModel == PricingModel.FlatRate)
                                unitPrice = rule.Tiers.FirstOrDefault()?.Price ?? 0;
                            else if (rule.PricingModel == PricingModel.TieredVolume)
                                unitPrice = rule.Tiers.FirstOrDefault(t => billableQuantity >= t.MinCount && (!t.MaxCount.HasValue || billableQuantity < t.MaxCount.Value))?.Price ?? 0;

                            decimal extraCost = billableQuantity * unitPrice * request.PrepayMonths;
                            response.LineItems.Add(new EstimateLineItem
                            {
                                Title = rule.ParameterName,
                                Description = rule.IsIntegerOnly ? $"+{Convert.ToInt32(billableQuantity)} {rule.Unit.ToUpper()} additional" : $"+{billableQuantity} {rule.Unit.ToUpper()} additional",
                                RequestedValue = userValue,
                                BilledValue = billableQuantity,
                                UnitPrice = unitPrice,
                                TotalCost = extraCost,
                                Unit = rule.Unit
                            });
                            response.TotalCost += extraCost;
                        }
                        else if (rule.PricingModel == PricingModel.TieredGraduated)
                        {
                            decimal rulePreviousTotalCost = 0;
                            foreach (var tier in rule.Tiers.OrderBy(t => t.MinCount).ToList())
                            {
                                if (rulePreviousTotalCost >= billableQuantity) 
                                    break;

                                decimal upperTierLimit = tier.MaxCount ?? billableQuantity;
                                decimal amountInThisTier = Math.Min(billableQuantity, upperTierLimit) - rulePreviousTotalCost;

                                if (amountInThisTier > 0)
                                {
                                    decimal tierCost = amountInThisTier * tier.Price * request.PrepayMonths;

                                    string tierLabel = tier.MaxCount.HasValue ? tier.MaxCount.ToString() : "∞";
                                    response.LineItems.Add(new EstimateLineItem
                                    {
                                        Title = rule.ParameterName,
                                        Description = rule.IsIntegerOnly ? $"+{Convert.ToInt32(amountInThisTier)} {rule.Unit.ToUpper()} (Ступень {tier.MinCount}-{tierLabel})" : $"+{amountInThisTier} {rule.Unit.ToUpper()} (Ступень {tier.MinCount}-{tierLabel})",
                                        RequestedValue = amountInThisTier,
                                        BilledValue = amountInThisTier,
                                        UnitPrice = tier.Price,
                                        TotalCost = tierCost,
                                        Unit = rule.Unit
                                    });
                                    response.TotalCost += tierCost;

                                    rulePreviousTotalCost += amountInThisTier;
                                }
                            }
                        }
                    }
                }
            }
            return response;
        }
    }
}
