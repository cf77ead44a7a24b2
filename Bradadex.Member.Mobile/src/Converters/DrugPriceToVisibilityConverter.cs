/*
 * Returns a bool that shows a drug price only when its text parses to a positive number.
 */
using System;
using System.Globalization;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Converters
{
    public class DrugPriceToVisibilityConverter : IValueConverter
    {
        public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            // Null, empty and unparseable text all give false. "12.50" gives true and "0" gives
            // false. double.TryParse is called without the culture argument.
            if (value == null || string.IsNullOrEmpty("" + value) || !double.TryParse((string)value, out var dPrice))
                return false;

            return dPrice > 0;
        }

        public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
