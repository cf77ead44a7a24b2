using System.Globalization;

namespace Bradadex.Member.Mobile.Converters
{
    /// <summary>
    /// Joins a string pair as "first: second", or just the first when the second is null or empty.
    /// </summary>
    public class TupleToStringConverter : IValueConverter
    {
        public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            if (value is not Tuple<string, string> tuple)
            {
                return string.Empty;
            }

            // Only return the first value if the second value is empty
            if (string.IsNullOrEmpty(tuple.Item2))
            {
                return tuple.Item1;
            }

            // Return: Item 1: Item 2
            return $"{tuple.Item1}: {tuple.Item2}";
        }

        public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            // Return string.Empty if no value is found
            return value ?? string.Empty;
        }
    }
}
