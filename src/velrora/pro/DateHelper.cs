/*
 * MonthDifference counts calendar months, one fewer when the end day precedes the start day (Jan
 * 31 to Feb 28 gives 0). The decimal variant divides elapsed days by a fixed constant.
 */
namespace velrora.pro;
public static class DateHelper 
{
    public static int MonthDifference(DateTime startDate, DateTime endDate) {
        int output = ((endDate.Month - startDate.Month) + (12 * (endDate.Year - startDate.Year)));
        if (endDate.Day < startDate.Day) output--;
        return output;
    }
    public static decimal MonthDifferenceDecimal(DateTime startDate, DateTime endDate) => Convert.ToDecimal(Math.Round((endDate - startDate).TotalDays / 30.436875, 2));
}
