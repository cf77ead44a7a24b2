/*
 * Two window labels; their text also ends the matching keys in MedicaidReminderConstants.
 */
namespace Bradadex.Member.Mobile;

public static class DateRange
{
    public const string SixtyDaysPrior = "60DaysPrior";
    public const string NinetyDaysPost = "90DaysPost";
}
