using System.Collections;
using System.Globalization;

namespace Bradadex.Member.Mobile.Converters;

/// <summary>
/// True for a list holding at least one item; null, an empty list or a non-list value give false.
/// </summary>
public class IsListNotNullOrEmptyConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is IEnumerable list && list.GetEnumerator().MoveNext();

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
