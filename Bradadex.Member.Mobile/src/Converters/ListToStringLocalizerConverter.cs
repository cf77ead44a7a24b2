/*
 * Joins the items of a bound collection into one LocalizedString with Separator between them,
 * skipping null items and items whose ToString is null, empty or whitespace.
 */
using Bradadex.Common.Extensions;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Converters;

public class ListToStringLocalizerConverter : IValueConverter
{
    public object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
    {
        // The join runs inside the delegate, which captures value and reads Separator when it
        // runs. For ["A", null, " ", "B"] with Separator ", " it gives "A, B"; a string value is
        // itself enumerable, so its characters are joined one by one.
        return new LocalizedString(() =>
        {
            if (value is not System.Collections.IEnumerable enumerable)
            {
                return string.Empty;
            }
            var listStrings = enumerable.OfType<object>()
                                        .Select(x => x.ToString())
                                        .Where(x => !string.IsNullOrWhiteSpace(x));

            return string.Join(Separator, listStrings);
        });
    }

    public object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotImplementedException();
    }

    public string Separator { get; set; } = string.Empty;
}
