/*
 * Formats a phone number string with a numeric format string passed as the converter parameter,
 * keeping a one-digit leading country code when the number has 11 digits.
 */
using System.Globalization;
using System.Text.RegularExpressions;

namespace Bradadex.Member.Mobile.Converters
{
    public class PhoneNumberFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // check if the paramaters match types and are not null or empty
            if (value is null || value.GetType() != typeof(string) || string.IsNullOrEmpty((string)value) || parameter?.GetType() != typeof(string))
            {
                // A null or empty value, a value that is not a string, or a parameter that is not
                // a string all give an empty string.
                return string.Empty;
            }

            var phoneNumber = (string)value;

            // Since parameter was already validated, we know it is a string
            var format = (string)parameter;
            var prefix = "";

            var rgx = new Regex("[^\\d]");
            // Every non-digit is removed, so "+1 (555) 123-4567" becomes "15551234567".
            phoneNumber = rgx.Replace(phoneNumber, "");

            if (phoneNumber.Length == 11)
            {
                // The "+" is kept only when the original text began with it, giving a prefix such
                // as "+1".
                prefix = value.ToString().StartsWith("+") ? $"+{phoneNumber.Substring(0, 1)}" : phoneNumber.Substring(0, 1);
                phoneNumber = phoneNumber[1..];
            }

            if (phoneNumber.Length == 10)
            {
                // With the parameter "(###) ###-####", 5551234567 becomes "(555) 123-4567".
                phoneNumber = System.Convert.ToInt64(phoneNumber).ToString(format);

                if (!string.IsNullOrEmpty(prefix))
                {
                    return prefix + phoneNumber;
                }
                else
                {
                    return phoneNumber;
                }
            }

            // Numbers that are not 10 digits after the prefix is removed come back exactly as
            // passed in.
            return value;
        }

        public object? ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
