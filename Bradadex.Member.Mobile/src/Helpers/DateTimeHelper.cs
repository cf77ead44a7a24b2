/*
 * Formats a nullable date as the current culture's full month name, then a two-digit day and
 * four-digit year, or returns null.
 */
using System.Globalization;

namespace Bradadex.Member.Mobile.Helpers;

public static class DateTimeHelper
{
    public static string? GetLocalizedFullDate(DateTime? date)
    {
        if (date == null) return null;
        var monthName = ((DateTime)date).ToString("MMMM", CultureInfo.CurrentCulture.DateTimeFormat);
        return $"{monthName} {((DateTime)date):dd}, {((DateTime)date):yyyy}";
    }
}
