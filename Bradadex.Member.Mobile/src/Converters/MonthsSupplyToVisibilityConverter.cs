/*
 * Returns true only for a boxed int months-supply above zero; null, zero, negatives and other
 * types give false.
 */
using System;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Converters
{
    public class MonthsSupplyToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object? parameter, System.Globalization.CultureInfo culture) =>
            value is int intValue && intValue > 0;

        public object ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
