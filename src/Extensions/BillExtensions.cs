/*
 * Billing helpers: CostBetween prorates a monthly price over a span as whole months plus a
 * whole-number percentage of the last month. AmountInWord spells an amount through
 * ConvertCurrencyToWords, which splits whole and hundredth parts, spells each with
 * ConvertNumberToWords and picks the matching currency word forms.
 */
using System;

namespace velrora.pro.api.Extensions
{
    public static class BillExtensions
    {
        public static decimal CostBetween(this decimal value, DateTime fromdate, DateTime todate)
        {
            DateTime nextMonth = fromdate.AddMonths(1);
            int months = 0;
            while (nextMonth <= todate)
            {
                nextMonth = nextMonth.AddMonths(1);
                months++;
            }

            // Example: from the 15th to the 20th two months later, with a 31-day final month, the
            // loop leaves months at 2 and nextMonth 26 days past todate, so percent = (31 −
            // 26)·100/31 = 16 by integer division, and a value of 100 costs 200 + 16 = 216; the
            // day gap is rounded to a whole number first.
            int percent = (DateTime.DaysInMonth(todate.Year, todate.Month) - Convert.ToInt32((nextMonth - todate).TotalDays)) * 100 / DateTime.DaysInMonth(todate.Year, todate.Month);

            return value * months + (value / 100 * percent);
        }

        public static string AmountInWord(this decimal value, string lang, string currency)
        {
            return ConvertCurrencyToWords(value);
        }

        static string ConvertCurrencyToWords(decimal number)
        {
            string integerCurrency = "рублей";
            string fractionalCurrency = "копеек";

            // Both parts truncate, so 12.345 gives 12 and 34.
            long integerPart = (long)number;
            int fractionalPart = (int)((number - integerPart) * 100);

            // Логіка для рублів
            string integerWords = ConvertNumberToWords(integerPart);

            // Логіка для копійок
            string fractionalWords = ConvertNumberToWords(fractionalPart);

            // Слова для рублів
            if (integerPart % 10 == 1 && integerPart % 100 != 11)
            {
                // A last digit of 1, except 11, 111 and the like, takes the singular form, as in
                // 21; a last digit of 2–4 outside the teens takes the second form, as in 23 but
                // not 13; all others keep the default, and the hundredths follow the same rule
                // below.
                integerCurrency = "рубль";
            }
            else if (integerPart % 10 >= 2 && integerPart % 10 <= 4 && (integerPart % 100 < 10 || integerPart % 100 >= 20))
            {
                integerCurrency = "рубля";
            }

            // Слова для копійок
            if (fractionalPart % 10 == 1 && fractionalPart % 100 != 11)
            {
                fractionalCurrency = "копейка";
            }
            else if (fractionalPart % 10 >= 2 && fractionalPart % 10 <= 4 && (fractionalPart % 100 < 10 || fractionalPart % 100 >= 20))
            {
                fractionalCurrency = "копейки";
            }

            // Результат
            return $"{integerWords} {integerCurrency} {fractionalWords} {fractionalCurrency}";
        }

        static string[] units = {"ноль", "один", "два", "три", "четыре", "пять", "шесть", "семь", "восемь", "девять", "десять",
                                     "одиннадцать", "двенадцать", "тринадцать", "четырнадцать", "пятнадцать", "шестнадцать", "семнадцать", "восемнадцать",
                                     "девятнадцать"};

        static string[] tens = {"", "", "двадцать", "тридцать", "сорок", "пятьдесят", "шестьдесят", "семьдесят", "восемьдесят", "девяносто"};

        static string[] hundreds = {"", "сто", "двести", "триста", "четыреста", "пятьсот", "шестьсот", "семьсот", "восемьсот", "девятьсот"};

        /// <summary>
        /// Peels off millions and thousands recursively, then hundreds and the last two digits, so
        /// 1250 becomes thousands 1, hundreds 2 and tens 5; each word is followed by a space, so
        /// non-zero results end with one, while zero returns its word bare.
        /// </summary>
        static string ConvertNumberToWords(long number)
        {
            if (number == 0)
                return "ноль";

            if (number < 0)
                return "минус " + ConvertNumberToWords(Math.Abs(number));

            string words = "";

            if (number / 1000000 > 0)
            {
                words += ConvertNumberToWords(number / 1000000) + " миллион ";
                number %= 1000000;
            }

            if (number / 1000 > 0)
            {
                words += ConvertNumberToWords(number / 1000) + " тысяча ";
                number %= 1000;
            }

            if (number / 100 > 0)
            {
                words += hundreds[number / 100] + " ";
                number %= 100;
            }

            if (number > 0)
            {
                if (number < 20)
                    words += units[number] + " ";
                else
                {
                    words += tens[number / 10] + " ";
                    number %= 10;
                    if (number > 0)
                        words += units[number] + " ";
                }            
            }

            return words;
        }
    }
}
