using System;
using System.Text;
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Converters
{
    /// <summary>
    /// Converter for Appending a newline when argument is not null or whitespace.
    /// </summary>
    public class AppendNewlineIfNotNullOrWhiteSpaceConverter : IValueConverter
    {
        /// <inheritdoc cref="IValueConverter.Convert(object?, Type, object?, CultureInfo)"/>
        public object Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            // Non-string values and whitespace-only strings both give an empty string, so no blank
            // line is produced.
            if (value is not string stringValue || string.IsNullOrWhiteSpace(stringValue))
                return string.Empty;

            // The platform newline is used, e.g. "Note" becomes "Note" followed by a line break.
            return stringValue + Environment.NewLine;
        }

        /// <inheritdoc cref="IValueConverter.ConvertBack(object?, Type, object?, CultureInfo)"/>
        public object ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
