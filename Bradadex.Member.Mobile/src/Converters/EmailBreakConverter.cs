/*
 * Inserts zero-width spaces into a bound string so a label can wrap it at chosen points. The
 * converter parameter picks where, and email mode is used when the parameter is absent or not a
 * TextWrapMode.
 */
using System.Globalization;
using System.Text;

namespace Bradadex.Member.Mobile.Converters;

public class EmailBreakConverter : IValueConverter
{
    private const char ZeroWidthSpace = '\u200B';

    public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        // A non-string, null or empty value is returned as given, with no characters inserted.
        if (value is not string email || string.IsNullOrEmpty(email))
        {
            return value;
        }

        var mode = TextWrapMode.Email;
        if (parameter is TextWrapMode wrapMode)
        {
            mode = wrapMode;
        }

        var result = new StringBuilder();

        // Each character is copied before any break is added after it, so in email mode "a.b@c"
        // becomes "a.", zero-width space, "b@", zero-width space, "c". Any mode other than Char or
        // Email copies the text unchanged.
        for (int i = 0; i < email.Length; i++)
        {
            result.Append(email[i]);

            if (mode == TextWrapMode.Char)
            {
                result.Append(ZeroWidthSpace);
            }
            else if (mode == TextWrapMode.Email)
            {
                if (email[i] == '.' || email[i] == '_' || email[i] == '@')
                {
                    result.Append(ZeroWidthSpace);
                }
            }
        }

        return result.ToString();
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
