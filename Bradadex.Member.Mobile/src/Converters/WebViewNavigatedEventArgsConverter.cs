using System.Globalization;

namespace Bradadex.Member.Mobile.Converters;

/// <summary>
/// Hands a web view's Navigated event arguments to a command as WebNavigatedEventArgs; any other
/// value gives null.
/// </summary>
public class WebViewNavigatedEventArgsConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value as WebNavigatedEventArgs;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
