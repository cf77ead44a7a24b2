using System.Globalization;

namespace Bradadex.Member.Mobile.Converters;

/// <summary>
/// The resource key of a network status (NetworkStatusConstants), for Translate to look up; any
/// other value is passed on unchanged.
/// </summary>
public class NetworkStatusLocalizerConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value switch
        {
            NetworkStatusConstants.InNetwork => "Common_In_Network",
            NetworkStatusConstants.OutOfNetwork => "Common_Out_Of_Network",
            _ => value
        };

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
