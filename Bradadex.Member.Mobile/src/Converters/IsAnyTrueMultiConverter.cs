using System.Globalization;

namespace Bradadex.Member.Mobile.Converters;

/// <summary>
/// True when at least one of the bound values is the boolean true; no values gives false.
/// </summary>
public class IsAnyTrueMultiConverter : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) =>
        values?.Any(value => value is true) ?? false;

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
