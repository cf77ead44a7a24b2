/*
 * Splits a double balance into a dollars string or a cents string, chosen by a "dollars" or
 * "cents" converter parameter, so the two parts can be bound separately.
 */
using System.Globalization;

namespace Bradadex.Member.Mobile.Converters;

public class PaymentBalanceSplitDollarsCentsConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (parameter is string typeParameter && value is not null && value is double input)
        {
            var inputIsNegative = false;
            // The sign is removed first so both parts work on the magnitude, and only the dollars
            // part puts it back.
            if (input < 0)
            {
                inputIsNegative = true;
                input *= -1;
            }

            if (string.Equals(typeParameter, "dollars", StringComparison.OrdinalIgnoreCase))
            {
                // "N0" adds the current culture's group separators, so -1234.56 becomes "-1,234".
                var truncatedDollarsString = Math.Floor(input).ToString("N0");

                if (inputIsNegative)
                {
                    truncatedDollarsString = $"-{truncatedDollarsString}";
                }

                return truncatedDollarsString;
            }

            if (string.Equals(typeParameter, "cents", StringComparison.OrdinalIgnoreCase))
            {
                var fractionalPart = input - Math.Truncate(input);

                // For 1234.56 the fraction rounds to 0.56, formats as ".56" and loses the dot to
                // give "56".
                return string.Format("{0:.00}", Math.Abs(Math.Round(fractionalPart, 2))).Replace(".", string.Empty, StringComparison.InvariantCulture);
            }
        }

        // Reached when the parameter is not a string, the value is not a double, or the parameter
        // names neither part.
        return null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
