/*
 * Counts the whole years between two dates, ignoring time of day.
 */
namespace Bradadex.Common.Extensions
{
    public static class DateTimeExtensions
    {
        public static int Age(this DateTime dateTime, DateTime currentDateTime)
        {
            var age = currentDateTime.Date.Year - dateTime.Date.Year;
            // Subtracts one when the anniversary has not yet come in the current year. If the
            // years differ by 24 but the month and day fall later in the current year, the result
            // is 23.
            if (dateTime.Date > currentDateTime.Date.AddYears(-age)) age--;
            return age;
        }
    }
}
