/*
 * Subtracts a used amount from a total and formats the difference with a format item built from
 * the converter parameter.
 */
using System.Globalization;
using Bradadex.Common;

namespace Bradadex.Member.Mobile.Converters;

public class RemainingAmountConverter : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        if (values == null || values.IsAny(x => x is not double) || values.Length < 2 || parameter == null)
        {
            // On bad input this returns the number 0 rather than a formatted string.
            return 0.00d;
        }

        double usedAmount = (double)values[0];
        double remainingAmount = ((double)values[1]) - usedAmount;

        // A parameter of "0:C2" becomes "{0:C2}", so values 25 and 100 give 75 formatted as
        // currency.
        parameter = "{" + parameter?.ToString() + "}";

        return string.Format((string)parameter, remainingAmount);
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        return null;
    }
}
