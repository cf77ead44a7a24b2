using System.Globalization;

namespace Bradadex.Member.Mobile.Converters;

/// <summary>
/// Shows when a message (or document) was dated, in local time: the time of day for today, the
/// short date ("M/dd/yy") otherwise. The parameter "true" always gives the date. A value that is no
/// date gives an empty string.
/// </summary>
public class MessageDateConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        DateTime? date = value switch
        {
            DateTimeOffset dateTimeOffset => dateTimeOffset.LocalDateTime,
            DateTime dateTime => dateTime.Kind == DateTimeKind.Utc ? dateTime.ToLocalTime() : dateTime,
            _ => null
        };

        if (date is not { } localDate)
        {
            return string.Empty;
        }

        var dateOnly = bool.TryParse(parameter?.ToString(), out var flag) && flag;
        return !dateOnly && localDate.Date == DateTime.Today
            ? localDate.ToString("h:mm tt", culture)
            : localDate.ToString(DateFormatConstants.ShortMonthDayShortYear, culture);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
