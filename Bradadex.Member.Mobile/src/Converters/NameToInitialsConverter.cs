/*
 * Builds two-letter initials from the first two bound values, so "Ana" and "Lee" give "AL". A
 * single space is returned when the array is null, has fewer than two entries, has a null first or
 * second entry, or when the IsAny check for a non-string entry matches.
 */
using Bradadex.Common;

namespace Bradadex.Member.Mobile.Converters;

public class NameToInitialsConverter : IMultiValueConverter
{
    public object Convert(Object[] values, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
    {
        if (values == null || values.IsAny(x => x is not string) || values.Length < 2 || values[0] == null || values[1] == null)
            return " ";

        // Protect against empty values in the bindings
        var stringOne = (string)values[0] + " ";
        var stringTwo = (string)values[1] + " ";

        return stringOne.Substring(0, 1) + stringTwo.Substring(0, 1);
    }

    public object[] ConvertBack(object? value, Type[] targetTypes, object? parameter, System.Globalization.CultureInfo culture)
    {
        return null!;
    }
}
