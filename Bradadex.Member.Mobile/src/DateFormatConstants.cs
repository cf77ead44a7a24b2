/*
 * .NET custom date formats: M drops the leading zero, MM and dd keep it, and MMMM gives the
 * culture's full month name.
 */
namespace Bradadex.Member.Mobile;

public static class DateFormatConstants
{
    public const string ShortMonthDayShortYear = "M/dd/yy";
    public const string MonthDayYear = "MM/dd/yyyy";
    public const string MonthNameDayYear = "MMMM/dd/yyyy";
    public const string MonthNameDayAndYear = "MMMM dd, yyyy";
    public const string MonthDayYearShort = "MM/dd/yy";
}
