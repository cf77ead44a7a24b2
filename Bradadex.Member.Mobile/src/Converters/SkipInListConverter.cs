using System.Collections;
using System.Globalization;

namespace Bradadex.Member.Mobile.Converters;

/// <summary>
/// Values: a list and a count. Gives the items after the first count ones (the footer's menu
/// items beyond the primary icons). No list gives null; a count that is not a number skips none.
/// </summary>
public class SkipInListConverter : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        if (values is not { Length: >= 2 } || values[0] is not IEnumerable list)
        {
            return null;
        }

        return list.Cast<object>().Skip(values[1] is int count ? count : 0).ToList();
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
