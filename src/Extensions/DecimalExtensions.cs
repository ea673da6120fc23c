/*
 * Spells a decimal amount with Humanizer, in feminine gender for the culture named by lang: the
 * whole part followed by the primary currency, then the digits after the separator followed by the
 * secondary one.
 */
using System;
using System.Globalization;
using System.Numerics;
using Humanizer;

namespace velrora.pro.api.Extensions
{
    public static class DecimalExtensions
    {
        public static string AmountInWords(this decimal number, string lang, string primaryCurrency, string secondaryCurrency)
        {
            string result = "";

            // The text follows the current culture, hence a dot or else a comma: 12.50 splits into
            // 12 and 50.
            string[] splitted = number.ToString().Contains('.') ? number.ToString().Split('.') : number.ToString().Split(',');


            if(splitted.Length >= 1)
            {
                result = int.Parse(splitted[0]).ToWords(Humanizer.GrammaticalGender.Feminine, CultureInfo.GetCultureInfoByIetfLanguageTag(lang)) + " " + primaryCurrency;
            }

            if(splitted.Length > 1)
            {
                result += " " + int.Parse(splitted[1].PadRight(2, '0')).ToWords(Humanizer.GrammaticalGender.Feminine, CultureInfo.GetCultureInfoByIetfLanguageTag(lang)) + " " + secondaryCurrency;
            }

            return result;
        }
    }
}
