/*
 * Formats a bound value as currency text through StringHelper.TryFormatAsCurrency with the "C2"
 * format. It yields null when formatting fails.
 */
using System;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Helpers;

namespace Bradadex.Member.Mobile.Converters
{
    /// <summary>
    /// Converter for currency values.
    /// </summary>
    public class CurrencyConverter : IValueConverter
    {
        public object Convert(object? value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value's ToString text is what gets formatted, so a number and its string form
            // take the same path. A null value passes null in.
            return StringHelper.TryFormatAsCurrency(value?.ToString(), out var output, "C2") ? output : null;
        }

        public object ConvertBack(object? value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }

}
