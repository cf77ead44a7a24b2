namespace Bradadex.Member.Mobile.Extensions;

public static class DateTimeExtensions
{
    /// <summary>
    /// Counts today, so the 30th of a 30-day month gives 1 and the 1st gives 30.
    /// </summary>
    public static int DaysLeftInMonth(
        this DateTime dateTime) =>
        DateTime.DaysInMonth(dateTime.Year, dateTime.Month) - dateTime.Day + 1;

    /// <summary>
    /// The last tick of the same calendar day (23:59:59.9999999).
    /// </summary>
    public static DateTime EndOfDay(
        this DateTime dateTime) =>
        dateTime.Date.AddDays(1).AddTicks(-1);
}
