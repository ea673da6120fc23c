using System;

namespace velrora.pro.api.Extensions
{
	public static class BillExtensions
	{
		public static decimal CostBetween(this decimal value, DateTime fromdate, DateTime todate)
		{

			DateTime dd = fromdate.AddMonths(1);
			var months = 0;
			while (dd <= todate)
			{
				dd = dd.AddMonths(1);
				months++;
			}
			var days = (DateTime.DaysInMonth(todate.Year, todate.Month) - Convert.ToInt32((dd - todate).TotalDays)) * 100 / DateTime.DaysInMonth(todate.Year, todate.Month);

			return value * months + value / 100 * days;
		}

		/// <summary>
		/// возвращает прописью распространенные денежные суммы форматов 1 234,56 и 1234.56 
		/// </summary>
		public static string AmountInWord(this decimal value, string lang, string currency)
		{
			return ConvertCurrencyToWords(value);
		}
		private static string ConvertCurrencyToWords(decimal number)
		{
			// Назначаем валюты для целой и дробной частей числа
			string currencyInWordsForIntegerPart = "рублей";
			string currencyInWordsForFractionalPart = "копеек";

			// Получаем целую и дробную части числа
			long integerPart = (long)number;
			int fractionalPart = (int)((number - integerPart) * 100);

			// Преобразовываем целую и дробную части числа в слова
			string integerPartInWords = ConvertNumberToWords(integerPart);
			string fractionalPartInWords = ConvertNumberToWords(fractionalPart);

			// Правильно называем валюту
			if (integerPart % 10 == 1 && integerPart % 100 != 11)
			{
				currencyInWordsForIntegerPart = "рубль";
			}
			else if (integerPart % 10 >= 2 && integerPart % 10 <= 4 && (integerPart % 100 < 10 || integerPart % 100 >= 20))
			{
				currencyInWordsForIntegerPart = "рубля";
			}

			if (fractionalPart % 10 == 1 && fractionalPart % 100 != 11)
			{
				currencyInWordsForFractionalPart = "копейка";
			}
			else if (fractionalPart % 10 >= 2 && fractionalPart % 10 <= 4 && (fractionalPart % 100 < 10 || fractionalPart % 100 >= 20))
			{
				currencyInWordsForFractionalPart = "копейки";
			}

			// Возвращаем результат
			return $"{integerPartInWords} {currencyInWordsForIntegerPart} {fractionalPartInWords} {currencyInWordsForFractionalPart}";
		}
		private static string ConvertNumberToWords(long number)
		{
			// Числа от 0 до 19
			string[] units = { "ноль", "один", "два", "три", "четыре", "пять", "шесть", "семь", "восемь", "девять", "десять",
								"одиннадцать", "двенадцать", "тринадцать", "четырнадцать", "пятнадцать", "шестнадцать",
								"семнадцать", "восемнадцать", "девятнадцать" };

			// Десятки
			string[] tens = { "", "", "двадцать", "тридцать", "сорок", "пятьдесят", "шестьдесят", "семьдесят", "восемьдесят", "девяносто" };

			// Сотни
			string[] hundreds = { "", "сто", "двести", "триста", "четыреста", "пятьсот", "шестьсот", "семьсот", "восемьсот", "девятьсот" };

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
				{
					words += units[number] + " ";
				}
				else
				{
					words += tens[number / 10] + " ";
					number %= 10;
					if (number > 0)
					{
						words += units[number] + " ";
					}
				}
			}

			return words;
		}
	}
}
