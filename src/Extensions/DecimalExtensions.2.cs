using Humanizer;

namespace velrora.pro.api.Extensions
{
	public static class DecimalExtensions
	{
		/// <summary>
		/// Метод принмает суммуи возвращает прописью число и копеики по указанному языку и валютам,
		/// например "Семьдесят одна тысяча долларов США 33 цента США"
		/// </summary>
		public static string AmountInWords(this decimal number, string lang, string primaryCurrency, string secondaryCurrency)
		{
			string str = "";
			var arr = number.ToString().Contains('.') ? number.ToString().Split('.') : number.ToString().Split(',');
			if (arr.Length > 0)
			{
				str = int.Parse(arr[0]).ToWords(Humanizer.GrammaticalGender.Feminine, System.Globalization.CultureInfo.GetCultureInfoByIetfLanguageTag(lang)) + " " + primaryCurrency;
			}
			if (arr.Length > 1)
			{
				str += " " + int.Parse(arr[1]).ToWords(Humanizer.GrammaticalGender.Feminine, System.Globalization.CultureInfo.GetCultureInfoByIetfLanguageTag(lang)) + " " + secondaryCurrency;
			}

			return str;
		}
	}
}
