using System;
namespace velrora.pro
{
    public static class DateHelper
    {
        public static int MonthDifference(DateTime startDate, DateTime endDate)
        {
            var diff = endDate.Month - startDate.Month + 12 * (endDate.Year - startDate.Year);
            if (endDate.Day < startDate.Day)
            {
                diff -= 1;
            }

            return diff;
        }

        public static decimal MonthDifferenceDecimal(DateTime startDate, DateTime endDate)
        {
            return Convert.ToDecimal(Math.Round((endDate - startDate).TotalDays / 30.436875, 2));
        }
    }
}
