using velrora.pro.api.Billing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace velrora.pro.api.Extensions
{
    public static class ProductExtensions
    {
        public static TariffRule GetRule(this TariffPlan tariff, string name)
        {
            var rules = tariff.Rules;
            if (rules == null)
                return null;
            return rules.FirstOrDefault(x => x.ParameterName.ToLower() == name.ToLower());
        }

        public static TariffRule GetRule(this List<TariffRule> rules, string name)
        {
            return rules.FirstOrDefault(x => x.ParameterName.ToLower() == name.ToLower());
        }

        public static PricingTier FindTier(this List<PricingTier> tiers, decimal value)
        {
            return tiers.FirstOrDefault(x => x.MinCount <= value && (x.MaxCount > value || x.MaxCount == null));
        }
    }
}
