using System.Globalization;

namespace Bradadex.Member.Mobile.Converters;

/// <summary>
/// Values: the used amount and the total. Gives the used share of the total from 0 to 1, for a
/// progress bar: over the total gives 1, and a missing, non-numeric or non-positive total gives 0.
/// </summary>
public class ProgressPercentageConverter : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        if (values is not { Length: >= 2 } || !TryGetAmount(values[0], out var used) || !TryGetAmount(values[1], out var total) || total <= 0)
        {
            return 0d;
        }

        return Math.Clamp(used / total, 0d, 1d);
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }

    private static bool TryGetAmount(object value, out double amount)
    {
        amount = value switch
        {
            double number => number,
            decimal number => (double)number,
            float number => number,
            int number => number,
            long number => number,
            _ => double.NaN
        };

        return !double.IsNaN(amount);
    }
}
