using System.Globalization;

namespace Bradadex.Member.Mobile.Converters;

/// <summary>
/// True when a thread is close to being erased: threads are erased 90 days after their last
/// message, and the inbox flags them for the last 30 of those days (60 days or more after the
/// last message). A value that is no date gives false.
/// </summary>
public class MessageExpiringConverter : IValueConverter
{
    private const int ExpiringAfterDays = 60;

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        DateTimeOffset? lastMessageDate = value switch
        {
            DateTimeOffset dateTimeOffset => dateTimeOffset,
            DateTime dateTime => new DateTimeOffset(dateTime),
            _ => null
        };

        return lastMessageDate is { } date && DateTimeOffset.Now - date >= TimeSpan.FromDays(ExpiringAfterDays);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
