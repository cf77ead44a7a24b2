using System.Collections;
using System.Globalization;

namespace Bradadex.Member.Mobile.Converters;

/// <summary>
/// True when the list holds more than one item, so a chooser between them is worth showing; null
/// or a non-list value gives false.
/// </summary>
public class IsListCountMultipleConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is IEnumerable list && list.Cast<object>().Skip(1).Any();

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
