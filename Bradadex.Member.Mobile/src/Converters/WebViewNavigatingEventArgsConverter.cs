using System.Globalization;

namespace Bradadex.Member.Mobile.Converters;

/// <summary>
/// Hands a web view's Navigating event arguments to a command as WebNavigatingEventArgs; any other
/// value gives null.
/// </summary>
public class WebViewNavigatingEventArgsConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value as WebNavigatingEventArgs;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
